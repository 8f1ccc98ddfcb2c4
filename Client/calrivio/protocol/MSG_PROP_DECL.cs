/*
 * Defines integer type codes for protocol fields and two descriptor classes, for constants and for
 * enums, that read and write themselves through a ByteBuffer and render as declaration text or Lua
 * assignments. A constant's type code decides which of its three value slots is meaningful. Each
 * LoadFromBinary reads the same fields in the same order as the matching SaveToBinary writes them,
 * and _file is not part of that data.
 */
using System.Text;
using System.Security.Policy;
using calrivio;
using UnityEngine;

namespace calrivio.protocol {
	/// <summary>
	/// Codes 0 to 10 are the fixed-width scalars sized by StructInfo.GetTypeSize. The range TypeInt
	/// to TypeUInt64, used below, covers the seven integer codes.
	/// </summary>
	public static class FieldType
	{
		public const int TypeInvalid = -1;
		public const int TypeInt = 0;
		public const int TypeUInt = 1;
		public const int TypeByte = 2;
		public const int TypeInt16 = 3;
		public const int TypeUInt16 = 4;
		public const int TypeInt64 = 5;
		public const int TypeUInt64 = 6;
		public const int TypeBool = 7;
		public const int TypeFloat = 8;
		public const int TypeDouble = 9;
		public const int TypeVector3 = 10;
		public const int TypeStruct = 11;
		public const int TypeString = 12;
		
		/// <summary>
		/// Any unlisted code renders as "null", the same as TypeInvalid.
		/// </summary>
		public static string ToString(int type)
		{
			switch (type)
			{
				case TypeInvalid:
					return "null";
				case TypeInt:
					return "int32";
				case TypeUInt:
					return "uint32";
				case TypeByte:
					return "byte";
				case TypeInt16:
					return "int16";
				case TypeUInt16:
					return "uint16";
				case TypeInt64:
					return "int64";
				case TypeUInt64:
					return "uint64";
				case TypeBool:
					return "bool";
				case TypeFloat:
					return "float";
				case TypeDouble:
					return "double";
				case TypeVector3:
					return "Vector3";
				case TypeStruct:
					return "struct";
				case TypeString:
					return "string";
				default:
					return "null";
			}
		}
	}

	/// <summary>
	/// The value sits in one slot chosen by cpp_type: dvalue for float and double, lvalue for
	/// integers and bool, svalue for strings.
	/// </summary>
	public class ConstValueDescriptor
    {
        public string _file = "";
        public string name = "";
		public int cpp_type = FieldType.TypeInvalid;
		public double dvalue = 0; // k = 8, k = 9
        public long lvalue = 0; // k = 0, 1, 2, 3, 4, 5, 6, 7
        public string svalue = ""; // k = 12

        // -------------------------------------------------------------------------------------------------
		public void LoadFromBinary(ByteBuffer reader)
        {
            // All three value slots are read whatever the type, matching the write order in
            // SaveToBinary.
            name = reader.ReadString();
			cpp_type = reader.ReadInt();
			dvalue = reader.ReadDouble();
            lvalue = reader.ReadInt64();
            svalue = reader.ReadString();
        }

        // -------------------------------------------------------------------------------------------------
        public void SaveToBinary(ByteBuffer writer)
        {
            writer.WriteString(name);
			writer.WriteInt(cpp_type);
			writer.WriteDouble(dvalue);
            writer.WriteInt64(lvalue);
            writer.WriteString(svalue);
        }

		// -------------------------------------------------------------------------------------------------
		public string ValueToString()
		{
			// Narrows lvalue to the declared width, so lvalue 300 as TypeByte prints 44. Bool is
			// true only when lvalue is exactly 1, and floats get an "f" suffix.
			switch (cpp_type)
			{
				case FieldType.TypeInvalid:
					return svalue;
				case FieldType.TypeInt:
					return ((int)lvalue).ToString();
				case FieldType.TypeUInt:
					return ((uint)lvalue).ToString();
				case FieldType.TypeByte:
					return ((byte)lvalue).ToString();
				case FieldType.TypeInt16:
					return ((short)lvalue).ToString();
				case FieldType.TypeUInt16:
					return ((ushort)lvalue).ToString();
				case FieldType.TypeInt64:
					return lvalue.ToString();
				case FieldType.TypeUInt64:
					return lvalue.ToString();
				case FieldType.TypeBool:
					return 1L == lvalue ? "true" : "false";
				case FieldType.TypeFloat:
					return dvalue.ToString() + "f";
				case FieldType.TypeDouble:
					return dvalue.ToString();
				case FieldType.TypeString:
					return svalue;
			}
			return svalue;
		}

