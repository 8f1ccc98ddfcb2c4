using System;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Reads of message fields from a received buffer, in the little-endian layout of the
    /// message head; each read advances offset past the field.
    /// </summary>
    public static class MsgConvert
    {
        public static int ReadInt(byte[] buf, ref int offset)
        {
            int v = BitConverter.ToInt32(buf, offset);
            offset += 4;
            return v;
        }

        public static uint ReadUInt(byte[] buf, ref int offset)
        {
            uint v = BitConverter.ToUInt32(buf, offset);
            offset += 4;
            return v;
        }

        public static short ReadInt16(byte[] buf, ref int offset)
        {
            short v = BitConverter.ToInt16(buf, offset);
            offset += 2;
            return v;
        }

        public static ushort ReadUInt16(byte[] buf, ref int offset)
        {
            ushort v = BitConverter.ToUInt16(buf, offset);
            offset += 2;
            return v;
        }

        public static long ReadInt64(byte[] buf, ref int offset)
        {
            long v = BitConverter.ToInt64(buf, offset);
            offset += 8;
            return v;
        }

        public static ulong ReadUInt64(byte[] buf, ref int offset)
        {
            ulong v = BitConverter.ToUInt64(buf, offset);
            offset += 8;
            return v;
        }

        public static float ReadFloat(byte[] buf, ref int offset)
        {
            float v = BitConverter.ToSingle(buf, offset);
            offset += 4;
            return v;
        }

        public static double ReadDouble(byte[] buf, ref int offset)
        {
            double v = BitConverter.ToDouble(buf, offset);
            offset += 8;
            return v;
        }

        public static bool ReadBool(byte[] buf, ref int offset)
        {
            return buf[offset++] != 0;
        }

        public static Vector3 ReadVector3(byte[] buf, ref int offset)
        {
            float x = ReadFloat(buf, ref offset);
            float y = ReadFloat(buf, ref offset);
            float z = ReadFloat(buf, ref offset);
            return new Vector3(x, y, z);
        }

        /// <summary>
        /// A UTF-8 field of count bytes, ending at its first NUL.
        /// </summary>
        public static string ReadString(byte[] buf, ref int offset, int count)
        {
            string s = CoreUtility.Utf8BytesToStringSafe(buf, offset, count);
            offset += count;
            return s;
        }

        /// <summary>
        /// A UTF-16 field of count characters (count * 2 bytes), ending at its first NUL.
        /// </summary>
        public static string ReadUString(byte[] buf, ref int offset, int count)
        {
            string s = CoreUtility.UniBytesToStringSafe(buf, offset, count * 2);
            offset += count * 2;
            return s;
        }
    }
}
