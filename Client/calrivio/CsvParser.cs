/*
 * Reads a binary table image that starts with the bytes 'DBC\n' and serves its cells, lists,
 * dictionaries and key searches to C# and to Lua. loadBuffer checks the marker, then loadDBC seeks
 * to each section the header names and fills per-instance arrays: field descriptors, fixed-width
 * row records, int, long and float index tables, the string pool and the raw list and dictionary
 * blobs. Each cell getter starts from getValue, which reads a row's packed cell and may map it
 * through an int index table. The long, float and string getters then map that number into their
 * own pools. A cell holding 0xFF, 0xFFFF or int.MaxValue for its width marks a missing value,
 * which travels on as int.MaxValue, long.MaxValue, float.MaxValue or null. The static Lua entry
 * points, registered by Register, wrap these getters, and a static name-to-parser map filled from
 * Lua backs GetTable.
 */
using System.Collections.Generic;

namespace calrivio
{
    using System.IO;
    using System.Collections;
    using UnityEngine;
    using System;
    using LuaInterface;


    /// <summary>
    /// One instance holds one loaded table. loadBuffer or loadDBC must succeed before any getter,
    /// search or Lua push is used, because they all read the arrays filled there. Row and column
    /// arguments are zero-based positions into those arrays, and a value outside them throws from
    /// the array access.
    /// </summary>
    public class CsvParser
    {
        
        /// <summary>
        /// Element types of a column, compared directly against FieldInfo.typeid by getValue, the
        /// list getters and find. The values run from 0 for TYPE_BOOL to 4 for TYPE_STRING, so each
        /// fits in one four-bit half of typeid for dictionary columns.
        /// </summary>
        public enum Types
        {
            TYPE_BOOL,
            TYPE_INT,
            TYPE_LONG,
            TYPE_FLOAT,
            TYPE_STRING,
        }

        /// <summary>
        /// Bit flags OR-ed into FieldInfo.flag, and several may be set on one column. For example,
        /// 0xC0 marks a key column whose cells go through an index table.
        /// </summary>
        public enum TypeFlag
        {
            TYPE_KEY = 0x80, // 关键字
            TYPE_INDEX = 0x40, // 有索引
            TYPE_LIST = 0x20, // 有列表
            TYPE_DICT = 0x10, // 有Dict
            /// <summary>
            /// Columns with this bit are left out of mFieldMap, so getFieldIndex cannot find them
            /// by name, and CsvRow leaves them out of its row table.
            /// </summary>
            TYPE_INGORE = 0x8,
            /// <summary>
            /// When set, getLong and getFloat return the cell number itself, widened to long or
            /// float, instead of looking it up in the long or float pool.
            /// </summary>
            TYPE_TOINT = 0x4,
        }

        /// <summary>
        /// Maps type-name text to Types values.
        /// </summary>
        public static Dictionary<string, Types> typeNames = new Dictionary<string, Types>
        {
            { "bool", Types.TYPE_BOOL },
            { "int", Types.TYPE_INT },
            { "long", Types.TYPE_LONG },
            { "float", Types.TYPE_FLOAT },
            { "string", Types.TYPE_STRING },
        };

        /// @brief 字段信息
        public class FieldInfo
        {
            /// <summary>
            /// The name is read from the file alongside the key, but name-based lookups in this
            /// class, and the Lua row tables, use the key.
            /// </summary>
            public string name;
            public string key;
            /// <summary>
            /// Holds a Types value for scalar and list columns. For dictionary columns the high
            /// four bits hold the key type and the low four bits the value type, so 0x41 means a
            /// string key with int values.
            /// </summary>
            public byte typeid;
            public byte flag;
            /// <summary>
            /// Packs the cell layout: the top three bits give the cell width in bytes and the low
            /// thirteen bits its byte position in the row. For example, 0x4010 is a 2-byte cell at
            /// byte 16.
            /// </summary>
            public UInt16 offset;
            /// <summary>
            /// Selects which table in mIndices, mLIndex or mFIndex this column's cells are mapped
            /// through.
            /// </summary>
            public int indices;
        }

        // CsvDataBase Header
        class DBCHeader
        {
            /// <summary>
            /// loadDBC reads this section table in declaration order as 27 consecutive
            /// little-endian Int32 values starting at byte 8. Each off/sz pair locates a section in
            /// the buffer, and the num fields give its element counts.
            /// </summary>
            public int size;
            public int offField;
            public int szField;

            public int offData;
            public int szData;

            public int offIndex;
            public int szIndex;

            public int offStrTbl;
            public int szStrTbl;

            public int numStr;
            public int numIndex;
            public int numField;
            public int numItem;
            /// <summary>
            /// The byte length of every row record; each row is read as exactly this many bytes.
            /// </summary>
            public int szItem;

            public int offLIdx;
            public int szLIdx;
            public int numLIdx;

            public int offFIdx;
            public int szFIdx;
            public int numFIdx;

            public int offList;
            public int szList;
            public int numList;

            public int offDict;
            public int szDict;
            public int numDict;

            public int reserver;
        }

        /// <summary>
        /// The string pool. String cells, string list items and string dictionary entries all hold
        /// positions into it.
        /// </summary>
        String[] mStrTable;
		/// <summary>
		/// Column descriptors in file order. Column numbers everywhere in this class are positions
		/// in this array.
		/// </summary>
		FieldInfo[] mFieldList;
		/// <summary>
		/// Maps a column key to its column number and holds only non-empty, non-ignored keys. When
		/// a key is duplicated, the first column keeps it.
		/// </summary>
		System.Collections.Generic.Dictionary<string, int> mFieldMap;
        /// <summary>
        /// One byte array per row, each szItem bytes long, kept in file order. The binary searches
        /// in find need these rows sorted by the key columns.
        /// </summary>
        byte[][] mData;
        /// <summary>
        /// Int index tables. A cell of an indexed column holds a position into one of these, and
        /// getValue returns the entry stored there.
        /// </summary>
        int[][] mIndices;

        /// <summary>
        /// The long and float pools, selected by FieldInfo.indices and read only when their
        /// sections are non-empty.
        /// </summary>
        long[][] mLIndex;
        float[][] mFIndex;

        /// <summary>
        /// Raw list and dictionary sections, decoded on demand by the list getters and
        /// getDictOffset.
        /// </summary>
        byte[] mList;
        byte[] mDict;

        /// <summary>
        /// Key column numbers in ascending column order, built during load and exposed through
        /// Keys.
        /// </summary>
        int[] mKeys = null;

        DBCHeader mHeader;

		/// <summary>
		/// Only the binary format is accepted. Any other buffer logs an error and returns false
		/// without touching the parser's state.
		/// </summary>
		public bool loadBuffer(byte[] buf)
		{
			if(IsBinary(buf))
				return loadDBC(buf);
			else 
				Debug.LogError("Invalid file format(not dbc format).");
			return false;
		}

        /// <summary>
        /// Reads the first four bytes unconditionally, so the buffer must be at least four bytes
        /// long. Bytes four to seven are not examined here, and loadDBC skips them.
        /// </summary>
        public static bool IsBinary(byte[] buf)
        {
            return buf[0] == 'D' && buf[1] =='B' && buf[2] == 'C' && buf[3] == '\n';
        }

		/// <summary>
		/// Reads one descriptor in file order: two length-prefixed strings as
		/// BinaryReader.ReadString expects them, a type byte, a flag byte, a UInt16 packed offset
		/// and an Int32 index table number. The reader must start at the descriptor and ends just
		/// past it, so consecutive calls read consecutive descriptors.
		/// </summary>
		void readFieldInfo(BinaryReader reader, ref FieldInfo field)
		{
			field.name = reader.ReadString();
			field.key = reader.ReadString();
			field.typeid = reader.ReadByte();
			field.flag = reader.ReadByte();
			field.offset = reader.ReadUInt16();
			field.indices = reader.ReadInt32();
		}