		// -------------------------------------------------------------------------------------------------
		public override string ToString() {
			// Unlike ValueToString, integers print from lvalue without narrowing and floats get no
			// suffix; the source file is appended after a comment marker.
			StringBuilder builder = new StringBuilder();
			builder.Append(FieldType.ToString(cpp_type));
            builder.Append(" ");
            builder.Append(name);
            builder.Append(" = ");
			if (cpp_type == FieldType.TypeBool)
				builder.Append(1L == lvalue ? "true" : "false");
			else if (cpp_type == FieldType.TypeFloat || cpp_type == FieldType.TypeDouble)
				builder.Append(dvalue.ToString());
			else if (cpp_type >= FieldType.TypeInt && cpp_type <= FieldType.TypeUInt64)
				builder.Append(lvalue.ToString());
			else
				builder.Append(svalue);
            builder.Append(";");
            builder.Append("//  infile : ");
            builder.Append(_file);
            return builder.ToString();
        }

        // -------------------------------------------------------------------------------------------------
        public string ToLuaString()
        {
			// Produces a single Lua assignment, with strings wrapped in double quotes. Vector3,
			// struct and invalid types give an empty string rather than a partial line.
			string str = name + " = ";
			if (cpp_type == FieldType.TypeBool)
				return str + (1L == lvalue ? "true" : "false");
			if (cpp_type >= FieldType.TypeInt && cpp_type <= FieldType.TypeUInt64)
				return str + lvalue.ToString();
			if (cpp_type == FieldType.TypeFloat || cpp_type == FieldType.TypeDouble)
				return str + dvalue.ToString ();
			if (cpp_type == FieldType.TypeString )
				return str + "\"" + svalue + "\"";
            return "";
        }
    }

    // ---------------------------------------------------------------------------
    // 类型描述类
    
    public class EnumDescriptor {
        /// <summary>
        /// Names and Values are parallel arrays; entry i pairs Names[i] with Values[i].
        /// </summary>
        public string _file = "";
        public string EnumName = "";
        public string[] Names;
        public int[] Values;

        // ---------------------------------------------------------------------------
        public void LoadFromBinary(ByteBuffer reader) {
            EnumName = reader.ReadString();
            // The entry count is stored as UInt16, so it is between 0 and 65535.
            ushort len = reader.ReadUInt16();
            Names = new string[len];
            Values = new int[len];
            for (int i = 0; i < len; i++) {
                Names[i] = reader.ReadString();
                Values[i] = reader.ReadInt();
            }
        }

        // ---------------------------------------------------------------------------
        public void SaveToBinary(ByteBuffer writer) {
            writer.WriteString(EnumName);
            // A null Names array is written as zero entries.
            int len = Names == null ? 0 : Names.Length;
            writer.WriteUInt16((ushort)len);
            for (int i = 0; i < len; i++) {
                writer.WriteString(Names[i]);
                writer.WriteInt(Values[i]);
            }
        }

        // -------------------------------------------------------------------------------------------------
        public override string ToString() {
            // Names must be non-null here, set by loading or by assignment.
            StringBuilder builder = new StringBuilder();
            builder.Append("enum ");
            if (!string.IsNullOrEmpty(EnumName)) {
                builder.Append(EnumName);
                builder.Append(" ");
            }
            builder.Append(" :        //  infile : ");
            builder.AppendLine(_file);
            for (int i = 0; i < Names.Length; i++) {
                builder.Append("    ");
                builder.Append(Names[i]);
                builder.Append(" ");
                builder.Append(Values[i]);
                builder.AppendLine(" ;");
            }
            return builder.ToString();
        }

        // -------------------------------------------------------------------------------------------------
        public string ToLuaString() {
            // Writes one global Lua assignment per entry between separator lines; the header names
            // the enum only when EnumName is set.
            StringBuilder builder = new StringBuilder();
            if (!string.IsNullOrEmpty(EnumName)) {
                builder.AppendLine("-- enum " + EnumName + " -----------------------------------------------");
            }
            else {
                builder.AppendLine("---------------------------------------------------------------------------");
            }
            for (int i = 0; i < Names.Length; i++) {
                builder.Append(Names[i]);
                builder.Append(" = ");
                builder.AppendLine(Values[i].ToString());
            }
            builder.AppendLine("---------------------------------------------------------------------------");
            return builder.ToString();
        }
    }

}
