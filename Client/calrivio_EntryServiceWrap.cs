/*
 * Exposes calrivio.EntryService to Lua through ToLua. Register builds a Lua class table that maps
 * each name to a static callback. Each callback reads its arguments from the Lua stack, calls the
 * matching EntryService member and pushes any result back. Instance methods check both the
 * argument count and the type of the receiver in slot 1. Instance fields are read from slot 1
 * without a type check, while the static members OnInitalizeFinish, IsInitialized, sEntryListPath
 * and Me need no receiver. Every callback catches C# exceptions and turns them into Lua errors
 * with toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds calrivio.EntryService to Lua. Every C function here returns the number of values it left on
/// the Lua stack, so 0 means the call gives Lua nothing back.
/// </summary>
public class calrivio_EntryServiceWrap {
    /// <summary>
    /// Must run on the LuaState before any script indexes EntryService. Every RegFunction and
    /// RegVar call has to sit between BeginClass and EndClass, because they fill in the class table
    /// that BeginClass opens.
    /// </summary>
    public static void Register(LuaState L)
    {
        // Registers the type under the Lua name "EntryService" with System.Object as its base
        // type.
        L.BeginClass(typeof(calrivio.EntryService), typeof(System.Object), "EntryService");
        L.RegFunction("Initialize", new LuaInterface.LuaCSFunction(Initialize));
        L.RegFunction("downloadEntryConfig", new LuaInterface.LuaCSFunction(downloadEntryConfig));
        L.RegFunction("clearEntryConfig", new LuaInterface.LuaCSFunction(clearEntryConfig));
        L.RegFunction("AddFinishedCallback", new LuaInterface.LuaCSFunction(AddFinishedCallback));
        L.RegFunction("RemoveFinishedCallback", new LuaInterface.LuaCSFunction(RemoveFinishedCallback));
        L.RegFunction("GetEntry", new LuaInterface.LuaCSFunction(GetEntry));
        // Lua builds instances through "New", which maps to the constructor wrapper below and not
        // to a member of EntryService.
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_Createrkt_EntryService));
        // Uses ToLua's generic op_ToString as the __tostring metamethod, so tostring(obj) in Lua
        // produces the C# object's string form.
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        // A null setter gives Lua no write path for this name. Only IsInitialized and
        // sEntryListPath get setters; every other field stays read-only from Lua.
        L.RegVar("OnInitalizeFinish", new LuaInterface.LuaCSFunction(get_OnInitalizeFinish), null);
        L.RegVar("IsInitialized", new LuaInterface.LuaCSFunction(get_IsInitialized), new LuaInterface.LuaCSFunction(set_IsInitialized));
        L.RegVar("sEntryListPath", new LuaInterface.LuaCSFunction(get_sEntryListPath), new LuaInterface.LuaCSFunction(set_sEntryListPath));
        L.RegVar("Me", new LuaInterface.LuaCSFunction(get_Me), null);
        L.RegVar("serviceEntry", new LuaInterface.LuaCSFunction(get_serviceEntry), null);
        L.RegVar("serviceEntryBak", new LuaInterface.LuaCSFunction(get_serviceEntryBak), null);
        L.RegVar("serverlist", new LuaInterface.LuaCSFunction(get_serverlist), null);
        L.RegVar("serverlist_bak", new LuaInterface.LuaCSFunction(get_serverlist_bak), null);
        L.RegVar("announcement", new LuaInterface.LuaCSFunction(get_announcement), null);
        L.RegVar("announcement_bak", new LuaInterface.LuaCSFunction(get_announcement_bak), null);
        L.RegVar("game_entry", new LuaInterface.LuaCSFunction(get_game_entry), null);
        L.RegVar("game_entry_bak", new LuaInterface.LuaCSFunction(get_game_entry_bak), null);
        L.RegVar("update_entry", new LuaInterface.LuaCSFunction(get_update_entry), null);
        L.RegVar("update_entry_bak", new LuaInterface.LuaCSFunction(get_update_entry_bak), null);
        L.RegVar("logservice", new LuaInterface.LuaCSFunction(get_logservice), null);
        L.RegVar("home", new LuaInterface.LuaCSFunction(get_home), null);
        L.RegVar("debug_mode", new LuaInterface.LuaCSFunction(get_debug_mode), null);
        L.EndClass();
    }

    /// <summary>
    /// Marks the static method as a callback that native Lua can invoke. Under ahead-of-time
    /// compilation the marshaller needs this attribute on such methods.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _Createrkt_EntryService(IntPtr L)
    {
        try
        {
            // lua_gettop counts the arguments passed. EntryService.New() gives 0 and builds an
            // object. EntryService:New() passes the class table as an argument, so the count is 1
            // and the call is rejected.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                calrivio.EntryService obj = new calrivio.EntryService();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // Any argument count other than zero raises a Lua error with this message instead
                // of creating an object.
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.EntryService.New");
            }            
        }
        catch(Exception e)
        {
            // Exceptions thrown while constructing the object are converted into Lua errors here.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Initialize(IntPtr L)
    {
        try
        {
            // Exactly one argument is allowed: the receiver. In Lua this means obj:Initialize(),
            // which passes obj in slot 1; obj.Initialize() passes nothing and fails the count
            // check.
            ToLua.CheckArgsCount(L, 1);
            // CheckObject raises a Lua error unless slot 1 holds an EntryService.
            calrivio.EntryService obj = (calrivio.EntryService)ToLua.CheckObject<calrivio.EntryService>(L, 1);
            obj.Initialize();
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int downloadEntryConfig(IntPtr L)
    {
        try
        {
            // A colon call such as obj:downloadEntryConfig(path) supplies two arguments: the
            // receiver in slot 1 and the string in slot 2.
            ToLua.CheckArgsCount(L, 2);
            calrivio.EntryService obj = (calrivio.EntryService)ToLua.CheckObject<calrivio.EntryService>(L, 1);
            // CheckString raises a Lua error when slot 2 is not a string.
            string arg0 = ToLua.CheckString(L, 2);
            obj.downloadEntryConfig(arg0);
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int clearEntryConfig(IntPtr L)
    {
        try
        {
            // Takes only the receiver, with the same colon-call rule as Initialize.
            ToLua.CheckArgsCount(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)ToLua.CheckObject<calrivio.EntryService>(L, 1);
            obj.clearEntryConfig();
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddFinishedCallback(IntPtr L)
    {
        try
        {
            // Expects the receiver plus one Lua function, for example obj:AddFinishedCallback(fn).
            ToLua.CheckArgsCount(L, 2);
            calrivio.EntryService obj = (calrivio.EntryService)ToLua.CheckObject<calrivio.EntryService>(L, 1);
            // CheckLuaFunction wraps the function in slot 2 as a LuaFunction reference, so C# can
            // call it later. A non-function in slot 2 raises a Lua error.
            LuaInterface.LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
            obj.AddFinishedCallback(arg0);
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveFinishedCallback(IntPtr L)
    {
        try
        {
            // Mirrors AddFinishedCallback: the receiver plus the function in slot 2 are handed to
            // RemoveFinishedCallback.
            ToLua.CheckArgsCount(L, 2);
            calrivio.EntryService obj = (calrivio.EntryService)ToLua.CheckObject<calrivio.EntryService>(L, 1);
            LuaInterface.LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
            obj.RemoveFinishedCallback(arg0);
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetEntry(IntPtr L)
    {
        try
        {
            // The receiver plus one string key are required; the lookup result is the only value
            // returned to Lua.
            ToLua.CheckArgsCount(L, 2);
            calrivio.EntryService obj = (calrivio.EntryService)ToLua.CheckObject<calrivio.EntryService>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            string o = obj.GetEntry(arg0);
            // Pushes the string that GetEntry returned as the call's single result.
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnInitalizeFinish(IntPtr L)
    {
        try
        {
            // Reads a static member, so no receiver is read from the stack; the object is pushed
            // as-is.
            ToLua.PushObject(L, calrivio.EntryService.OnInitalizeFinish);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IsInitialized(IntPtr L)
    {
        try
        {
            // Static flag. Lua reads it as EntryService.IsInitialized, and the value is pushed as
            // a Lua boolean.
            LuaDLL.lua_pushboolean(L, calrivio.EntryService.IsInitialized);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_sEntryListPath(IntPtr L)
    {
        try
        {
            // Static path string; like IsInitialized it can also be written from Lua through
            // set_sEntryListPath.
            LuaDLL.lua_pushstring(L, calrivio.EntryService.sEntryListPath);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Me(IntPtr L)
    {
        try
        {
            // Pushes the static instance held in Me, which lets Lua reach the shared EntryService
            // without calling New.
            ToLua.PushObject(L, calrivio.EntryService.Me);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_serviceEntry(IntPtr L)
    {
        // Declared outside the try block so the catch can hand the receiver to toluaL_exception.
        // The handler can then report the "attempt to index" message when the receiver is nil.
        object o = null;

        try
        {
            // ToObject reads slot 1 without a type check. If slot 1 is nil, obj becomes null and
            // reading the field throws. If slot 1 holds another type, the cast throws. Both cases
            // land in the catch.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.serviceEntry;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            // Passes o and the field name so a nil receiver yields this message in Lua.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index serviceEntry on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_serviceEntryBak(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry: slot 1 holds the indexed object.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.serviceEntryBak;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index serviceEntryBak on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_serverlist(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry: slot 1 holds the indexed object.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.serverlist;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index serverlist on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_serverlist_bak(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry: slot 1 holds the indexed object.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.serverlist_bak;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index serverlist_bak on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_announcement(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry: slot 1 holds the indexed object.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.announcement;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index announcement on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_announcement_bak(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry: slot 1 holds the indexed object.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.announcement_bak;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index announcement_bak on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_game_entry(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry: slot 1 holds the indexed object.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.game_entry;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index game_entry on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_game_entry_bak(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry: slot 1 holds the indexed object.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.game_entry_bak;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index game_entry_bak on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_update_entry(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry: slot 1 holds the indexed object.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.update_entry;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index update_entry on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_update_entry_bak(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry: slot 1 holds the indexed object.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.update_entry_bak;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index update_entry_bak on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_logservice(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry: slot 1 holds the indexed object.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.logservice;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index logservice on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_home(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry: slot 1 holds the indexed object.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            string ret = obj.home;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index home on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_debug_mode(IntPtr L)
    {
        object o = null;

        try
        {
            // Same receiver handling as get_serviceEntry, but this getter returns a bool instead
            // of a string.
            o = ToLua.ToObject(L, 1);
            calrivio.EntryService obj = (calrivio.EntryService)o;
            bool ret = obj.debug_mode;
            // A bool field is pushed as a Lua boolean, so Lua sees true or false rather than a
            // string.
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index debug_mode on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_IsInitialized(IntPtr L)
    {
        try
        {
            // In an assignment, slot 2 carries the new value; the static field needs no receiver,
            // so slot 1 is ignored. EntryService.IsInitialized = true stores true. Assigning 1 or
            // nil raises a Lua error, because luaL_checkboolean accepts only a boolean.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            // Writes the static flag directly, so every reader of IsInitialized on either side
            // sees the new value at once.
            calrivio.EntryService.IsInitialized = arg0;
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_sEntryListPath(IntPtr L)
    {
        try
        {
            // The assigned value comes from slot 2 and must pass CheckString. Otherwise a Lua
            // error is raised and the static path keeps its old value.
            string arg0 = ToLua.CheckString(L, 2);
            calrivio.EntryService.sEntryListPath = arg0;
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