        /// <summary>
        /// Reads the int index section from the reader's current position: a count, then a
        /// directory of (offset, count, width) per table, then the tables themselves. The tables
        /// are read back to back in directory order; the stored offsets are read but not sought to.
        /// </summary>
        void loadIndex(BinaryReader reader)
        {
            int nIndex = reader.ReadInt32();
            mIndices = new int[nIndex][];
            int[] idxOffsets = new int[nIndex];
            int[] idxCount = new int[nIndex];
            int[] idxSize = new int[nIndex];
            for (int i = 0; i < nIndex; i++)
            {
                idxOffsets[i] = reader.ReadInt32();
                idxCount[i] = reader.ReadInt32();
                idxSize[i] = reader.ReadByte();
            }
            for (int i = 0; i < nIndex; i++)
            {
                int[] idxs = new int[idxCount[i]];
                // One- and two-byte tables use their all-ones value as the missing marker, and it
                // becomes int.MaxValue so callers see one marker whatever the width. For example,
                // byte 0xFF becomes int.MaxValue while 0xFE stays 254.
                if (idxSize[i] == 1)
                {
                    for (int j = 0; j < idxs.Length; j++)
                    {
                        idxs[j] = reader.ReadByte();
                        if (idxs[j] == 0xFF) idxs[j] = int.MaxValue;
                    }
                }
                else if (idxSize[i] == 2)
                {
                    for (int j = 0; j < idxs.Length; j++)
                    {
                        idxs[j] = reader.ReadUInt16();
                        if (idxs[j] == 0xFFFF) idxs[j] = int.MaxValue;
                    }
                }
                else
                {
                    // Any width other than 1 or 2 is read as four-byte Int32 entries, kept exactly
                    // as stored.
                    for (int j = 0; j < idxs.Length; j++)
                    {
                        idxs[j] = reader.ReadInt32();
                    }
                }
                mIndices[i] = idxs;
            }
        }

        /// <summary>
        /// Reads mHeader.numLIdx long tables, taking the table count from the header rather than
        /// the stream, so it must run after the header is read. The directory has two Int32 per
        /// table: the first is discarded and the second is the entry count. The tables follow as
        /// consecutive Int64 values.
        /// </summary>
        void loadLIndex(BinaryReader reader)
        {
            mLIndex = new long[mHeader.numLIdx][];
            int[] idxOffsets = new int[mHeader.numLIdx];
            for (int i = 0; i < mHeader.numLIdx; i++)
            {
                reader.ReadInt32();
                idxOffsets[i] = reader.ReadInt32();
            }
            for (int i = 0; i < mHeader.numLIdx; i++)
            {
                long[] idxs = new long[idxOffsets[i]];
                for (int j = 0; j < idxs.Length; j++)
                {
                    idxs[j] = reader.ReadInt64();
                }
                mLIndex[i] = idxs;
            }
        }

        /// <summary>
        /// Same layout as loadLIndex, with Single entries and mHeader.numFIdx tables.
        /// </summary>
        void loadFIndex(BinaryReader reader)
        {
            mFIndex = new float[mHeader.numFIdx][];
            int[] idxOffsets = new int[mHeader.numFIdx];
            for (int i = 0; i < mHeader.numFIdx; i++)
            {
                reader.ReadInt32();
                idxOffsets[i] = reader.ReadInt32();
            }
            for (int i = 0; i < mHeader.numFIdx; i++)
            {
                float[] idxs = new float[idxOffsets[i]];
                for (int j = 0; j < idxs.Length; j++)
                {
                    idxs[j] = reader.ReadSingle();
                }
                mFIndex[i] = idxs;
            }
        }

		/// <summary>
		/// Reads each section by seeking to the offset the header gives, so sections may sit in any
		/// order in the buffer. Only the header has to come first. A short or inconsistent buffer
		/// can make the reads or array accesses throw instead of returning false, and any state
		/// assigned before that point stays.
		/// </summary>
		public bool loadDBC(byte[] buf)
		{
            MemoryStream ms = new MemoryStream(buf);
            BinaryReader reader = new BinaryReader(ms);

            // Skips the four-byte 'DBC\n' marker and the four bytes after it, because the header
            // starts at byte 8.
            ms.Seek(8, SeekOrigin.Begin);
			
			mHeader = new DBCHeader();
			mHeader.size = reader.ReadInt32();
			mHeader.offField = reader.ReadInt32();
			mHeader.szField = reader.ReadInt32();
			mHeader.offData = reader.ReadInt32();
			mHeader.szData = reader.ReadInt32();
            mHeader.offIndex = reader.ReadInt32();
            mHeader.szIndex = reader.ReadInt32();
			mHeader.offStrTbl = reader.ReadInt32();
			mHeader.szStrTbl = reader.ReadInt32();
            mHeader.numStr = reader.ReadInt32();
            mHeader.numIndex = reader.ReadInt32();
			mHeader.numField = reader.ReadInt32();
			mHeader.numItem = reader.ReadInt32();
			mHeader.szItem = reader.ReadInt32();
            mHeader.offLIdx = reader.ReadInt32();
            mHeader.szLIdx = reader.ReadInt32();
            mHeader.numLIdx = reader.ReadInt32();
            mHeader.offFIdx = reader.ReadInt32();
            mHeader.szFIdx = reader.ReadInt32();
            mHeader.numFIdx = reader.ReadInt32();
			mHeader.offList = reader.ReadInt32();
			mHeader.szList = reader.ReadInt32();
            mHeader.numList = reader.ReadInt32();
            mHeader.offDict = reader.ReadInt32();
            mHeader.szDict = reader.ReadInt32();
            mHeader.numDict = reader.ReadInt32();
            mHeader.reserver = reader.ReadInt32();
			
			// Field descriptors are loaded first because the key list and every getter rely on
			// mFieldList.
			ms.Seek(mHeader.offField, SeekOrigin.Begin);
			mFieldList = new FieldInfo[mHeader.numField];
			mFieldMap = new System.Collections.Generic.Dictionary<string, int>();
            List<int> keyList = new List<int>();
			for(int i = 0; i < mHeader.numField; ++i)
			{
				mFieldList[i] = new FieldInfo();
				readFieldInfo(reader, ref mFieldList[i]);

                // Only named, non-ignored columns are reachable by name; unnamed ones can still be
                // read by column number.
                if(!string.IsNullOrEmpty(mFieldList[i].key) && ((mFieldList[i].flag & (int)TypeFlag.TYPE_INGORE)) == 0)
                {
                    if (mFieldMap.ContainsKey(mFieldList[i].key))
                    {
                        Debug.LogError(string.Format("字段{0}已经存在了", mFieldList[i].key));
                    }
                    else
                    {
                        mFieldMap.Add(mFieldList[i].key, i);
                    }
                }

                // Key columns are collected in ascending column order, regardless of the ignore
                // flag or key name. That is the order find expects its arguments in.
                if ((mFieldList[i].flag & (int)(TypeFlag.TYPE_KEY)) != 0)
                {
                    keyList.Add(i);
                }
			}
            mKeys = keyList.ToArray();

			ms.Seek(mHeader.offData, SeekOrigin.Begin);
            // Each row is its own array, so getValue can index mData[row] with the column's byte
            // position directly.
            mData = new byte[mHeader.numItem][];
            for (int i = 0; i < mHeader.numItem; ++i)
            {
                mData[i] = reader.ReadBytes(mHeader.szItem);
            }

            // The index section is read only when the header reports tables; loadIndex then reads
            // its own count from the stream.
            if (mHeader.numIndex != 0)
            {
                ms.Seek(mHeader.offIndex, SeekOrigin.Begin);
                loadIndex(reader);
            }

			ms.Seek(mHeader.offStrTbl, SeekOrigin.Begin);
			mStrTable = new string[mHeader.numStr];
			for(int i = 0; i < mHeader.numStr; ++i)
			{
				mStrTable[i] = reader.ReadString();
			}

            // The optional sections below are tested by size rather than count. When one is
            // skipped its array stays null, and any getter that needs it throws.
            if (mHeader.szLIdx > 0)
            {
                ms.Seek(mHeader.offLIdx, SeekOrigin.Begin);
                loadLIndex(reader);
            }

            if (mHeader.szFIdx > 0)
            {
                ms.Seek(mHeader.offFIdx, SeekOrigin.Begin);
                loadFIndex(reader);
            }

            if(mHeader.szList > 0)
            {
                ms.Seek(mHeader.offList, SeekOrigin.Begin);
                mList = reader.ReadBytes(mHeader.szList);
            }

            if (mHeader.szDict > 0)
            {
                ms.Seek(mHeader.offDict, SeekOrigin.Begin);
                mDict = reader.ReadBytes(mHeader.szDict);
            }

            // Closing the reader also closes the memory stream; the loaded data lives on in the
            // arrays filled above.
            reader.Close();
            ms.Close();

			return true;
		}

