/*
 * Declares the constants and delegate shapes used to work with a Lua runtime through raw state
 * pointers. It covers value type tags, garbage collector options, thread status codes, debug hook
 * masks and events, and event kinds, plus an interface for finding and reading script files. The
 * Lua values mirror the Lua C API constants of the same names, so they must keep their numbers.
 */
using System;

namespace LuaInterface
{
    public interface ILuaFileProc
    {
        string FindFile(string fileName);

        byte[] ReadFile(string fileName);

        string FindFileError(string fileName);
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }


    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7
    }

    public enum LuaThreadStatus
    {
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 5
    }

    /// <summary>
    /// These are bit flags, so a hook on calls and lines is LUA_MASKCALL | LUA_MASKLINE = 1 | 4 =
    /// 5.
    /// </summary>
    public enum LuaMask
    {
        LUA_MASKCALL = (1 << 0),
        LUA_MASKRET = (1 << 1),
        LUA_MASKLINE = (1 << 2),
        LUA_MASKCOUNT = (1 << 3)
    }

    /// <summary>
    /// These are event codes reported to a hook, not bits: LUA_HOOKLINE is 2 while LUA_MASKLINE is
    /// 4.
    /// </summary>
    public enum LuaHookFlag
    {
        LUA_HOOKCALL = 0,
        LUA_HOOKRET = 1,
        LUA_HOOKLINE = 2,
        LUA_HOOKCOUNT = 3,
        LUA_HOOKTAILRET = 4,
    }

    public enum EventOp
    {
        None,
        Add,
        Sub,
    }

    /// <summary>
    /// As in the Lua C API, the function gets the raw state pointer and returns the count of values
    /// it pushed.
    /// </summary>
    public delegate int LuaCSFunction(IntPtr luaState);
    public delegate void LuaHookFunc(IntPtr L, ref Lua_Debug ar);

    /// <summary>
    /// The flags combine, so INDEX_ERROR | USE_INT64 = 1 | 2 = 3.
    /// </summary>
    public static class ToLuaFlags
    {
        public const int INDEX_ERROR = 0x01;
        public const int USE_INT64 = 0x02;
    }
}
