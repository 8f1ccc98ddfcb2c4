/*
 * Every read pushes the table and then the field, filling two stack slots. The reading helper pops
 * both in a finally block, so the Lua stack ends as it began even if a conversion throws. Writes
 * follow the same rule: push table, push value, then SetTop.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Typed reads and writes of Lua table fields from C#. A field of the wrong type gives the
/// type's default, logs an error and sets ExpectionRaised, which the protocol codec checks after
/// a whole message instead of failing at each field; a missing table field is just null. The *I
/// forms use an integer key as given.
/// </summary>
public static class LuaTableExtension
{
    /// <summary>
    /// Only Raise writes it here, and only to true; clearing it before a new batch of reads is up
    /// to the caller.
    /// </summary>
    public static bool ExpectionRaised = false;

    /// <summary>
    /// narr and nrec only preallocate the array and hash parts; with both zero the table is still
    /// created empty.
    /// </summary>
    public static LuaTable CreateLuaTable(this LuaState L, int narr = 0, int nrec = 0)
    {
        IntPtr ptr = L.nativePointer;
        LuaDLL.lua_createtable(ptr, narr, nrec);
        LuaTable t = ToLua.CheckLuaTable(ptr, -1);
        // The wrapper is taken before the pop, so the returned LuaTable still refers to the table
        // once its stack slot is freed.
        L.LuaPop(1);
        return t;
    }

    static LuaState PushField(LuaTable t, string key)
    {
        LuaState L = t.GetLuaState();
        t.Push();
        // A string key goes through a normal field read, which can run an __index metamethod;
        // PushIndex's raw read never does.
        L.LuaGetField(-1, key);
        return L;
    }

    static LuaState PushIndex(LuaTable t, int key)
    {
        LuaState L = t.GetLuaState();
        t.Push();
        L.LuaRawGetI(-1, key);
        return L;
    }

    /// <summary>
    /// A missing field reports LUA_TNIL as the type got, so absence and a wrong type are logged
    /// alike, except in ToTable.
    /// </summary>
    static void Raise(LuaTable t, object key, string expected, LuaTypes got)
    {
        ExpectionRaised = true;
        calrivioLogUtil.GError("LuaTableExtension : field [{0}] expected {1}, got {2}", key, expected, got);
    }

    static double ToNumber(LuaState L, LuaTable t, object key)
    {
        try
        {
            LuaTypes tp = L.LuaType(-1);
            // Only a real number passes; a numeric string such as "5" is refused here, although
            // CheckString accepts numbers.
            if (tp != LuaTypes.LUA_TNUMBER)
            {
                Raise(t, key, "number", tp);
                return 0;
            }
            return L.LuaToNumber(-1);
        }
        finally
        {
            // Pops the field and the table pushed by PushField or PushIndex; every To helper
            // relies on that two-slot layout.
            L.LuaPop(2);
        }
    }

    static long ToLong(LuaState L, LuaTable t, object key)
    {
        try
        {
            LuaTypes tp = L.LuaType(-1);
            if (tp != LuaTypes.LUA_TNUMBER)
            {
                Raise(t, key, "integer", tp);
                return 0;
            }
            return LuaDLL.tolua_toint64(L.nativePointer, -1);
        }
        finally
        {
            L.LuaPop(2);
        }
    }

    static bool ToBoolean(LuaState L, LuaTable t, object key)
    {
        try
        {
            LuaTypes tp = L.LuaType(-1);
            // nil does not count as false: a missing field raises and returns false.
            if (tp != LuaTypes.LUA_TBOOLEAN)
            {
                Raise(t, key, "boolean", tp);
                return false;
            }
            return LuaDLL.lua_toboolean(L.nativePointer, -1);
        }
        finally
        {
            L.LuaPop(2);
        }
    }

    static LuaTable ToTable(LuaState L, LuaTable t, object key)
    {
        try
        {
            LuaTypes tp = L.LuaType(-1);
            // A missing field is the one case that gives null without raising.
            if (tp == LuaTypes.LUA_TNIL)
                return null;
            if (tp != LuaTypes.LUA_TTABLE)
            {
                Raise(t, key, "table", tp);
                return null;
            }
            return ToLua.CheckLuaTable(L.nativePointer, -1);
        }
        finally
        {
            L.LuaPop(2);
        }
    }

    static Vector3 ToVector3(LuaState L, LuaTable t, object key)
    {
        try
        {
            LuaTypes tp = L.LuaType(-1);
            // Any table passes the type test; reading its contents is left to ToLua.ToVector3.
            if (tp != LuaTypes.LUA_TTABLE)
            {
                Raise(t, key, "Vector3", tp);
                return Vector3.zero;
            }
            return ToLua.ToVector3(L.nativePointer, -1);
        }
        finally
        {
            L.LuaPop(2);
        }
    }

    public static double CheckNumber(this LuaTable t, string key) { return ToNumber(PushField(t, key), t, key); }
    public static double CheckNumberI(this LuaTable t, int key) { return ToNumber(PushIndex(t, key), t, key); }
    public static long CheckLong(this LuaTable t, string key) { return ToLong(PushField(t, key), t, key); }
    public static long CheckLongI(this LuaTable t, int key) { return ToLong(PushIndex(t, key), t, key); }
    /// <summary>
    /// The unchecked cast keeps the bits, so a stored -1 reads as 18446744073709551615.
    /// </summary>
    public static ulong CheckULong(this LuaTable t, string key) { return unchecked((ulong)ToLong(PushField(t, key), t, key)); }
    public static ulong CheckULongI(this LuaTable t, int key) { return unchecked((ulong)ToLong(PushIndex(t, key), t, key)); }
    public static bool CheckBoolean(this LuaTable t, string key) { return ToBoolean(PushField(t, key), t, key); }
    public static bool CheckBooleanI(this LuaTable t, int key) { return ToBoolean(PushIndex(t, key), t, key); }
    public static LuaTable CheckLuaTable(this LuaTable t, string key) { return ToTable(PushField(t, key), t, key); }
    public static LuaTable CheckLuaTableI(this LuaTable t, int key) { return ToTable(PushIndex(t, key), t, key); }
    public static Vector3 CheckVector3(this LuaTable t, string key) { return ToVector3(PushField(t, key), t, key); }
    public static Vector3 CheckVector3I(this LuaTable t, int key) { return ToVector3(PushIndex(t, key), t, key); }

    public static string CheckString(this LuaTable t, string key)
    {
        LuaState L = PushField(t, key);
        try
        {
            LuaTypes tp = L.LuaType(-1);
            // Numbers are accepted and come back as text, so 12 reads as "12".
            if (tp != LuaTypes.LUA_TSTRING && tp != LuaTypes.LUA_TNUMBER)
            {
                Raise(t, key, "string", tp);
                return null;
            }
            return L.LuaToString(-1);
        }
        finally
        {
            L.LuaPop(2);
        }
    }

    /// <summary>
    /// The raw bytes of a Lua string field, or a byte[] passed from C#.
    /// </summary>
    public static byte[] CheckByteBuffer(this LuaTable t, string key)
    {
        LuaState L = PushField(t, key);
        try
        {
            LuaTypes tp = L.LuaType(-1);
            if (tp == LuaTypes.LUA_TSTRING)
                return ToLua.CheckByteBuffer(L.nativePointer, -1);
            if (tp == LuaTypes.LUA_TUSERDATA)
            {
                // A userdata holding anything other than a byte[] falls through to Raise like any
                // other type.
                byte[] bytes = ToLua.ToObject(L.nativePointer, -1) as byte[];
                if (bytes != null)
                    return bytes;
            }
            Raise(t, key, "byte buffer", tp);
            return null;
        }
        finally
        {
            L.LuaPop(2);
        }
    }

    /// <summary>
    /// Reports the field's type without raising, so a caller can test for LUA_TNIL before reading
    /// an optional field.
    /// </summary>
    public static LuaTypes LuaType(this LuaTable t, string key)
    {
        LuaState L = PushField(t, key);
        LuaTypes tp = L.LuaType(-1);
        L.LuaPop(2);
        return tp;
    }

    /// <summary>
    /// Expects the table at -2 and the value at -1: LuaRawSetI stores and pops the value, then the
    /// table is popped. The raw set skips any __newindex metamethod.
    /// </summary>
    static void SetTop(LuaTable t, int key)
    {
        LuaState L = t.GetLuaState();
        L.LuaRawSetI(-2, key);
        L.LuaPop(1);
    }

    public static void SetNumberI(this LuaTable t, int key, double value)
    {
        t.Push();
        t.GetLuaState().LuaPushNumber(value);
        SetTop(t, key);
    }

    public static void SetLongI(this LuaTable t, int key, long value)
    {
        t.Push();
        LuaDLL.lua_pushinteger(t.GetLuaState().nativePointer, value);
        SetTop(t, key);
    }

    public static void SetULongI(this LuaTable t, int key, ulong value)
    {
        t.Push();
        // The inverse of CheckULongI: ulong.MaxValue is stored as -1 and reads back unchanged.
        LuaDLL.lua_pushinteger(t.GetLuaState().nativePointer, unchecked((long)value));
        SetTop(t, key);
    }

    public static void SetBooleanI(this LuaTable t, int key, bool value)
    {
        t.Push();
        t.GetLuaState().LuaPushBoolean(value);
        SetTop(t, key);
    }
}