		/// <summary>
		/// Decodes the raw cell at (row, col) and, for indexed columns, maps it through the int
		/// index table. A missing cell returns int.MaxValue straight away, before any index lookup.
		/// For example, offset 0x2005 on an int column with TYPE_INDEX and indices 2, where byte 5
		/// of the row holds 3, gives mIndices[2][3].
		/// </summary>
		public int getValue(int row, int col)
		{
            int fsize = mFieldList[col].offset >> 13;
            int offset = mFieldList[col].offset & 8191;
            int value = 0;
            // A width other than 1, 2 or 4 leaves the value at 0.
            if (fsize == 1)
            {
                value = mData[row][offset];
                if (value == 255) value = int.MaxValue;
            }
            else if (fsize == 2)
            {
                value = System.BitConverter.ToUInt16(mData[row], offset);
                if (value == 65535) value = int.MaxValue;
            }
            else if (fsize == 4)
            {
                value = System.BitConverter.ToInt32(mData[row], offset);
            }
            if (value == int.MaxValue) return value;

            byte flag = mFieldList[col].flag;
            if ((flag & (byte)TypeFlag.TYPE_INDEX) == 0) 
                return value;

            Types ftype = (Types)(mFieldList[col].typeid);
            // Long and float cells that are not list or dictionary cells skip the int index even
            // when TYPE_INDEX is set, because getLong and getFloat map them into mLIndex or
            // mFIndex themselves.
            if (ftype == Types.TYPE_LONG || ftype == Types.TYPE_FLOAT)
            {
                if ((flag & ((byte)TypeFlag.TYPE_LIST | (byte)TypeFlag.TYPE_DICT)) == 0) 
                    return value;
            }
			// For list and dictionary columns this turns the stored number into the list or
			// dictionary number used by the list getters and pushDictValue.
			return mIndices[mFieldList[col].indices][value];
		}
        /// <summary>
        /// Any non-zero result counts as true, including the int.MaxValue missing marker.
        /// </summary>
        public bool getBoolean(int row, int col)
        {
            return getValue(row, col) == 0 ? false : true;
        }
		/// <summary>
		/// Returns int.MaxValue for a missing cell, whereas getIntEx returns 0 instead.
		/// </summary>
		public int getInt(int row, int col)
		{
			return getValue(row, col);
        }
        public int getIntEx(int row, int col)
        {
            int value = getValue(row, col);
            if (value == int.MaxValue) return 0;
            return value;
        }
		/// <summary>
		/// A missing cell comes back as long.MaxValue. Otherwise, unless TYPE_TOINT is set, the
		/// cell number picks an entry in the column's long pool; for example, cell 4 with indices 1
		/// returns mLIndex[1][4].
		/// </summary>
		public long getLong(int row, int col)
		{
			int value = getValue(row, col);
            if (value == int.MaxValue) return long.MaxValue;
            if ((mFieldList[col].flag & (int)(TypeFlag.TYPE_TOINT)) != 0) 
                return value;
            return mLIndex[mFieldList[col].indices][value];
		}
        /// <summary>
        /// Same lookup as getLong, except that a missing cell gives 0.
        /// </summary>
        public long getLongEx(int row, int col)
        {
            int value = getValue(row, col);
            if (value == int.MaxValue) return 0;
            if ((mFieldList[col].flag & (int)(TypeFlag.TYPE_TOINT)) != 0)
                return value;
            return mLIndex[mFieldList[col].indices][value];
        }
		/// <summary>
		/// Float counterpart of getLong, returning float.MaxValue when the cell is missing and
		/// otherwise the cell itself or an mFIndex entry.
		/// </summary>
		public float getFloat(int row, int col)
		{
			int value = getValue(row, col);
            if (value == int.MaxValue) return float.MaxValue;
            if ((mFieldList[col].flag & (int)(TypeFlag.TYPE_TOINT)) != 0) 
                return value;
            return mFIndex[mFieldList[col].indices][value];
		}
        /// <summary>
        /// Same as getFloat, except that a missing cell gives 0.
        /// </summary>
        public float getFloatEx(int row, int col)
        {
            int value = getValue(row, col);
            if (value == int.MaxValue) return 0;
            if ((mFieldList[col].flag & (int)(TypeFlag.TYPE_TOINT)) != 0)
                return value;
            return mFIndex[mFieldList[col].indices][value];
        }
		/// <summary>
		/// A missing cell gives null; otherwise the cell is a position in mStrTable.
		/// </summary>
		public string getString(int row, int col)
		{
			int value = getValue(row, col);
            if (value == int.MaxValue) return null;
            return mStrTable[value];
		}


        /// <summary>
        /// mList starts with an Int32 list count N, then N pairs of Int32 (byte offset into the
        /// data area, item count), then the data area at byte (N*2+1)*4. The cell value picks the
        /// pair. For example, N = 3 puts the data area at byte 28, and list 1 reads its pair at
        /// bytes 12 and 16; with offset 10 and count 2 its items are the bytes at 38 and 39.
        /// Returns null for a column of another type or a missing cell.
        /// </summary>
        public bool[] getBoolList(int row, int col)
        {
            if (mFieldList[col].typeid != (int)Types.TYPE_BOOL) return null;
            int value = getValue(row, col);
            if (value == int.MaxValue) return null;

            int listStartOff = BitConverter.ToInt32(mList, 0);
            int className = BitConverter.ToInt32(mList, (value * 2 + 1) * 4);
            int count = BitConverter.ToInt32(mList, (value * 2 + 2) * 4);
            bool[] arr = new bool[count];
            for (int i = 0; i < count; i++)
            {
                arr[i] = BitConverter.ToBoolean(mList, (listStartOff * 2 + 1) * 4 + className + i);
            }
            return arr;
        }

