/*
 * Exposes the static members of calrivio.HttpDownloadThread to Lua scripts through ToLua. Register
 * builds one Lua class table holding the download, unzip and control functions, a constructor
 * named New, a string conversion, and property accessors; of these properties only Exit can be
 * written. Each callback reads its arguments by 1-based index from the Lua stack, checks their
 * count and types, and calls the matching static C# member. It then pushes any result and returns
 * how many values it pushed. Any exception is turned into a Lua error instead of escaping into
 * native code.
 */
using System;
using LuaInterface;

/// <summary>
/// This is the Lua binding for calrivio.HttpDownloadThread. Each entry point checks the argument
/// count and types, forwards the call to the static C# member, and returns how many values it
/// pushed.
/// </summary>
public class calrivio_HttpDownloadThreadWrap
{
    public calrivio_HttpDownloadThreadWrap()
    {
        return;
    }

    public static void Register(LuaState L)
    {
        // Every RegFunction and RegVar between BeginClass and EndClass goes into this class table,
        // so new entries must stay inside that pair. Lua scripts reach the table by the name given
        // here.
        L.BeginClass(typeof (calrivio.HttpDownloadThread), typeof (object), "HttpDownloadThread");
        L.RegFunction("Pause", Pause);
        L.RegFunction("Resume", Resume);
        L.RegFunction("Start", Start);
        L.RegFunction("Finish", Finish);
        L.RegFunction("DownloadFile", DownloadFile);
        L.RegFunction("DownloadFileRetry", DownloadFileRetry);
        L.RegFunction("DownloadLargeFile", DownloadLargeFile);
        L.RegFunction("DownloadLargeFileRetry", DownloadLargeFileRetry);
        L.RegFunction("UnzipFile", UnzipFile);
        L.RegFunction("EndUnzipFile", EndUnzipFile);
        // Lua code calls HttpDownloadThread.New() to build an instance. The wrapped members are
        // all static, so the instance is not needed to call them.
        L.RegFunction("New", _Createrkt_HttpDownloadThread);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // A null setter means no setter is registered, so this value is read-only from Lua.
        L.RegVar("TotalDownloadedSize", get_TotalDownloadedSize, null);
        L.RegVar("DownloadSpeed", get_DownloadSpeed, null);
        // Exit is the only property registered with a setter, so it is the only one Lua can
        // assign.
        L.RegVar("Exit", get_Exit, set_Exit);
        L.RegVar("IsRunning", get_IsRunning, null);
        L.RegVar("IsStarted", get_IsStarted, null);
        // Lua scripts must use this exact name, spelling included, to read the property.
        L.RegVar("IsFinsihed", get_IsFinsihed, null);
        L.EndClass();
        return;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int _Createrkt_HttpDownloadThread(IntPtr luaEnv)
    {
        int num2;
        try
        {
            // lua_gettop gives the number of arguments passed. New accepts none, so
            // HttpDownloadThread.New(5) gives a top of 1 and takes the error branch.
            var num = LuaDLL.lua_gettop(luaEnv);
            if (num != 0)
            {
                // Raises a Lua error with this message instead of creating an object.
                num2 = LuaDLL.luaL_throw(luaEnv, "invalid arguments to ctor method: calrivio.HttpDownloadThread.New");
            }
            else
            {
                var obj = new calrivio.HttpDownloadThread();
                // Pushes the new object onto the Lua stack; the return value of 1 tells Lua that
                // one result was left there.
                ToLua.PushObject(luaEnv, obj);
                num2 = 1;
            }
        }
        catch (Exception exception)
        {
            // Converts the C# exception into a Lua error so it never unwinds through the native
            // Lua call.
            num2 = LuaDLL.toluaL_exception(luaEnv, exception);
        }

        return num2;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int Pause(IntPtr luaEnv)
    {
        try
        {
            // The wrapped method is static, so no self argument is expected. Calling
            // thread:Pause() with colon syntax passes the object as argument 1, the count becomes
            // 1 instead of 0, and the call raises an error.
            ToLua.CheckArgsCount(luaEnv, 0);
            calrivio.HttpDownloadThread.Pause();
            return 0;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int Resume(IntPtr luaEnv)
    {
        try
        {
            ToLua.CheckArgsCount(luaEnv, 0);
            calrivio.HttpDownloadThread.Resume();
            return 0;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int Start(IntPtr luaEnv)
    {
        try
        {
            ToLua.CheckArgsCount(luaEnv, 0);
            calrivio.HttpDownloadThread.Start();
            return 0;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int Finish(IntPtr luaEnv)
    {
        try
        {
            ToLua.CheckArgsCount(luaEnv, 2);
            // Argument 1 must be a boolean and argument 2 a Lua function; either check raises a
            // Lua error on a wrong type.
            var arg0 = LuaDLL.luaL_checkboolean(luaEnv, 1);
            var arg1 = ToLua.CheckLuaFunction(luaEnv, 2);
            calrivio.HttpDownloadThread.Finish(arg0, arg1);
            return 0;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int DownloadFile(IntPtr luaEnv)
    {
        try
        {
            ToLua.CheckArgsCount(luaEnv, 3);
            var arg0 = ToLua.CheckString(luaEnv, 1);
            var arg1 = ToLua.CheckString(luaEnv, 2);
            var arg2 = ToLua.CheckLuaFunction(luaEnv, 3);
            // The C# method's boolean result is pushed back, so Lua receives true or false from
            // the call.
            var arg3 = calrivio.HttpDownloadThread.DownloadFile(arg0, arg1, arg2);
            LuaDLL.lua_pushboolean(luaEnv, arg3);
            return 1;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int DownloadFileRetry(IntPtr luaEnv)
    {
        try
        {
            ToLua.CheckArgsCount(luaEnv, 3);
            var arg0 = ToLua.CheckString(luaEnv, 1);
            var arg1 = ToLua.CheckString(luaEnv, 2);
            var arg2 = ToLua.CheckLuaFunction(luaEnv, 3);
            // Takes the same arguments and returns the same kind of result as DownloadFile; only
            // the C# member being called differs.
            var arg3 = calrivio.HttpDownloadThread.DownloadFileRetry(arg0, arg1, arg2);
            LuaDLL.lua_pushboolean(luaEnv, arg3);
            return 1;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int DownloadLargeFile(IntPtr luaEnv)
    {
        try
        {
            ToLua.CheckArgsCount(luaEnv, 5);
            var arg0 = ToLua.CheckString(luaEnv, 1);
            var arg1 = ToLua.CheckString(luaEnv, 2);
            // The third argument is read as a 64-bit integer, so values above the 32-bit range are
            // accepted.
            var arg2 = LuaDLL.tolua_checkint64(luaEnv, 3);
            var arg3 = ToLua.CheckString(luaEnv, 4);
            var arg4 = ToLua.CheckLuaFunction(luaEnv, 5);
            // Five arguments map in order to string, string, 64-bit integer, string and callback;
            // a wrong count or type at any position raises a Lua error before the download method
            // runs.
            var arg5 = calrivio.HttpDownloadThread.DownloadLargeFile(arg0, arg1, arg2, arg3, arg4);
            LuaDLL.lua_pushboolean(luaEnv, arg5);
            return 1;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int DownloadLargeFileRetry(IntPtr luaEnv)
    {
        try
        {
            ToLua.CheckArgsCount(luaEnv, 5);
            var arg0 = ToLua.CheckString(luaEnv, 1);
            var arg1 = ToLua.CheckString(luaEnv, 2);
            var arg2 = LuaDLL.tolua_checkint64(luaEnv, 3);
            var arg3 = ToLua.CheckString(luaEnv, 4);
            var arg4 = ToLua.CheckLuaFunction(luaEnv, 5);
            // Mirrors DownloadLargeFile's argument order and checks exactly and forwards to the
            // Retry variant.
            var arg5 = calrivio.HttpDownloadThread.DownloadLargeFileRetry(arg0, arg1, arg2, arg3, arg4);
            LuaDLL.lua_pushboolean(luaEnv, arg5);
            return 1;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int UnzipFile(IntPtr luaEnv)
    {
        try
        {
            // Four arguments are required: three strings followed by a Lua function.
            ToLua.CheckArgsCount(luaEnv, 4);
            var arg0 = ToLua.CheckString(luaEnv, 1);
            var arg1 = ToLua.CheckString(luaEnv, 2);
            var arg2 = ToLua.CheckString(luaEnv, 3);
            var arg3 = ToLua.CheckLuaFunction(luaEnv, 4);
            var arg4 = calrivio.HttpDownloadThread.UnzipFile(arg0, arg1, arg2, arg3);
            LuaDLL.lua_pushboolean(luaEnv, arg4);
            return 1;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int EndUnzipFile(IntPtr luaEnv)
    {
        try
        {
            ToLua.CheckArgsCount(luaEnv, 1);
            // A single string is the only argument; nothing is pushed back, so the Lua call
            // returns no values.
            var arg0 = ToLua.CheckString(luaEnv, 1);
            calrivio.HttpDownloadThread.EndUnzipFile(arg0);
            return 0;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_TotalDownloadedSize(IntPtr luaEnv)
    {
        try
        {
            // The total is pushed as a Lua integer.
            LuaDLL.lua_pushinteger(luaEnv, calrivio.HttpDownloadThread.TotalDownloadedSize);
            return 1;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_DownloadSpeed(IntPtr luaEnv)
    {
        try
        {
            // The speed is pushed with lua_pushnumber, so Lua sees a floating-point number rather
            // than an integer.
            LuaDLL.lua_pushnumber(luaEnv, calrivio.HttpDownloadThread.DownloadSpeed);
            return 1;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_Exit(IntPtr luaEnv)
    {
        try
        {
            // Getters take no checked arguments and always push exactly one value.
            LuaDLL.lua_pushboolean(luaEnv, calrivio.HttpDownloadThread.Exit);
            return 1;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_IsRunning(IntPtr luaEnv)
    {
        try
        {
            LuaDLL.lua_pushboolean(luaEnv, calrivio.HttpDownloadThread.IsRunning);
            return 1;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_IsStarted(IntPtr luaEnv)
    {
        try
        {
            // Pushes the current value of IsStarted each time Lua reads the property; the result
            // is not cached.
            LuaDLL.lua_pushboolean(luaEnv, calrivio.HttpDownloadThread.IsStarted);
            return 1;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_IsFinsihed(IntPtr luaEnv)
    {
        try
        {
            // Reads the C# member IsFinsihed under the same spelling as the Lua name.
            LuaDLL.lua_pushboolean(luaEnv, calrivio.HttpDownloadThread.IsFinsihed);
            return 1;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_Exit(IntPtr luaEnv)
    {
        try
        {
            // The new value is read from stack index 2 because index 1 holds the target of the
            // assignment. A non-boolean value raises a Lua error, and Exit is left unchanged.
            var obj = LuaDLL.luaL_checkboolean(luaEnv, 2);
            calrivio.HttpDownloadThread.Exit = obj;
            return 0;
        }
        catch (Exception exception)
        {
            return LuaDLL.toluaL_exception(luaEnv, exception);
        }
    }
}
