namespace calrivio.protocol
{
    /// <summary>
    /// Field value types of the descriptors (FieldDescriptor.cpp_type); same numbers as FieldType.
    /// </summary>
    public enum CPP_TYPE
    {
        CPPTYPE_INT32 = FieldType.TypeInt,
        CPPTYPE_UINT32 = FieldType.TypeUInt,
        CPPTYPE_INT8 = FieldType.TypeByte,
        CPPTYPE_INT16 = FieldType.TypeInt16,
        CPPTYPE_UINT16 = FieldType.TypeUInt16,
        CPPTYPE_INT64 = FieldType.TypeInt64,
        CPPTYPE_UINT64 = FieldType.TypeUInt64,
        CPPTYPE_BOOL = FieldType.TypeBool,
        CPPTYPE_FLOAT = FieldType.TypeFloat,
        CPPTYPE_DOUBLE = FieldType.TypeDouble,
        CPPTYPE_POINT3D = FieldType.TypeVector3,
        CPPTYPE_STRUCT = FieldType.TypeStruct,
    }

    /// <summary>
    /// StructDescriptor.MODE (low 4 bits of the flag). Inline structs are read in place through
    /// ProtocolWrapper (DispatchMode.MetaTable); bytes-flow structs are read by C# INetMessage
    /// classes (DispatchMode.CSharp); array structs decode to 1-based sequence tables.
    /// </summary>
    public enum PROTOCOL_MODE
    {
        MODE_INLINE = DispatchMode.MetaTable,
        MODE_BYTESFLOW = DispatchMode.CSharp,
        MODE_ARRAY = DispatchMode.Array,
    }

    /// <summary>
    /// StructDescriptor flag bits above MODE.
    /// </summary>
    public enum STRUCT_FLAG : uint
    {
        ARRAY_FIELD = StructFlag.ToArray,
    }

    /// <summary>
    /// Member slots of the message head StructInfo, in SGameMsgHead's byte order.
    /// </summary>
    public enum MESSAGE_INFO
    {
        DEST_ENDPOINT = 0,
        SRC_ENDPOINT,
        KEY_MODULE,
        KEY_ACTION,
        MESSAGE_INFO_MAX,
    }

    /// <summary>
    /// Value types of ProtocolWrapper.GetValue; the same numbers as FieldType. It has no byte type:
    /// TYPE_STRING takes the byte slot, read as single bytes, a UTF-8 string or a byte array.
    /// </summary>
    public enum ProtocolType
    {
        TYPE_INT = FieldType.TypeInt,
        TYPE_UINT = FieldType.TypeUInt,
        TYPE_STRING = FieldType.TypeByte,
        TYPE_SHORT = FieldType.TypeInt16,
        TYPE_USHORT = FieldType.TypeUInt16,
        TYPE_LONG = FieldType.TypeInt64,
        TYPE_ULONG = FieldType.TypeUInt64,
        TYPE_BOOL = FieldType.TypeBool,
        TYPE_FLOAT = FieldType.TypeFloat,
        TYPE_DOUBLE = FieldType.TypeDouble,
        TYPE_VECTOR3 = FieldType.TypeVector3,
    }
}