        /// <summary>
        /// Same layout as getBoolList, with four-byte Int32 items. An item may itself be
        /// int.MaxValue, which pushIntList turns into nil.
        /// </summary>
        public int[] getIntList(int row, int col)
        {
            if (mFieldList[col].typeid != (int)Types.TYPE_INT) return null;
            int value = getValue(row, col);
            if (value == int.MaxValue) return null;

            int listStartOff = BitConverter.ToInt32(mList, 0);
            int className = BitConverter.ToInt32(mList, (value * 2 + 1) * 4);
            int count = BitConverter.ToInt32(mList, (value * 2 + 2) * 4);
            int[] arr = new int[count];
            for (int i = 0; i < count; i++)
            {
                arr[i] = BitConverter.ToInt32(mList, (listStartOff * 2 + 1) * 4 + className + i * 4);
            }
            return arr;
        }

        /// <summary>
        /// Same layout, with eight-byte Int64 items stored directly in the list data rather than
        /// through mLIndex.
        /// </summary>
        public long[] getLongList(int row, int col)
        {
            if (mFieldList[col].typeid != (int)Types.TYPE_LONG) return null;
            int value = getValue(row, col);
            if (value == int.MaxValue) return null;

            int listStartOff = BitConverter.ToInt32(mList, 0);
            int className = BitConverter.ToInt32(mList, (value * 2 + 1) * 4);
            int count = BitConverter.ToInt32(mList, (value * 2 + 2) * 4);
            long[] arr = new long[count];
            for (int i = 0; i < count; i++)
            {
                arr[i] = BitConverter.ToInt64(mList, (listStartOff * 2 + 1) * 4 + className + (i * 8));
            }
            return arr;
        }

        /// <summary>
        /// Same layout, with four-byte Single items stored directly rather than through mFIndex.
        /// </summary>
        public float[] getFloatList(int row, int col)
        {
            if (mFieldList[col].typeid != (int)Types.TYPE_FLOAT) return null;
            int value = getValue(row, col);
            if (value == int.MaxValue) return null;

            int listStartOff = BitConverter.ToInt32(mList, 0);
            int className = BitConverter.ToInt32(mList, (value * 2 + 1) * 4);
            int count = BitConverter.ToInt32(mList, (value * 2 + 2) * 4);
            float[] arr = new float[count];
            for (int i = 0; i < count; i++)
            {
                arr[i] = BitConverter.ToSingle(mList, (listStartOff * 2 + 1) * 4 + className + i * 4);
            }
            return arr;
        }

        /// <summary>
        /// Same layout, with Int32 items that are positions in mStrTable. An item equal to
        /// int.MaxValue leaves a null entry in the array.
        /// </summary>
        public string[] getStringList(int row, int col)
        {
            if (mFieldList[col].typeid != (int)Types.TYPE_STRING) return null;
            int value = getValue(row, col);
            if (value == int.MaxValue) return null;

            int listStartOff = BitConverter.ToInt32(mList, 0);
            int className = BitConverter.ToInt32(mList, (value * 2 + 1) * 4);
            int count = BitConverter.ToInt32(mList, (value * 2 + 2) * 4);
            string[] arr = new string[count];
            for (int i = 0; i < count; i++)
            {
                int sindex = BitConverter.ToInt32(mList, (listStartOff * 2 + 1) * 4 + className + i * 4);
                if(sindex != int.MaxValue)
                    arr[i] = mStrTable[sindex];
            }
            return arr;
        }

        /// <summary>
        /// mDict starts with an Int32 dictionary count N, followed by three Int32 per dictionary:
        /// its entries' byte offset in the data area, its entry count, and a word holding key size
        /// and value size as two Int16. This returns the entry count of dictionary dict.
        /// </summary>
        public int getDictLength(int dict)
        {
            return BitConverter.ToInt32(mDict, (dict * 3 + 2) * 4);
        }

        /// <summary>
        /// Entries start at the data area, byte (N*3+1)*4, plus the dictionary's offset. Each entry
        /// is keySize bytes of key followed by valSize bytes of value. For example, N = 2, entry
        /// offset 40, key size 4, value size 8 and index 2 put the key at 28 + 40 + 24 = 92 and the
        /// value at 96.
        /// </summary>
        private int getDictOffset(int dict, int index, bool key)
        {
            int off = BitConverter.ToInt32(mDict, 0);
            int entryOff = BitConverter.ToInt32(mDict, (dict * 3 + 1) * 4);
            Int16 keySize = BitConverter.ToInt16(mDict, (dict * 3 + 3) * 4);
            Int16 valSize = BitConverter.ToInt16(mDict, (dict * 3 + 3) * 4 + 2);
            off = (off * 3 + 1) * 4 + entryOff + (index * (keySize + valSize));
            return off + (key ? 0 : keySize);
        }

        public int getIntDictKey(int dict, int index)
        {
            return BitConverter.ToInt32(mDict, getDictOffset(dict, index, true));
        }

        public long getLongDictKey(int dict, int index)
        {
            return BitConverter.ToInt64(mDict, getDictOffset(dict, index, true));
        }

        public float getFloatDictKey(int dict, int index)
        {
            return BitConverter.ToSingle(mDict, getDictOffset(dict, index, true));
        }

        /// <summary>
        /// String keys are Int32 positions in mStrTable, and int.MaxValue means no string, which
        /// yields null.
        /// </summary>
        public string getStringDictKey(int dict, int index)
        {
            int val = getIntDictKey(dict, index);
            if(val == int.MaxValue) return null;
            return mStrTable[val];
        }

        /// <summary>
        /// Value readers start at the byte just past the key. The bool reader looks at one byte
        /// only, so any non-zero byte is true.
        /// </summary>
        public bool getBoolDictValue(int dict, int index)
        {
            return BitConverter.ToBoolean(mDict, getDictOffset(dict, index, false));
        }

        public int getIntDictValue(int dict, int index)
        {
            return BitConverter.ToInt32(mDict, getDictOffset(dict, index, false));
        }

        public long getLongDictValue(int dict, int index)
        {
            return BitConverter.ToInt64(mDict, getDictOffset(dict, index, false));
        }

        public float getFloatDictValue(int dict, int index)
        {
            return BitConverter.ToSingle(mDict, getDictOffset(dict, index, false));
        }

        /// <summary>
        /// String values follow the same rule as string keys: int.MaxValue yields null.
        /// </summary>
        public string getStringDictValue(int dict, int index)
        {
            int off = getDictOffset(dict, index, false);
            int val = BitConverter.ToInt32(mDict, off);
            if (val == int.MaxValue) return null;
            return mStrTable[val];
        }

        /// <summary>
        /// Dictionary columns store the key type in the high four bits of typeid, so 0x41 yields
        /// TYPE_STRING.
        /// </summary>
        public Types getDictKeyType(int col)
        {
            return (Types)((mFieldList[col].typeid >> 4) & 0xF);
        }

        /// <summary>
        /// The low four bits hold the value type, so for 0x41 that is TYPE_INT.
        /// </summary>
        public Types getDictValueType(int col)
        {
            return (Types)((mFieldList[col].typeid) & 0xF);
        }

        /// <summary>
        /// Returns the position of val in an int index table, following Array.BinarySearch: a
        /// negative number when val is absent. The table must be sorted ascending for stored values
        /// to be found.
        /// </summary>
        public int getIndexOf(int idxId, int val)
        {
            return Array.BinarySearch(mIndices[idxId], val);
        }
        public int getIndexOf(int idxId, long val)
        {
            return Array.BinarySearch(mLIndex[idxId], val);
        }
        public int getIndexOf(int idxId, float val)
        {
            return Array.BinarySearch(mFIndex[idxId], val);
        }
        public int getIndexOf(int idxId, string val)
        {
            // The string's place in the pool, which expects mStrTable to be sorted
            // ordinal-compatible with Array.BinarySearch, is then looked up in the column's index
            // table like an int.
            return Array.BinarySearch(mIndices[idxId], Array.BinarySearch(mStrTable, val));
        }
		/// <summary>
		/// Looks up by column key, not name, and returns -1 for unknown, empty or ignored keys.
		/// </summary>
		public int getFieldIndex(string name)
		{
			if(!mFieldMap.ContainsKey(name))
				return -1;
			return mFieldMap[name];
		}

