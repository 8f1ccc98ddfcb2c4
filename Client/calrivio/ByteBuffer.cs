/*
 * Serialises values into and out of a MemoryStream through a BinaryWriter and a BinaryReader that
 * share that one stream, and so one position. Buffers come from a static pool: CreateWriter and
 * CreateReader take one and rewind it, and Release hands it back. Numbers use the little-endian
 * layout of BinaryWriter and BinaryReader. Strings are either UTF-8 with a 16-bit byte-count
 * prefix or fixed-width fields padded with zero bytes. Each Read method mirrors the matching
 * Write, so reading in the same order decodes what was written.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using LuaInterface;

namespace calrivio
{
    public class ByteBuffer : System.IDisposable
    {
        /// <summary>
        /// The writer and the reader both wrap this stream, so writing, reading and Seek all move
        /// the same position.
        /// </summary>
        private MemoryStream stream;
        private BinaryWriter writer;
        private BinaryReader reader;

        /// <summary>
        /// Shared source of zero bytes for padding; FillZeroBytes writes from it in chunks no
        /// longer than its 1024 bytes.
        /// </summary>
        private static byte[] ZEROBYTES = new byte[1024];

        /// <summary>
        /// Pool shared by every caller of CreateWriter, CreateReader and Release.
        /// </summary>
        private static calrivioObjectPool<ByteBuffer> s_Pool = new calrivioObjectPool<ByteBuffer>(20);
        /// <summary>
        /// Rewinds a pooled buffer to position 0 but keeps its old length, so ToBytes, which copies
        /// up to Position, returns only what is written after this call.
        /// </summary>
        public static ByteBuffer CreateWriter()
        {
            var x = s_Pool.Get();
            x.stream.Seek(0L, SeekOrigin.Begin);
            return x;
        }

        /// <summary>
        /// A count of -1 means the rest of data after offset: for a 10-byte array with offset 4 the
        /// count becomes 6, while an offset of 10 or more gives an empty buffer, as null data does.
        /// An explicit count is used as given.
        /// </summary>
        public static ByteBuffer CreateReader(byte[] data, int offset = 0, int count = -1)
        {
            var x = s_Pool.Get();

            if (null == data)
            {
                x.stream.SetLength(0L);
                x.stream.Seek(0L, SeekOrigin.Begin);
                return x;
            }

            if (-1 == count)
            {
                count = data.Length - offset;
                if (count <= 0)
                {
                    x.stream.SetLength(0L);
                    x.stream.Seek(0L, SeekOrigin.Begin);
                    return x;
                }
            }

            // Setting the length first drops any bytes left past count from the buffer's earlier
            // use.
            x.stream.SetLength(count);
            x.stream.Seek(0L, SeekOrigin.Begin);
            x.stream.Write(data, offset, count);
            // Rewind after the copy so that reading starts at the first copied byte.
            x.stream.Seek(0L, SeekOrigin.Begin);

            return x;
        }

        /// <summary>
        /// A disposed buffer has a null stream, reader or writer and is not returned to the pool.
        /// Any other buffer goes back for reuse, so the caller must stop using it.
        /// </summary>
        public static void Release(ByteBuffer buf)
        {
            if (null == buf.stream || null == buf.reader || null == buf.writer)
                return;

            s_Pool.Release(buf);
        }

        public ByteBuffer()
        {
            stream = new MemoryStream();
            writer = new BinaryWriter(stream);
            reader = new BinaryReader(stream);
        }

        /// <summary>
        /// Wraps the given bytes directly and creates no writer, so only the read methods work
        /// here, and Release will not pool this buffer.
        /// </summary>
        public ByteBuffer(byte[] buf, int offset, int count)
        {
            stream = new MemoryStream(buf, offset, count);
            reader = new BinaryReader(stream);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Closes and nulls the stream, reader and writer only when called from Dispose; the
        /// finalizer passes false and leaves them alone.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }

                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }

                if (writer != null)
                {
                    writer.Close();
                    writer = null;
                }
            }
        }

        ~ByteBuffer()
        {
            Dispose(false);
        }

        public void Close()
        {
            Dispose();
        }

        public bool CanRead
        {
            get { return stream.CanRead; }
        }

        public bool CanSeek
        {
            get { return stream.CanSeek; }
        }

        public bool CanWrite
        {
            get { return stream.CanWrite; }
        }

        public int Capacity
        {
            get { return stream.Capacity; }
            set { stream.Capacity = value; }
        }

        public long Length
        {
            get { return stream.Length; }
        }

        public long Position
        {
            get { return stream.Position; }
            set { stream.Position = value; }
        }

        /// <summary>
        /// Writes len zero bytes in 1024-byte chunks: for len 2500 it writes 1024, 1024 and then
        /// 452 bytes. A len of 0 writes nothing.
        /// </summary>
        public void FillZeroBytes(int len)
        {
            while (len > ZEROBYTES.Length)
            {
                writer.Write(ZEROBYTES, 0, ZEROBYTES.Length);
                len -= ZEROBYTES.Length;
            }
            writer.Write(ZEROBYTES, 0, len);
        }

        public void WriteBool(bool v)
        {
            WriteByte(v ? (byte)1 : (byte)0);
        }

        public void WriteByte(byte v)
        {
            writer.Write(v);
        }

        public void WriteInt(int v)
        {
            writer.Write(v);
        }

        public void WriteUInt(uint v)
        {
            writer.Write(v);
        }

        public void WriteInt16(short v)
        {
            writer.Write(v);
        }

        public void WriteUInt16(ushort v)
        {
            writer.Write(v);
        }

        public void WriteInt64(long v)
        {
            writer.Write(v);
        }

        public void WriteUInt64(ulong v)
        {
            writer.Write(v);
        }

        public void WriteFloat(float v)
        {
            writer.Write((float)v);
        }

        public void WriteDouble(double v)
        {
            writer.Write((double)v);
        }

        /// <summary>
        /// The prefix is the UTF-8 byte count, not the character count, written as 16 bits: "héllo"
        /// is 6 bytes, so 6 is written and then the 6 bytes. ReadString reads this format back.
        /// </summary>
        public void WriteString(string v)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(v);
            writer.Write((UInt16)bytes.Length);
            writer.Write(bytes);
        }

        /// <summary>
        /// Writes a field of exactly max_size bytes. Longer UTF-8 data is cut at max_size and
        /// shorter data is padded with zeros, so "abc" with max_size 8 gives 3 bytes and then 5
        /// zeros.
        /// </summary>
        public void WriteACharString(string chars, int max_size)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(chars);
            if(bytes.Length >= max_size)
            {
                writer.Write(bytes, 0, max_size);
            }
            else
            {
                writer.Write(bytes);
                FillZeroBytes(max_size - bytes.Length);
            }
        }

        /// <summary>
        /// Same as WriteACharString but in UTF-16 little-endian, with max_size counted in 2-byte
        /// units: "ab" with max_size 4 gives 4 bytes of text and 4 zero bytes, 8 in all.
        /// </summary>
        public void WriteUCharString(string chars, int max_size)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(chars);
            int maxByteSize = max_size * 2;
            if (bytes.Length >= maxByteSize)
            {
                writer.Write(bytes, 0, maxByteSize);
            }
            else
            {
                writer.Write(bytes);
                FillZeroBytes(maxByteSize - bytes.Length);
            }
        }

        /// <summary>
        /// Always writes exactly max_size bytes: null input becomes all zeros, shorter input is
        /// zero-padded and longer input is truncated.
        /// </summary>
        public void WriteBytes(byte[] bytes, int max_size)
        {
            if (null == bytes)
            {
                FillZeroBytes(max_size);
            }
            else if (bytes.Length <= max_size)
            {
                writer.Write(bytes);
                FillZeroBytes(max_size - bytes.Length);
            }
            else
            {
                writer.Write(bytes, 0, max_size);
            }
        }

        public void WriteVector3(Vector3 v)
        {
            WriteFloat(v.x);
            WriteFloat(v.y);
            WriteFloat(v.z);
        }
        /// <summary>
        /// origin is cast to SeekOrigin (0 Begin, 1 Current, 2 End). Seeking through the writer
        /// also moves the reader because they share the stream, and the new position is returned as
        /// an int.
        /// </summary>
        public int Seek(int offset, int origin)
        {
            return (int)writer.Seek(offset, (SeekOrigin)origin);
        }

        public bool ReadBool()
        {
            return 0 != ReadByte();
        }

        public byte ReadByte()
        {
            return reader.ReadByte();
        }

        public int ReadInt()
        {
            return reader.ReadInt32();
        }

        public uint ReadUInt()
        {
            return reader.ReadUInt32();
        }

        public Int16 ReadInt16()
        {
            return reader.ReadInt16();
        }

        public UInt16 ReadUInt16()
        {
            return reader.ReadUInt16();
        }

        public Int64 ReadInt64()
        {
            return reader.ReadInt64();
        }

        public UInt64 ReadUInt64()
        {
            return reader.ReadUInt64();
        }

        public float ReadFloat()
        {
            return reader.ReadSingle();
        }

        public double ReadDouble()
        {
            return reader.ReadDouble();
        }

        /// <summary>
        /// Reads the 16-bit length written by WriteString and then that many bytes; at the end of
        /// the stream ReadBytes can return fewer than len.
        /// </summary>
        public string ReadString()
        {
            UInt16 len = ReadUInt16();
            Byte[] bytes = new Byte[len];
            bytes = reader.ReadBytes(len);
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Consumes the whole fixed-width field, padding included, so trailing zero bytes come back
        /// as '\0' characters in the string. If an exception is thrown, it is logged and an empty
        /// string is returned.
        /// </summary>
        public string ReadACharString(int max_size)
        {
            byte[] bytes = ReadBytes(max_size);
            try
            {
                return Encoding.UTF8.GetString(bytes);
            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
                return "";
            }
        }

        /// <summary>
        /// Reads max_size two-byte units to match WriteUCharString and passes all of those bytes to
        /// CoreUtility.UniBytesToStringSafe.
        /// </summary>
        public string ReadUCharString(int max_size)
        {
            byte[] bytes = ReadBytes(max_size * 2);
            try
            {
                return CoreUtility.UniBytesToStringSafe(bytes, 0, bytes.Length);
            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
                return "";
            }
        }

        public Vector3 ReadVector3()
        {
            Vector3 v = Vector3.zero;
            v.x = ReadFloat();
            v.y = ReadFloat();
            v.z = ReadFloat();

            return v;
        }

        [LuaByteBuffer]
        public byte[] ReadBytes(int len)
        {
            return reader.ReadBytes(len);
        }

        /// <summary>
        /// Returns the next character without advancing, decoded with the reader's default UTF-8
        /// encoding, or -1 when none can be read.
        /// </summary>
        public int Peek()
        {
            return reader.PeekChar();
        }

        /// <summary>
        /// Flushes, then copies the bytes from 0 up to the current Position, not up to Length, so
        /// after a Seek back the result holds only the bytes before the cursor.
        /// </summary>
        [LuaByteBuffer]
        public byte[] ToBytes()
        {
            writer.Flush();
            int nLen = (int)stream.Position;
            byte[] destBytes = new byte[nLen];
            byte[] streamBytes = stream.GetBuffer();
            Buffer.BlockCopy(streamBytes, 0, destBytes, 0, nLen);
            return destBytes;
        }

        public void Flush()
        {
            writer.Flush();
        }
    }

}
