/*
 * Constants for protocol field handling: integer dispatch modes 0 to 4, string tags naming field
 * kinds, and bit flags for structs.
 */
using System;

namespace calrivio.protocol
{
    public static class DispatchMode
    {
        /// <summary>
        /// These are plain int constants, not an enum, so the compiler does not limit a mode to
        /// these five values.
        /// </summary>
        public const int LuaTable = 0;
        public const int MetaTable = 1;
        public const int CSharp = 2;
        public const int Array = 3;
        public const int MetaOnly = 4;
    }

    public static class FieldTag
    {
        public const string STRING = "string";
        public const string BYTES = "bytes";
        public const string LUATABLE = "table";
        public const string METATABLE = "meta";
        public const string METAONLY = "metaonly";
        public const string CSHARP = "csharp";
        public const string ARRAY = "array";
        public const string V3UNPACK = "v3unpack";
        public const string TOLUA = "tolua";
        public const string TOARRAY = "toarray";
    }

    public static class StructFlag
    {
        /// <summary>
        /// Each flag is a separate bit, so ToLua | ToArray gives 0x30 and each can be tested with a
        /// mask.
        /// </summary>
        public const int ToLua = 0x10;
        public const int ToArray = 0x20;
    }
}