		/// <summary>
		/// Returns the key, which mFieldMap and CsvRow use, rather than the name.
		/// </summary>
		public string getFieldName(int index)
		{
			return mFieldList[index].key;
		}

        public int RowCount
        {
            get { return mHeader.numItem; }
        }

        public int FieldCount
        {
            get { return mHeader.numField; }
        }

		/// <summary>
		/// Returns the parser's own array, so changes made through it alter the key list that _Find
		/// later reads.
		/// </summary>
		public int[] Keys
		{
			get 
			{
                return mKeys;
			}
		}

        /// <summary>
        /// For dictionary columns this raw cast mixes both four-bit halves; getDictKeyType and
        /// getDictValueType split them.
        /// </summary>
        public Types TypeOf(int field)
        {
            return (Types)(mFieldList[field].typeid);
        }

        public byte FlagOf(int field)
        {
            return mFieldList[field].flag;
        }


        /// <summary>
        /// Compares one row record with an array of search values, one per key column in the same
        /// order; Array.BinarySearch passes the row first. Cells are read at their raw width,
        /// without the all-ones translation getValue applies. Comparison stops at the first
        /// differing key column, which orders rows lexicographically by their keys.
        /// </summary>
        public class DBCFinder : IComparer
        {
            FieldInfo[] fields;
            int[] keys;

            public DBCFinder(FieldInfo[] f, int[] k)
            {
                fields = f;
                keys = k;
            }

            public int Compare(object row, object values)
            {
                byte[] arr = (byte[])row;
                int[] vals = (int[])values;
                int cmp = 0;
                int value = 0;
                for (int i = 0; i < keys.Length; i++)
                {
                    FieldInfo field = fields[keys[i]];
                    int fsize = field.offset >> 13;
                    int offset = field.offset & 8191;
                    if (fsize == 1)
                    {
                        value = arr[offset];
                    }
                    else if (fsize == 2)
                    {
                        value = BitConverter.ToUInt16(arr, offset);
                    }
                    else if (fsize == 4)
                    {
                        value = BitConverter.ToInt32(arr, offset);
                    }
                    cmp = value.CompareTo(vals[i]);
                    if (cmp != 0) return cmp;
                }
                return 0;
            }
        }

        /// <summary>
        /// Finds the row whose key columns equal args, given in ascending key-column order. It
        /// returns the row number or a negative Array.BinarySearch result. The first loop returns
        /// -1 for any argument whose runtime type is not exactly the int, long, float or string its
        /// column needs; bool key columns are not checked. The second loop converts each argument
        /// into what the row stores.
        /// </summary>
        public int find(params object[] args)
        {

            List<int> colSel = new List<int>();
            for (int i = 0; i < mFieldList.Length; i++)
            {
                if ((mFieldList[i].flag & (int)TypeFlag.TYPE_KEY) != 0)
                {
                    colSel.Add(i);
                    // colSel.Count-1 is this key column's position in args, so the first key
                    // column pairs with args[0].
                    if (mFieldList[i].typeid == (int)Types.TYPE_INT && args[colSel.Count-1].GetType() != typeof(int))
                    {
                        return -1;
                    }
                    else if (mFieldList[i].typeid == (int)Types.TYPE_LONG && args[colSel.Count - 1].GetType() != typeof(long))
                    {
                        return -1;
                    }
                    else if (mFieldList[i].typeid == (int)Types.TYPE_FLOAT && args[colSel.Count - 1].GetType() != typeof(float))
                    {
                        return -1;
                    }
                    else if (mFieldList[i].typeid == (int)Types.TYPE_STRING && args[colSel.Count - 1].GetType() != typeof(string))
                    {
                        return -1;
                    }
                }
            }

            int[] realKeys = new int[colSel.Count];
            for (int i = 0; i < colSel.Count; i++)
            {
                int k = colSel[i];
                Types ft = (Types)mFieldList[k].typeid;
                int flag = mFieldList[k].flag;
                bool isInd = (flag & (int)TypeFlag.TYPE_INDEX) != 0;
                switch (ft)
                {
                    case Types.TYPE_INT:
                        if (isInd)
                        {
                            // Here continue and break both move on to the next key. The value is
                            // the argument's position in the column's index table, which is what
                            // rows store for indexed columns.
                            realKeys[i] = getIndexOf(mFieldList[k].indices, (int)args[i]);
                            continue;
                        }
                        realKeys[i] = (int)args[i];
                        break;
                    case Types.TYPE_LONG:
                        if (isInd)
                        {
                            realKeys[i] = getIndexOf(mFieldList[k].indices, (long)args[i]);
                            continue;
                        }
                        // Unindexed long and float keys are truncated to int, because DBCFinder
                        // compares integer cell values.
                        realKeys[i] = (int)((long)args[i]);

                        break;
                    case Types.TYPE_FLOAT:
                        if (isInd)
                        {
                            realKeys[i] = getIndexOf(mFieldList[k].indices, (float)args[i]);
                            continue;
                        }
                        realKeys[i] = (int)((float)args[i]);

                        break;
                    case Types.TYPE_STRING:
                        if (isInd)
                        {
                            realKeys[i] = getIndexOf(mFieldList[k].indices, (string)args[i]);
                            continue;
                        }
                        // Unindexed string cells hold string pool positions, so the search value
                        // is the argument's position in the pool; the pool must be sorted for this
                        // to find it.
                        realKeys[i] = Array.BinarySearch(mStrTable, (string)args[i]);

                        break;
                }


            }
            // Rows must be sorted by the key columns in order. The result is the row number, or
            // negative when no row matches.
            return Array.BinarySearch(mData, realKeys, new DBCFinder(mFieldList, colSel.ToArray()));
        }

        /// <summary>
        /// Compares an int array holding one value per column, read at the key column positions,
        /// with an array of search values in key order.
        /// </summary>
        public class CsvFinderX : IComparer
        {
            private int[] keys;

            public CsvFinderX(int[] k)
            {
                keys = k;
            }

            public int Compare(object lhs, object rhs)
            {
                int[] vals1 = (int[])lhs;
                int[] vals2 = (int[])rhs;
                for (int i = 0; i < keys.Length; i++)
                {
                    int cmp = vals1[keys[i]].CompareTo(vals2[i]);
                    if (cmp != 0) return cmp;
                }
                return 0;
            }
        }

        /// <summary>
        /// Int-only version of find, used by the Lua fast path when every key column is int. Key
        /// columns, the value buffer and the comparer are built on the first call and then reused,
        /// so later calls allocate nothing. mKeyValues is overwritten on each call. keys must have
        /// at least one entry per key column.
        /// </summary>
        public int find(int[] keys)
        {
            if (mKeyFields == null)
            {
                List<int> colSel = new List<int>();
                for (int i = 0; i < mFieldList.Length; i++)
                {
                    if ((mFieldList[i].flag & (int)TypeFlag.TYPE_KEY) != 0)
                    {
                        colSel.Add(i);
                    }
                }
                mKeyFields = colSel.ToArray();
            }
            if (mKeyValues == null)
            {
                mKeyValues = new int[mKeyFields.Length];
            }
            for (int i = 0; i < mKeyFields.Length; i++)
            {
                int k = mKeyFields[i];
                int flag = mFieldList[k].flag;
                bool isInd = (flag & (int)TypeFlag.TYPE_INDEX) != 0;
                if (isInd)
                {
                    // For an indexed column the stored cell is the index position, so the key is
                    // converted the same way before searching.
                    mKeyValues[i] = getIndexOf(mFieldList[k].indices, keys[i]);
                }
                else
                {
                    mKeyValues[i] = keys[i];
                }
            }
            if (mFinder == null)
            {
                mFinder = new DBCFinder(mFieldList, mKeyFields);
            }
            return Array.BinarySearch(mData, mKeyValues, mFinder);
        }

