// Stand-in for tolua#'s LuaDLL: the Lua 5.4 C API of KeraLua's native lua54, with tolua's 5.1-style helpers in C#.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public static class LuaIndexes
    {
        public const int LUA_REGISTRYINDEX = -1001000;
    }

    // Never raises into a C# frame: the checks throw LuaException, and luaL_throw/toluaL_exception push
    // the error marker and message, which the Lua wrapper around every C# function raises.
    public static unsafe partial class LuaDLL
    {
        const string DLL = "lua54";
        public const int LUA_MULTRET = -1;
        public const int LUA_RIDX_MAINTHREAD = 1;
        public const int LUA_RIDX_GLOBALS = 2;
        public static readonly IntPtr ErrorMarker = (IntPtr)0x70E7A;

        public static int lua_upvalueindex(int i) { return LuaIndexes.LUA_REGISTRYINDEX - i; }

        [DllImport(DLL)] public static extern IntPtr luaL_newstate();
        [DllImport(DLL)] public static extern void luaL_openlibs(IntPtr L);
        [DllImport(DLL)] public static extern void lua_close(IntPtr L);
        [DllImport(DLL)] public static extern int lua_gettop(IntPtr L);
        [DllImport(DLL)] public static extern void lua_settop(IntPtr L, int idx);
        [DllImport(DLL)] public static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(DLL)] public static extern void lua_rotate(IntPtr L, int idx, int n);
        [DllImport(DLL)] public static extern int lua_absindex(IntPtr L, int idx);
        [DllImport(DLL)] public static extern int lua_checkstack(IntPtr L, int n);
        [DllImport(DLL, EntryPoint = "lua_type")] static extern int n_type(IntPtr L, int idx);
        [DllImport(DLL)] public static extern double lua_tonumberx(IntPtr L, int idx, int* isnum);
        [DllImport(DLL)] public static extern long lua_tointegerx(IntPtr L, int idx, int* isnum);
        [DllImport(DLL, EntryPoint = "lua_toboolean")] static extern int n_toboolean(IntPtr L, int idx);
        [DllImport(DLL)] public static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(DLL)] public static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(DLL)] public static extern IntPtr lua_tothread(IntPtr L, int idx);
        [DllImport(DLL)] public static extern IntPtr lua_topointer(IntPtr L, int idx);
        [DllImport(DLL)] public static extern UIntPtr lua_rawlen(IntPtr L, int idx);
        [DllImport(DLL, EntryPoint = "lua_isnumber")] static extern int n_isnumber(IntPtr L, int idx);
        [DllImport(DLL, EntryPoint = "lua_isstring")] static extern int n_isstring(IntPtr L, int idx);
        [DllImport(DLL)] public static extern int lua_isinteger(IntPtr L, int idx);
        [DllImport(DLL)] public static extern int lua_isuserdata(IntPtr L, int idx);
        [DllImport(DLL)] public static extern int lua_rawequal(IntPtr L, int a, int b);
        [DllImport(DLL)] public static extern void lua_pushnil(IntPtr L);
        [DllImport(DLL, EntryPoint = "lua_pushnumber")] static extern void n_pushnumber(IntPtr L, double n);
        [DllImport(DLL, EntryPoint = "lua_pushinteger")] static extern void n_pushinteger(IntPtr L, long n);
        [DllImport(DLL, EntryPoint = "lua_pushlstring")] static extern IntPtr n_pushlstring(IntPtr L, byte* s, UIntPtr len);
        [DllImport(DLL, EntryPoint = "lua_pushboolean")] static extern void n_pushboolean(IntPtr L, int b);
        [DllImport(DLL)] public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(DLL)] public static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
        [DllImport(DLL)] public static extern int lua_pushthread(IntPtr L);
        [DllImport(DLL)] public static extern int lua_getglobal(IntPtr L, string name);
        [DllImport(DLL)] public static extern void lua_setglobal(IntPtr L, string name);
        [DllImport(DLL)] public static extern int lua_rawget(IntPtr L, int idx);
        [DllImport(DLL, EntryPoint = "lua_rawset")] static extern void n_rawset(IntPtr L, int idx);
        [DllImport(DLL)] public static extern int lua_rawgeti(IntPtr L, int idx, long n);
        [DllImport(DLL, EntryPoint = "lua_rawseti")] static extern void n_rawseti(IntPtr L, int idx, long n);
        [DllImport(DLL, EntryPoint = "lua_createtable")] static extern void n_createtable(IntPtr L, int narr, int nrec);
        [DllImport(DLL)] public static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuv);
        [DllImport(DLL)] public static extern int lua_getmetatable(IntPtr L, int idx);
        [DllImport(DLL)] public static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(DLL)] public static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(DLL)] public static extern int luaL_loadbufferx(IntPtr L, byte* buff, UIntPtr sz, string name, string mode);
        [DllImport(DLL)] public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(DLL)] public static extern void luaL_unref(IntPtr L, int t, int r);
        [DllImport(DLL)] public static extern int lua_gc(IntPtr L, int what, int data, int data2);
        [DllImport(DLL, EntryPoint = "lua_next")] static extern int n_next(IntPtr L, int idx);
        [DllImport(DLL)] public static extern IntPtr lua_newthread(IntPtr L);
        [DllImport(DLL)] public static extern int lua_status(IntPtr L);

        public static int lua_pcall(IntPtr L, int nargs, int nresults, int errfunc)
        {
            return lua_pcallk(L, nargs, nresults, errfunc, IntPtr.Zero, IntPtr.Zero);
        }

        public static LuaTypes lua_type(IntPtr L, int idx) { return (LuaTypes)n_type(L, idx); }
        public static bool lua_isnil(IntPtr L, int idx) { return n_type(L, idx) == 0; }
        public static bool lua_toboolean(IntPtr L, int idx) { return n_toboolean(L, idx) != 0; }
        public static int lua_isnumber(IntPtr L, int idx) { return n_isnumber(L, idx); }
        public static int lua_isstring(IntPtr L, int idx) { return n_isstring(L, idx); }
        public static void lua_pop(IntPtr L, int n) { lua_settop(L, -n - 1); }
        public static void lua_remove(IntPtr L, int idx) { lua_rotate(L, idx, -1); lua_pop(L, 1); }
        public static void lua_insert(IntPtr L, int idx) { lua_rotate(L, idx, 1); }
        public static void lua_createtable(IntPtr L, int narr, int nrec) { n_createtable(L, narr, nrec); }
        public static void lua_newtable(IntPtr L) { n_createtable(L, 0, 0); }
        public static void lua_rawseti(IntPtr L, int idx, long n) { n_rawseti(L, idx, n); }
        public static int lua_getgccount(IntPtr L) { return lua_gc(L, (int)LuaGCOptions.LUA_GCCOUNT, 0, 0); }
        public static int abs_index(IntPtr L, int i) { return lua_absindex(L, i); }
        public static int toluaL_ref(IntPtr L) { return luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX); }
        public static void toluaL_unref(IntPtr L, int reference) { luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, reference); }
        public static void lua_getref(IntPtr L, int reference) { lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, reference); }

        public static bool lua_next(IntPtr L, int idx)
        {
            // lua_next raises only on a bad key; keys come from a previous lua_next here
            return n_next(L, idx) != 0;
        }

        internal static void lua_rawsetS(IntPtr L, int idx, string key)
        {
            idx = lua_absindex(L, idx);
            lua_pushstring(L, key);
            lua_insert(L, -2);
            n_rawset(L, idx);
        }

        public static void lua_rawset(IntPtr L, int idx)
        {
            idx = lua_absindex(L, idx);
            int kt = n_type(L, -2);
            // Lua's own lua_rawset raises a Lua error for a nil or NaN key. Here the key and value
            // are popped before the LuaException leaves, so the stack is back to where it was
            // before they were pushed.
            if (kt == 0 || (kt == 3 && double.IsNaN(lua_tonumber(L, -2))))
            {
                lua_pop(L, 2);
                throw new LuaException("table index is " + (kt == 0 ? "nil" : "NaN"));
            }
            n_rawset(L, idx);
        }

        // 5.1's lua_settable; a table with a metatable goes through a protected Lua helper
        public static void lua_settable(IntPtr L, int idx)
        {
            idx = lua_absindex(L, idx);
            if (n_type(L, idx) == 5 && lua_getmetatable(L, idx) == 0)
            {
                lua_rawset(L, idx);
                return;
            }
            if (n_type(L, idx) == 5) lua_pop(L, 1);
            LuaState.Get(L).ProtectedSet(L, idx);
        }

        // 5.1 number behaviour: an integral double is pushed as an integer, so tostring(3.0) is "3"
        public static void lua_pushnumber(IntPtr L, double n)
        {
            if (n >= -9.2233720368547758E18 && n < 9.2233720368547758E18 && n == Math.Floor(n))
                n_pushinteger(L, (long)n);
            else
                n_pushnumber(L, n);
        }

        public static void lua_pushinteger(IntPtr L, long n) { n_pushinteger(L, n); }
        public static void lua_pushboolean(IntPtr L, bool b) { n_pushboolean(L, b ? 1 : 0); }

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null)
            {
                lua_pushnil(L);
                return;
            }
            byte[] b = Encoding.UTF8.GetBytes(s);
            fixed (byte* p = b) n_pushlstring(L, p, (UIntPtr)b.Length);
        }

        public static void lua_pushlstring(IntPtr L, byte[] str, int size)
        {
            // A null buffer pushes nil here, whereas Lua's lua_pushlstring given a null pointer
            // with length 0 pushes an empty string.
            if (str == null)
            {
                lua_pushnil(L);
                return;
            }
            fixed (byte* p = str) n_pushlstring(L, p, (UIntPtr)size);
        }

        public static void tolua_pushlstring(IntPtr L, byte[] str, int size) { lua_pushlstring(L, str, size); }

        public static double lua_tonumber(IntPtr L, int idx) { return lua_tonumberx(L, idx, null); }

        // 5.1 truncation: a float is cut toward zero instead of giving 0
        public static int lua_tointeger(IntPtr L, int idx) { return (int)tolua_toint64(L, idx); }

        public static long tolua_toint64(IntPtr L, int idx)
        {
            if (lua_isinteger(L, idx) != 0) return lua_tointegerx(L, idx, null);
            double d = lua_tonumberx(L, idx, null);
            return double.IsNaN(d) ? 0 : (long)d;
        }

        public static string lua_tostring(IntPtr L, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            return p == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(p, (int)len);
        }

        public static IntPtr tolua_tolstring(IntPtr L, int idx, out int len)
        {
            UIntPtr l;
            IntPtr p = lua_tolstring(L, idx, out l);
            len = (int)l;
            return p;
        }

        public static byte[] lua_tobytes(IntPtr L, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            if (p == IntPtr.Zero) return null;
            byte[] b = new byte[(int)len];
            Marshal.Copy(p, b, 0, b.Length);
            return b;
        }

        public static string luaL_typename(IntPtr L, int idx)
        {
            switch (n_type(L, idx))
            {
                case -1: return "no value";
                case 0: return "nil";
                case 1: return "boolean";
                case 2: return "userdata";
                case 3: return "number";
                case 4: return "string";
                case 5: return "table";
                case 6: return "function";
                case 7: return "userdata";
                default: return "thread";
            }
        }

        static LuaException ArgError(IntPtr L, int narg, string expected)
        {
            // The message carries no function name, unlike Lua's luaL_argerror, which writes "bad
            // argument #n to 'name' (...)".
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", narg, expected, luaL_typename(L, narg)));
        }

        public static double luaL_checknumber(IntPtr L, int narg)
        {
            int isnum;
            double d = lua_tonumberx(L, narg, &isnum);
            if (isnum == 0) throw ArgError(L, narg, "number");
            return d;
        }

        public static int luaL_checkinteger(IntPtr L, int narg)
        {
            return (int)tolua_checkint64(L, narg);
        }

        public static long tolua_checkint64(IntPtr L, int narg)
        {
            if (lua_isinteger(L, narg) != 0) return lua_tointegerx(L, narg, null);
            return (long)luaL_checknumber(L, narg);
        }

        public static bool luaL_checkboolean(IntPtr L, int narg)
        {
            if (n_type(L, narg) != 1) throw ArgError(L, narg, "boolean");
            return n_toboolean(L, narg) != 0;
        }

        public static string luaL_checklstring(IntPtr L, int narg, out int len)
        {
            if (n_isstring(L, narg) == 0) throw ArgError(L, narg, "string");
            UIntPtr l;
            IntPtr p = lua_tolstring(L, narg, out l);
            len = (int)l;
            return Marshal.PtrToStringUTF8(p, len);
        }

        public static string luaL_checkstring(IntPtr L, int narg)
        {
            int len;
            return luaL_checklstring(L, narg, out len);
        }

        // The error travels as (marker, message); the Lua wrapper raises it with the script position.
        public static int luaL_throw(IntPtr L, string message)
        {
            // Unlike tolua#'s luaL_throw, which raises the Lua error at once, nothing is raised
            // here. The C# caller has to return this count straight away so that the wrapper finds
            // the marker and message on top.
            lua_pushlightuserdata(L, ErrorMarker);
            lua_pushstring(L, message);
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            string text;
            if (o == null && msg != null)
                text = msg;
            else
            {
                Exception inner = e;
                while (inner is System.Reflection.TargetInvocationException && inner.InnerException != null) inner = inner.InnerException;
                text = inner is LuaException ? inner.Message : inner.GetType().Name + ": " + inner.Message;
            }
            return luaL_throw(L, text);
        }

        public static void tolua_pushvec3(IntPtr L, float x, float y, float z)
        {
            LuaState.Get(L).PushValueTable(L, ValueClass.Vector3, x, y, z, 0, 3);
        }
    }
}
