// Stand-in for tolua#'s ToLua: pushing C# values to Lua and reading them back, written from the Wraps' and project's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaInterface
{
    public static partial class ToLua
    {
        static LuaState S(IntPtr L)
        {
            LuaState s = LuaState.Get(L);
            if (s == null) throw new LuaException("no Lua state for this pointer");
            return s;
        }

        // ---- push ----

        public static void Push(IntPtr L, bool b) { LuaDLL.lua_pushboolean(L, b); }
        public static void Push(IntPtr L, int n) { LuaDLL.lua_pushinteger(L, n); }
        public static void Push(IntPtr L, uint n) { LuaDLL.lua_pushinteger(L, n); }
        public static void Push(IntPtr L, long n) { LuaDLL.lua_pushinteger(L, n); }
        /// <summary>
        /// The ulong is cast unchecked to long, so values above long.MaxValue reach Lua as negative
        /// integers; ulong.MaxValue, for example, arrives as -1. tolua# itself pushes a ulong as
        /// its uint64 userdata instead.
        /// </summary>
        public static void Push(IntPtr L, ulong n) { LuaDLL.lua_pushinteger(L, unchecked((long)n)); }
        public static void Push(IntPtr L, float n) { LuaDLL.lua_pushnumber(L, n); }
        public static void Push(IntPtr L, double n) { LuaDLL.lua_pushnumber(L, n); }
        public static void Push(IntPtr L, string s) { LuaDLL.lua_pushstring(L, s); }
        public static void Push(IntPtr L, byte[] b) { PushByteBuffer(L, b); }
        public static void Push(IntPtr L, IntPtr p) { LuaDLL.lua_pushlightuserdata(L, p); }
        public static void Push(IntPtr L, LuaByteBuffer b) { PushByteBuffer(L, b == null ? null : b.buffer); }
        public static void Push(IntPtr L, Enum e) { S(L).PushObject(L, e); }
        public static void Push(IntPtr L, Delegate d) { S(L).PushObject(L, d); }
        public static void Push(IntPtr L, Array a) { S(L).PushObject(L, a); }
        public static void Push(IntPtr L, Type t) { S(L).PushObject(L, t); }
        public static void Push(IntPtr L, UnityEngine.Object o) { S(L).PushObject(L, (object)o == null || o == null ? null : o); }

        public static void Push(IntPtr L, LuaBaseRef r)
        {
            if (ReferenceEquals(r, null) || !r.IsAlive) LuaDLL.lua_pushnil(L);
            else LuaDLL.lua_getref(L, r.GetReference());
        }

        public static void Push(IntPtr L, object o) { PushVariant(L, o); }

        public static void PushObject(IntPtr L, object o)
        {
            if (o is UnityEngine.Object && (UnityEngine.Object)o == null) o = null;
            S(L).PushObject(L, o);
        }

        public static void PushSealed<T>(IntPtr L, T o) { PushObject(L, o); }
        public static void PushValue(IntPtr L, ValueType v) { S(L).PushObject(L, v); }

        public static void SetBack<T>(IntPtr L, int stackPos, T o)
        {
            S(L).SetBack(L, stackPos, o);
        }

        public static void PushByteBuffer(IntPtr L, byte[] buffer)
        {
            if (buffer == null) LuaDLL.lua_pushnil(L);
            else LuaDLL.lua_pushlstring(L, buffer, buffer.Length);
        }

        public static void PushGeneric<T>(IntPtr L, T o)
        {
            Action<IntPtr, T> push = StackTraits<T>.Push;
            if (push != null) push(L, o);
            else PushVariant(L, o);
        }

        public static void PushVariant(IntPtr L, object o)
        {
            switch (o)
            {
                case null: LuaDLL.lua_pushnil(L); return;
                case string s: LuaDLL.lua_pushstring(L, s); return;
                case bool b: LuaDLL.lua_pushboolean(L, b); return;
                case int i: LuaDLL.lua_pushinteger(L, i); return;
                case long l: LuaDLL.lua_pushinteger(L, l); return;
                case uint u: LuaDLL.lua_pushinteger(L, u); return;
                case ulong ul: LuaDLL.lua_pushinteger(L, unchecked((long)ul)); return;
                case short sh: LuaDLL.lua_pushinteger(L, sh); return;
                case ushort us: LuaDLL.lua_pushinteger(L, us); return;
                case byte by: LuaDLL.lua_pushinteger(L, by); return;
                case sbyte sb: LuaDLL.lua_pushinteger(L, sb); return;
                case char c: LuaDLL.lua_pushinteger(L, c); return;
                case float f: LuaDLL.lua_pushnumber(L, f); return;
                case double d: LuaDLL.lua_pushnumber(L, d); return;
                case decimal m: LuaDLL.lua_pushnumber(L, (double)m); return;
                case byte[] bytes: PushByteBuffer(L, bytes); return;
                case LuaByteBuffer lb: PushByteBuffer(L, lb.buffer); return;
                case LuaBaseRef r: Push(L, r); return;
                case IntPtr p: LuaDLL.lua_pushlightuserdata(L, p); return;
            }
            if (PushUnityValue(L, o)) return;
            PushObject(L, o);
        }

        // ---- read ----

        public static object ToObject(IntPtr L, int stackPos)
        {
            return S(L).ToObject(L, stackPos);
        }

        public static object ToVarObject(IntPtr L, int stackPos)
        {
            switch (LuaDLL.lua_type(L, stackPos))
            {
                case LuaTypes.LUA_TBOOLEAN: return LuaDLL.lua_toboolean(L, stackPos);
                case LuaTypes.LUA_TNUMBER: return LuaDLL.lua_tonumber(L, stackPos);
                case LuaTypes.LUA_TSTRING: return LuaDLL.lua_tostring(L, stackPos);
                case LuaTypes.LUA_TUSERDATA: return ToObject(L, stackPos);
                case LuaTypes.LUA_TLIGHTUSERDATA: return LuaDLL.lua_touserdata(L, stackPos);
                case LuaTypes.LUA_TFUNCTION: return ToLuaFunction(L, stackPos);
                case LuaTypes.LUA_TTABLE:
                    object v = ToUnityValue(L, stackPos);
                    return v ?? ToLuaTable(L, stackPos);
                default: return null;
            }
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int stackPos)
        {
            if (LuaDLL.lua_type(L, stackPos) != LuaTypes.LUA_TFUNCTION) return null;
            LuaDLL.lua_pushvalue(L, stackPos);
            return new LuaFunction(LuaDLL.toluaL_ref(L), S(L));
        }

        public static LuaTable ToLuaTable(IntPtr L, int stackPos)
        {
            if (LuaDLL.lua_type(L, stackPos) != LuaTypes.LUA_TTABLE) return null;
            LuaDLL.lua_pushvalue(L, stackPos);
            return new LuaTable(LuaDLL.toluaL_ref(L), S(L));
        }

        static LuaException TypeError(IntPtr L, int pos, string expected)
        {
            object o = ToObject(L, pos);
            string got = o != null ? o.GetType().Name : LuaDLL.luaL_typename(L, pos);
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, got));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int c = LuaDLL.lua_gettop(L);
            if (c != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", c));
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            LuaTypes t = LuaDLL.lua_type(L, stackPos);
            if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE) return null;
            if (t != LuaTypes.LUA_TFUNCTION) throw TypeError(L, stackPos, "function");
            return ToLuaFunction(L, stackPos);
        }

        public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
        {
            LuaTypes t = LuaDLL.lua_type(L, stackPos);
            if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE) return null;
            if (t != LuaTypes.LUA_TTABLE) throw TypeError(L, stackPos, "table");
            return ToLuaTable(L, stackPos);
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            LuaTypes t = LuaDLL.lua_type(L, stackPos);
            if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE) return null;
            if (t == LuaTypes.LUA_TSTRING || t == LuaTypes.LUA_TNUMBER) return LuaDLL.lua_tostring(L, stackPos);
            object o = ToObject(L, stackPos);
            if (o is string) return (string)o;
            throw TypeError(L, stackPos, "string");
        }

        public static string ToString(IntPtr L, int stackPos)
        {
            switch (LuaDLL.lua_type(L, stackPos))
            {
                case LuaTypes.LUA_TSTRING:
                case LuaTypes.LUA_TNUMBER: return LuaDLL.lua_tostring(L, stackPos);
                case LuaTypes.LUA_TUSERDATA:
                    object o = ToObject(L, stackPos);
                    return o == null ? null : o.ToString();
                default: return null;
            }
        }

        public static byte[] ToByteBuffer(IntPtr L, int stackPos)
        {
            switch (LuaDLL.lua_type(L, stackPos))
            {
                case LuaTypes.LUA_TSTRING: return LuaDLL.lua_tobytes(L, stackPos);
                case LuaTypes.LUA_TUSERDATA:
                    object o = ToObject(L, stackPos);
                    return o is LuaByteBuffer ? ((LuaByteBuffer)o).buffer : o as byte[];
                case LuaTypes.LUA_TTABLE: return CheckNumberArray<byte>(L, stackPos);
                default: return null;
            }
        }

        public static byte[] CheckByteBuffer(IntPtr L, int stackPos)
        {
            LuaTypes t = LuaDLL.lua_type(L, stackPos);
            if (t == LuaTypes.LUA_TNIL || t == LuaTypes.LUA_TNONE) return null;
            byte[] b = ToByteBuffer(L, stackPos);
            if (b == null) throw TypeError(L, stackPos, "byte[]");
            return b;
        }

        public static T CheckObject<T>(IntPtr L, int stackPos)
        {
            return (T)CheckObject(L, stackPos, typeof(T));
        }

        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            return CheckVarObject(L, stackPos, type);
        }

        public static T CheckDelegate<T>(IntPtr L, int stackPos) where T : class
        {
            return (T)CheckVarObject(L, stackPos, typeof(T));
        }

        public static T? CheckNullable<T>(IntPtr L, int stackPos) where T : struct
        {
            if (LuaDLL.lua_isnil(L, stackPos)) return null;
            return (T)CheckVarObject(L, stackPos, typeof(T));
        }

        public static Type CheckMonoType(IntPtr L, int stackPos)
        {
            return (Type)CheckVarObject(L, stackPos, typeof(Type));
        }

        public static string[] CheckStringArray(IntPtr L, int stackPos) { return (string[])CheckVarObject(L, stackPos, typeof(string[])); }
        public static T[] CheckNumberArray<T>(IntPtr L, int stackPos) { return (T[])CheckVarObject(L, stackPos, typeof(T[])); }
        public static T[] CheckObjectArray<T>(IntPtr L, int stackPos) { return (T[])CheckVarObject(L, stackPos, typeof(T[])); }
        public static T[] CheckStructArray<T>(IntPtr L, int stackPos) { return (T[])CheckVarObject(L, stackPos, typeof(T[])); }
        public static T[] ToObjectArray<T>(IntPtr L, int stackPos) { return (T[])CheckVarObject(L, stackPos, typeof(T[])); }

        // a params parameter: the count Lua arguments from stackPos on, each as the element type
        public static object[] ToParamsObject(IntPtr L, int stackPos, int count) { return CheckParamsObject<object>(L, stackPos, count); }
        public static T[] CheckParamsObject<T>(IntPtr L, int stackPos, int count)
        {
            T[] list = new T[Math.Max(count, 0)];
            for (int i = 0; i < list.Length; i++) list[i] = (T)CheckVarObject(L, stackPos + i, typeof(T));
            return list;
        }

        // any Lua value to the C# type a wrap expects; throws a "bad argument" LuaException otherwise
        public static object CheckVarObject(IntPtr L, int pos, Type type)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            bool isNil = lt == LuaTypes.LUA_TNIL || lt == LuaTypes.LUA_TNONE;
            Type nullable = Nullable.GetUnderlyingType(type);
            if (nullable != null)
            {
                if (isNil) return null;
                type = nullable;
            }
            if (isNil)
            {
                if (type.IsValueType) throw TypeError(L, pos, type.Name);
                return null;
            }
            if (type == typeof(object)) return ToVarObject(L, pos);
            if (type == typeof(string)) return CheckString(L, pos);
            if (type == typeof(bool)) return LuaDLL.luaL_checkboolean(L, pos);
            if (type.IsPrimitive && type != typeof(IntPtr) && type != typeof(UIntPtr))
            {
                if (type == typeof(long)) return LuaDLL.tolua_checkint64(L, pos);
                if (type == typeof(ulong)) return unchecked((ulong)LuaDLL.tolua_checkint64(L, pos));
                double d = LuaDLL.luaL_checknumber(L, pos);
                if (type == typeof(float) || type == typeof(double)) return Convert.ChangeType(d, type);
                return Convert.ChangeType((long)d, type);
            }
            if (type == typeof(decimal)) return (decimal)LuaDLL.luaL_checknumber(L, pos);
            if (type == typeof(LuaFunction)) return CheckLuaFunction(L, pos);
            if (type == typeof(LuaTable)) return CheckLuaTable(L, pos);
            if (type == typeof(byte[]) && lt == LuaTypes.LUA_TSTRING) return LuaDLL.lua_tobytes(L, pos);
            if (type == typeof(LuaByteBuffer) && lt == LuaTypes.LUA_TSTRING) return new LuaByteBuffer(LuaDLL.lua_tobytes(L, pos));
            if (type.IsEnum && lt == LuaTypes.LUA_TNUMBER) return Enum.ToObject(type, LuaDLL.tolua_checkint64(L, pos));
            if (typeof(Delegate).IsAssignableFrom(type) && lt == LuaTypes.LUA_TFUNCTION) return DelegateTraits.Create(type, ToLuaFunction(L, pos), null);
            if (lt == LuaTypes.LUA_TTABLE)
            {
                object v = ToUnityValue(L, pos);
                if (v != null && type.IsInstanceOfType(v)) return v;
                if (type.IsArray) return TableToArray(L, pos, type.GetElementType());
                if (type == typeof(Type)) throw TypeError(L, pos, type.Name);
            }
            if (type == typeof(Type) && lt == LuaTypes.LUA_TSTRING)
            {
                Type t = FindType(LuaDLL.lua_tostring(L, pos));
                if (t != null) return t;
            }
            object o = ToObject(L, pos);
            if (o != null && type.IsInstanceOfType(o)) return o;
            throw TypeError(L, pos, type.Name);
        }

        static Array TableToArray(IntPtr L, int pos, Type elem)
        {
            pos = LuaDLL.lua_absindex(L, pos);
            int n = (int)LuaDLL.lua_rawlen(L, pos);
            Array a = Array.CreateInstance(elem, n);
            for (int i = 0; i < n; i++)
            {
                LuaDLL.lua_rawgeti(L, pos, i + 1);
                try { a.SetValue(CheckVarObject(L, LuaDLL.lua_gettop(L), elem), i); }
                finally { LuaDLL.lua_pop(L, 1); }
            }
            return a;
        }

        static Type FindType(string name)
        {
            Type t = Type.GetType(name);
            if (t != null) return t;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = asm.GetType(name);
                if (t != null) return t;
            }
            return null;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            if (o == null) LuaDLL.lua_pushstring(L, "null");
            else LuaDLL.lua_pushstring(L, o.ToString());
            return 1;
        }
    }
}