        /// <summary>
        /// Generic form of CsvFinderX: lhs is a full per-column value array, and rhs holds the
        /// search values in key order.
        /// </summary>
        public class CsvFinder : IComparer<int[]>
        {
            private int[] fields;

            public CsvFinder(int[] fs)
            {
                fields = fs;
            }

            public int Compare(int[] lhs, int[] rhs)
            {
                for (int i = 0; i < fields.Length; i++)
                {
                    int cmp = lhs[fields[i]].CompareTo(rhs[i]);
                    if (cmp != 0) return cmp;
                }
                return 0;
            }
        }

        /// <summary>
        /// Per-parser buffers reused by _Find and find(int[]) so that repeated lookups do not
        /// allocate; they are created on first use.
        /// </summary>
        int[] mFindValues = null;
        int[] mKeyFields = null;
        int[] mKeyValues = null;
        DBCFinder mFinder = null;

        /// <summary>
        /// Each list pusher leaves exactly one new table on the Lua stack, empty when the getter
        /// returns null, so callers can always pair it with the key they pushed. Items go in at
        /// 1-based positions, as Lua sequences expect.
        /// </summary>
        private void pushBoolList(IntPtr L, int row, int col)
        {
            bool[] list = getBoolList(row, col);
            LuaDLL.lua_newtable(L);
            if (list == null) return;
            int newTable = LuaDLL.lua_gettop(L);
            for (int i = 0; i < list.Length; i++)
            {
                LuaDLL.lua_pushboolean(L, list[i]);
                LuaDLL.lua_rawseti(L, newTable, i + 1);
            }
        }

        private void pushIntList(IntPtr L, int row, int col)
        {
            int[] list = getIntList(row, col);
            LuaDLL.lua_newtable(L);
            if (list == null) return;
            int newTable = LuaDLL.lua_gettop(L);
            for (int i = 0; i < list.Length; i++)
            {
                // int.MaxValue items become nil, which leaves a hole at that position.
                if (list[i] == int.MaxValue)
                    LuaDLL.lua_pushnil(L);
                else
                    LuaDLL.lua_pushinteger(L, list[i]);
                LuaDLL.lua_rawseti(L, newTable, i + 1);
            }
        }

