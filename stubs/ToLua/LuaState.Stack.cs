// Stand-in for tolua#'s LuaState stack wrappers (Lua* members) used by the project's protocol and table code.
using System;

namespace LuaInterface
{
    public partial class LuaState
    {
        /// <summary>
        /// This stub passes the path to LuaFileUtils unchanged. tolua#'s LuaState throws a
        /// LuaException for a path that is not rooted. It also turns the path into a package
        /// pattern ending in "/?.lua" before adding it.
        /// </summary>
        public void AddSearchPath(string fullPath) { LuaFileUtils.Instance.AddSearchPath(fullPath); }

        // the C API gives no room check on push; protocol decoding pushes many values from plain C# frames
        IntPtr Room()
        {
            IntPtr l = Cur;
            LuaDLL.lua_checkstack(l, 8);
            return l;
        }

        public int LuaGetTop() { return LuaDLL.lua_gettop(Cur); }
        public void LuaSetTop(int newTop) { LuaDLL.lua_settop(Cur, newTop); }
        public void LuaPop(int n) { LuaDLL.lua_pop(Cur, n); }
        public void LuaPushNil() { IntPtr l = Room(); LuaDLL.lua_pushnil(l); }
        public void LuaPushBoolean(bool b) { IntPtr l = Room(); LuaDLL.lua_pushboolean(l, b); }
        public void LuaPushInteger(long n) { IntPtr l = Room(); LuaDLL.lua_pushinteger(l, n); }
        public void LuaPushNumber(double n) { IntPtr l = Room(); LuaDLL.lua_pushnumber(l, n); }
        public void LuaPushString(string s) { IntPtr l = Room(); LuaDLL.lua_pushstring(l, s); }
        public LuaTypes LuaType(int idx) { return LuaDLL.lua_type(Cur, idx); }
        public double LuaToNumber(int idx) { return LuaDLL.lua_tonumber(Cur, idx); }
        public string LuaToString(int idx) { return LuaDLL.lua_tostring(Cur, idx); }
        public void LuaGetRef(int reference) { LuaDLL.lua_getref(Cur, reference); }
        public void LuaRawGetI(int tableIndex, int n) { LuaDLL.lua_rawgeti(Cur, tableIndex, n); }
        public void LuaRawSetI(int tableIndex, int n) { LuaDLL.lua_rawseti(Cur, tableIndex, n); }
        public bool LuaNext(int idx) { return LuaDLL.lua_next(Cur, idx); }
        public int LuaGC(LuaGCOptions what, int data = 0) { return LuaDLL.lua_gc(Cur, (int)what, data, 0); }
        public void LuaSetTable(int idx) { LuaDLL.lua_settable(Cur, idx); }

        public void LuaGetTable(int idx)
        {
            IntPtr l = Cur;
            idx = LuaDLL.lua_absindex(l, idx);
            if (LuaDLL.lua_type(l, idx) == LuaTypes.LUA_TTABLE && LuaDLL.lua_getmetatable(l, idx) == 0)
            {
                LuaDLL.lua_rawget(l, idx);
                return;
            }
            if (LuaDLL.lua_type(l, idx) == LuaTypes.LUA_TTABLE) LuaDLL.lua_pop(l, 1);
            ProtectedGet(l, idx);
        }

        public void LuaGetField(int idx, string key)
        {
            IntPtr l = Cur;
            idx = LuaDLL.lua_absindex(l, idx);
            LuaDLL.lua_pushstring(l, key);
            LuaGetTable(idx);
        }

        public void LuaSetField(int idx, string key)
        {
            IntPtr l = Cur;
            idx = LuaDLL.lua_absindex(l, idx);
            LuaDLL.lua_pushstring(l, key);
            LuaDLL.lua_insert(l, -2);
            LuaDLL.lua_settable(l, idx);
        }

        public void Push(object o) { ToLua.Push(Cur, o); }
        public void Push<T>(T o) { ToLua.PushGeneric(Cur, o); }
        public void PushByteBuffer(byte[] buffer) { ToLua.PushByteBuffer(Cur, buffer); }
        public object ToVariant(int idx) { return ToLua.ToVarObject(Cur, idx); }
    }
}