        private void pushLongList(IntPtr L, int row, int col)
        {
            long[] list = getLongList(row, col);
            LuaDLL.lua_newtable(L);
            if (list == null) return;
            int newTable = LuaDLL.lua_gettop(L);
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == long.MaxValue)
                    LuaDLL.lua_pushnil(L);
                else
                    ToLua.Push(L, list[i]);
                LuaDLL.lua_rawseti(L, newTable, i + 1);
            }
        }

        private void pushFloatList(IntPtr L, int row, int col)
        {
            float[] list = getFloatList(row, col);
            LuaDLL.lua_newtable(L);
            if (list == null) return;
            int newTable = LuaDLL.lua_gettop(L);
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == float.MaxValue)
                    LuaDLL.lua_pushnil(L);
                else
                    LuaDLL.lua_pushnumber(L, list[i]);
                LuaDLL.lua_rawseti(L, newTable, i + 1);
            }
        }

        private void pushStringList(IntPtr L, int row, int col)
        {
            string[] list = getStringList(row, col);
            LuaDLL.lua_newtable(L);
            if (list == null) return;
            int newTable = LuaDLL.lua_gettop(L);
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == null)
                    LuaDLL.lua_pushnil(L);
                else
                    LuaDLL.lua_pushstring(L, list[i]);
                LuaDLL.lua_rawseti(L, newTable, i + 1);
            }
        }
        /// <summary>
        /// Pushes a list column's table, dispatching on its element type. For a typeid outside
        /// Types nothing is pushed.
        /// </summary>
        public void pushListValue(IntPtr L, int row, int col)
        {
            Types type = (Types)mFieldList[col].typeid;
            switch (type)
            {
                case Types.TYPE_BOOL:
                    pushBoolList(L, row, col);
                    break;
                case Types.TYPE_INT:
                    pushIntList(L, row, col);
                    break;
                case Types.TYPE_LONG:
                    pushLongList(L, row, col);
                    break;
                case Types.TYPE_FLOAT:
                    pushFloatList(L, row, col);
                    break;
                case Types.TYPE_STRING:
                    pushStringList(L, row, col);
                    break;
            }
        }
        /// <summary>
        /// Pushes one table of dictionary entries. getValue gives the dictionary number, and a
        /// missing cell yields an empty table. For each entry the key and then the value are
        /// pushed, and lua_rawset stores the pair and pops both, leaving the table on top after
        /// each entry.
        /// </summary>
        public void pushDictValue(IntPtr L, int row, int col)
        {
            int val = getValue(row, col);
            LuaDLL.lua_newtable(L);
            if (val == int.MaxValue) return;
            Types kt = getDictKeyType(col);
            Types vt = getDictValueType(col);
            int newTable = LuaDLL.lua_gettop(L);
            int dictLen = getDictLength(val);
            for (int dict = 0; dict < dictLen; dict++)
            {
                // There is no bool case for keys. In the value switch below, each type's missing
                // marker becomes nil, except for bool.
                switch (kt)
                {
                    case Types.TYPE_INT:
                        LuaDLL.lua_pushinteger(L, getIntDictKey(val, dict));
                        break;
                    case Types.TYPE_LONG:
                        ToLua.Push(L, getLongDictKey(val, dict));
                        break;
                    case Types.TYPE_FLOAT:
                        LuaDLL.lua_pushnumber(L, getFloatDictKey(val, dict));
                        break;
                    case Types.TYPE_STRING:
                        LuaDLL.lua_pushstring(L, getStringDictKey(val, dict));
                        break;
                }
                switch (vt)
                {
                    case Types.TYPE_BOOL:
                        LuaDLL.lua_pushboolean(L, getBoolDictValue(val, dict));
                        break;
                    case Types.TYPE_INT:
                        int vali = (getIntDictValue(val, dict));
                        if (vali == int.MaxValue)
                            LuaDLL.lua_pushnil(L);
                        else
                            LuaDLL.lua_pushinteger(L, vali);
                        break;
                    case Types.TYPE_LONG:
                        long vall = (getLongDictValue(val, dict));
                        if (vall == long.MaxValue)
                            LuaDLL.lua_pushnil(L);
                        else
                            ToLua.Push(L, vall);
                        break;
                    case Types.TYPE_FLOAT:
                        float valf = (getFloatDictValue(val, dict));
                        if (valf == float.MaxValue)
                            LuaDLL.lua_pushnil(L);
                        else
                            LuaDLL.lua_pushnumber(L, valf);
                        break;
                    case Types.TYPE_STRING:
                        string vals = (getStringDictValue(val, dict));
                        if (vals == null)
                            LuaDLL.lua_pushnil(L);
                        else
                            LuaDLL.lua_pushstring(L, vals);
                        break;
                }
                LuaDLL.lua_rawset(L, newTable);
            }
        }

        /// <summary>
        /// Lua CsvFind(parser, key1, key2, ...) drops trailing nil arguments before counting.
        /// Exactly one argument per key column must remain after the parser. It returns the row
        /// number, or no values when no row matches.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _Find(System.IntPtr L)
        {
            try
            {
                int top = LuaDLL.lua_gettop(L);

                while (LuaDLL.lua_isnil(L, top)) top--;

                // Zero remains only when every argument was nil.
                if (top == 0)
                {
                    return LuaDLL.luaL_throw(L, "参数错误，需要指定CsvParser对象");
                }

                CsvParser csv = (CsvParser)ToLua.CheckObject<CsvParser>(L, 1);

                int[] keys = csv.Keys;
                if (top != keys.Length + 1)
                {
                    return LuaDLL.luaL_throw(L, "参数数量错误.");
                }
                // When every key column is int, values go straight into the reused mFindValues
                // buffer and find(int[]) searches without boxing. The first non-int key column
                // ends this loop and switches to the boxed path.
                bool fastVal = true;
                if (csv.mFindValues == null)
                    csv.mFindValues = new int[keys.Length];
                int i;
                for (i = 0; i < keys.Length; i++)
                {
                    if (csv.TypeOf(keys[i]) != Types.TYPE_INT)
                    {
                        fastVal = false;
                        break;
                    }
                    csv.mFindValues[i] = LuaDLL.luaL_checkinteger(L, i + 2);
                }
                int r;
                if (fastVal)
                {
                    r = csv.find(csv.mFindValues);
                    if (r >= 0)
                    {
                        LuaDLL.lua_pushinteger(L, r);
                        return 1;
                    }
                    return 0;
                }
                // On the boxed path each value is boxed as the exact CLR type that find(object[])
                // checks for: int, long, float or string.
                object[] vals = new object[keys.Length];
                for (i = 0; i < keys.Length; i++)
                {
                    Types ft = csv.TypeOf(keys[i]);
                    if (ft == Types.TYPE_INT)
                    {
                        vals[i] = LuaDLL.luaL_checkinteger(L, i + 2);
                    }
                    else if (ft == Types.TYPE_LONG)
                    {
                        vals[i] = LuaDLL.tolua_checkint64(L, i + 2);
                    }
                    else if (ft == Types.TYPE_FLOAT)
                    {
                        // find(object[]) requires a float for float keys.
                        vals[i] = (float)LuaDLL.luaL_checknumber(L, i + 2);
                    }
                    else if (ft == Types.TYPE_STRING)
                    {
                        int ss = 0;
                        vals[i] = LuaDLL.luaL_checklstring(L, i + 2, out ss);
                    }
                }



                r = csv.find(vals);
                if (r >= 0)
                {
                    LuaDLL.lua_pushinteger(L, r);
                    return 1;
                }


                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
        /// <summary>
        /// Lua CsvAddTable(name, parser) stores the parser under the name in SchemeTable, replacing
        /// any earlier entry or cached null, and records the name on the parser. It returns
        /// nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _AddTable(IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 2);
                int len = 0;
                string tbname = LuaDLL.luaL_checklstring(L, 1, out len);
                if (string.IsNullOrEmpty(tbname)) return 0;

                CsvParser csv = (CsvParser)ToLua.CheckObject<CsvParser>(L, 2);
                if (csv == null) return 0;
                csv.mTableName = tbname;
                SchemeTable[tbname] = csv;
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
        /// <summary>
        /// Lua LoadCsv(bytes) builds a new parser from the byte buffer and returns it. When the
        /// buffer lacks the marker it returns no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _LoadCsv(System.IntPtr L)
        {
            try
            {
                int count = LuaDLL.lua_gettop(L);

                if (count >= 1 && TypeChecker.CheckTypes<byte[]>(L, 1))
                {
                    var buffer = ToLua.ToByteBuffer(L, 1);
                    var csv = new CsvParser();
                    if (!csv.loadBuffer(buffer))
                    {
                        return 0;
                    }
                    ToLua.PushObject(L, csv);
                    return 1;
                }
                return LuaDLL.luaL_throw(L, "参数错误，LoadCsv需要指定加载的文件名称.");
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
        /// <summary>
        /// Lua CsvIsBinary(bytes) returns whether the buffer starts with the binary marker.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _IsBinary(System.IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 1);
                byte[] buf = ToLua.ToByteBuffer(L, 1);

                LuaDLL.lua_pushboolean(L, IsBinary(buf));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Lua CsvRow(parser, row) returns a table keyed by column key names for a zero-based row,
        /// or nothing for a nil or out-of-range row. Ignored and unnamed columns are skipped. List
        /// and dictionary columns give nested tables, missing numbers become 0, and missing strings
        /// become the empty string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _getRow(System.IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 2);
                CsvParser csv = (CsvParser)ToLua.CheckObject<CsvParser>(L, 1);
				if(csv == null || LuaDLL.lua_isnil(L, 2))
				{
					return 0;
				}
                int row = LuaDLL.luaL_checkinteger(L, 2);

                if (row < 0 || row >= csv.RowCount)
                {
                    return 0;
                }
				LuaDLL.lua_newtable(L);
				int newTable = LuaDLL.lua_gettop(L);
				for(int col = 0, num = csv.FieldCount; col < num; col++)
				{
                    byte flag = csv.FlagOf(col);
                    Types ft = csv.TypeOf(col);
                    if ((flag & (int)TypeFlag.TYPE_INGORE) != 0) continue;
                    string key = csv.getFieldName(col);
                    if (string.IsNullOrEmpty(key)) continue;
                    // The key is pushed first, so lua_settable below can pop the key together with
                    // the single value the chosen branch pushes.
                    LuaDLL.lua_pushstring(L, key);

                    if ((flag & (int)TypeFlag.TYPE_LIST) != 0)
                    {
                        csv.pushListValue(L, row, col);
                    }
                    else if ((flag & (int)TypeFlag.TYPE_DICT) != 0)
                    {
                        csv.pushDictValue(L, row, col);

                    }
                    else if (ft == Types.TYPE_BOOL)
                    {
                        LuaDLL.lua_pushboolean(L, csv.getBoolean(row, col));
                    }
                    else if (ft == Types.TYPE_INT)
                    {
                        pushIntValue(L, csv, row, col);

                    }
                    else if (ft == Types.TYPE_LONG)
                    {
                        pushLongValue(L, csv, row, col);

                    }
                    else if (ft == Types.TYPE_FLOAT)
                    {
                        pushFloatValue(L, csv, row, col);
                    }
                    else
                    {
                        pushStringValue(L, csv, row, col);
                    }
                    LuaDLL.lua_settable(L, newTable);
                }
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Missing int cells reach Lua as 0.
        /// </summary>
        static void pushIntValue(IntPtr L, CsvParser csv, int row, int col)
        {
            int val = csv.getInt(row, col);
            if (val == int.MaxValue)
            {
                val = 0;
            }
            LuaDLL.lua_pushinteger(L, val);
        }

        /// <summary>
        /// Missing long cells reach Lua as 0; present ones go through ToLua.Push.
        /// </summary>
        static void pushLongValue(IntPtr L, CsvParser csv, int row, int col)
        {

            long val = csv.getLong(row, col);
            if (val == long.MaxValue)
            {
                val = 0;
            }
            ToLua.Push(L, val);
        }

        /// <summary>
        /// Missing float cells reach Lua as 0.
        /// </summary>
        static void pushFloatValue(IntPtr L, CsvParser csv, int row, int col)
        {
            float val = csv.getFloat(row, col);
            if (val == float.MaxValue)
            {
                val = 0f;
            }
            LuaDLL.lua_pushnumber(L, val);
        }

        /// <summary>
        /// Missing string cells reach Lua as the empty string.
        /// </summary>
        static void pushStringValue(IntPtr L, CsvParser csv, int row, int col)
        {
            string val = csv.getString(row, col);
            if (val == null)
            {
                val = "";
            }
            LuaDLL.lua_pushstring(L, val);
        }

        /// <summary>
        /// Lua CsvValue(parser, row, column) accepts a column number or a column key. Lua reports
        /// numeric strings as numbers, so a string such as "3" is taken as column 3 rather than
        /// looked up by name. It returns what CsvRow would store for that column, or nothing for a
        /// row at or past the row count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _getValue(System.IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 3);
                CsvParser csv = (CsvParser)ToLua.CheckObject<CsvParser>(L, 1);

                if(csv == null)
				{
					return 0;
				}
                int row = LuaDLL.luaL_checkinteger(L, 2);

                if (row >= csv.RowCount)
                {
                    return 0;
                }

                int col = 0;
                if (LuaDLL.lua_isnumber(L, 3) != 0)
                {
                    col = LuaDLL.lua_tointeger(L, 3);
                }
                else if (LuaDLL.lua_isstring(L, 3) != 0)
                {
                    col = csv.getFieldIndex(LuaDLL.lua_tostring(L, 3));
                }
                else
                {
                    return LuaDLL.luaL_throw(L, "参数错误,参数3需要指定字段名称或索引");
                }

                // Reached for a name getFieldIndex does not know, or for a negative column number.
                if (col < 0)
                {
                    return LuaDLL.luaL_throw(L, "参数错误，指定的字段名称或索引不存在.");
                }

                byte flag = csv.FlagOf(col);
                Types ft = csv.TypeOf(col);

                if ((flag & (int)TypeFlag.TYPE_LIST) != 0)
                {
                    csv.pushListValue(L, row, col);
                }
                else if ((flag & (int)TypeFlag.TYPE_DICT) != 0)
                {
                    csv.pushDictValue(L, row, col);
                }
                else if (ft == Types.TYPE_BOOL)
                {
                    LuaDLL.lua_pushboolean(L, csv.getBoolean(row, col));
                }
                else if (ft == Types.TYPE_INT)
                {
                    pushIntValue(L, csv, row, col);

                }
                else if (ft == Types.TYPE_LONG)
                {
                    pushLongValue(L, csv, row, col);

                }
                else if (ft == Types.TYPE_FLOAT)
                {
                    pushFloatValue(L, csv, row, col);

                }
                else if (ft == Types.TYPE_STRING)
                {
                    pushStringValue(L, csv, row, col);
                }
                else
                {
                    return LuaDLL.luaL_throw(L, "表数据类型错误.");
                }

                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Lua CsvField(parser, name) returns the column number for a key name, or -1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _getFieldIndex(System.IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 2);
                CsvParser csv = (CsvParser)ToLua.CheckObject<CsvParser>(L, 1);

                if (csv == null)
                {
                    return LuaDLL.luaL_throw(L, "参数错误，无效的Csv表单对象");
                }

                if (LuaDLL.lua_isstring(L, 2) == 0)
                {
                    return LuaDLL.luaL_throw(L, "参数错误,参数3需要指定字段名称");
                }

                LuaDLL.lua_pushinteger(L, csv.getFieldIndex(LuaDLL.lua_tostring(L, 2)));
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Lua CsvIsNil(parser, row, column) returns true when the raw cell holds the missing
        /// marker, judged before any index mapping. The column is resolved as in CsvValue.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _isNilValue(System.IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 3);
                CsvParser csv = (CsvParser)ToLua.CheckObject<CsvParser>(L, 1);

                if (csv == null)
                {
                    return 0;
                }
                int row = LuaDLL.luaL_checkinteger(L, 2);

                if (row >= csv.RowCount)
                {
                    return 0;
                }

                int col = 0;
                if (LuaDLL.lua_isnumber(L, 3) != 0)
                {
                    col = LuaDLL.lua_tointeger(L, 3);
                }
                else if (LuaDLL.lua_isstring(L, 3) != 0)
                {
                    col = csv.getFieldIndex(LuaDLL.lua_tostring(L, 3));
                }
                else
                {
                    return LuaDLL.luaL_throw(L, "参数错误,参数3需要指定字段名称或索引");
                }

                if (col < 0)
                {
                    return LuaDLL.luaL_throw(L, "参数错误，指定的字段名称或索引不存在.");
                }

                LuaDLL.lua_pushboolean(L, csv.getValue(row, col) == int.MaxValue);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Lua CsvRowCount(parser) pushes the row count, or 0 when no parser is given.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _getRowCount(System.IntPtr L)
        {
            try
            {
                ToLua.CheckArgsCount(L, 1);
                CsvParser csv = (CsvParser)ToLua.CheckObject<CsvParser>(L, 1);
                if (csv == null)
                {
                    LuaDLL.lua_pushinteger(L, 0);
                    return 1;
                }
                LuaDLL.lua_pushinteger(L, csv.RowCount);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
        /// <summary>
        /// The name given through CsvAddTable.
        /// </summary>
        private string mTableName = "";
        /// <summary>
        /// Tables by name, shared by all parsers. A null value records a name that Lua was asked
        /// for once and did not supply.
        /// </summary>
        private static Dictionary<string, CsvParser> SchemeTable = new Dictionary<string, CsvParser>();

        /// <summary>
        /// Returns the parser registered under tblName. On a miss it runs a Lua chunk calling
        /// IGame.calrivioScheme:GetSchemeTable with the name, looks again, and caches null if the
        /// name is still absent, so Lua is not asked again for it. With no Lua state nothing is
        /// cached and null is returned.
        /// </summary>
        public static CsvParser GetTable(string tblName)
        {
            CsvParser csv;
            if(!SchemeTable.TryGetValue(tblName, out csv))
            {
                LuaState luaState = LuaHelper.GetLuaState();
                if (null != luaState)
                {
                    // Backslashes are escaped first, so the backslashes added before quotes and
                    // line breaks are not doubled again. A name containing a quote or a line break
                    // therefore stays one Lua string literal.
                    string escapedName = tblName.Replace("\\", "\\\\").Replace("\"", "\\\"")
                        .Replace("\r", "\\r").Replace("\n", "\\n");
                    luaState.DoString("IGame.calrivioScheme:GetSchemeTable( \"" + escapedName + "\" )");
                    if (!SchemeTable.TryGetValue(tblName, out csv))
                    {
                        SchemeTable.Add(tblName, null);
                    }
                }
            }
            return csv;
        }
        /// <summary>
        /// Registers the Lua entry points under the names given here, in the module opened with a
        /// null name. This must run on the Lua state before Lua code calls them.
        /// </summary>
        public static void Register(LuaState state)
        {
            state.BeginModule(null);
            state.RegFunction("LoadCsv", _LoadCsv);
            state.RegFunction("CsvFind", _Find);
            state.RegFunction("CsvRow", _getRow);
            state.RegFunction("CsvRowCount", _getRowCount);
            state.RegFunction("CsvValue", _getValue);
            state.RegFunction("CsvIsBinary", _IsBinary);
            state.RegFunction("CsvField", _getFieldIndex);
            state.RegFunction("CsvIsNil", _isNilValue);
            state.RegFunction("CsvAddTable", _AddTable);
            state.EndModule();
        }
    }
}
