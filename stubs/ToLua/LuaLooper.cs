// Stand-in for tolua#'s LuaLooper and LuaCoroutine: the per-frame pump into Lua and Lua coroutines driven by a MonoBehaviour.
using System;
using System.Collections;
using LuaInterface;
using UnityEngine;

public class LuaLooper : MonoBehaviour
{
    public LuaState luaState = null;

    void CallGlobal(string name, bool withTimes, float a, float b)
    {
        if (luaState == null || luaState.L == IntPtr.Zero) return;
        IntPtr L = luaState.L;
        int top = LuaDLL.lua_gettop(L);
        LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
        LuaDLL.lua_pushstring(L, name);
        LuaDLL.lua_rawget(L, -2);
        bool isFunction = LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TFUNCTION;
        LuaDLL.lua_settop(L, top);
        if (!isFunction) return;
        try
        {
            using (LuaFunction f = luaState.GetFunction(name, false))
            {
                if (f == null) return;
                if (withTimes) f.Call(a, b);
                else f.Call();
            }
        }
        catch (LuaException e)
        {
            Debugger.LogError(e.Message);
        }
    }

    void Update()
    {
        CallGlobal("Update", true, Time.deltaTime, Time.unscaledDeltaTime);
    }

    void LateUpdate()
    {
        CallGlobal("LateUpdate", false, 0, 0);
        if (luaState != null && luaState.L != IntPtr.Zero) luaState.Collect();
    }

    void FixedUpdate()
    {
        CallGlobal("FixedUpdate", true, Time.fixedDeltaTime, Time.fixedDeltaTime);
    }

    void OnDestroy()
    {
        luaState = null;
    }
}

public static class LuaCoroutine
{
    static readonly System.Collections.Generic.Dictionary<LuaState, MonoBehaviour> s_mb = new System.Collections.Generic.Dictionary<LuaState, MonoBehaviour>();

    const string Script = @"
local mk = ...
function WaitForSeconds(t) return coroutine.yield(mk.seconds(t)) end
function WaitForFixedUpdate() return coroutine.yield(mk.fixed()) end
function WaitForEndOfFrame() return coroutine.yield(mk.endframe()) end
function Yield(o) return coroutine.yield(o) end
function StartCoroutine(f) local co = coroutine.create(f) return mk.start(co), co end
function StopCoroutine(h) if h ~= nil then mk.stop(h) end end
return true";

    public static void Register(LuaState state, MonoBehaviour behaviour)
    {
        s_mb[state] = behaviour;
        state.BeginModule(null);
        state.BeginStaticLibs("LuaCoroutineCore");
        state.RegFunction("seconds", Seconds);
        state.RegFunction("fixed", Fixed);
        state.RegFunction("endframe", EndFrame);
        state.RegFunction("start", Start);
        state.RegFunction("stop", Stop);
        state.EndStaticLibs();
        state.EndModule();
        state.DoString("(load(" + Quote(Script) + "))(LuaCoroutineCore)", "LuaCoroutine");
    }

    internal static void Forget(LuaState state)
    {
        s_mb.Remove(state);
    }

    static string Quote(string s)
    {
        return "'" + s.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "\\n") + "'";
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Seconds(IntPtr L)
    {
        ToLua.PushObject(L, new WaitForSeconds((float)LuaDLL.luaL_checknumber(L, 1)));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Fixed(IntPtr L)
    {
        ToLua.PushObject(L, new WaitForFixedUpdate());
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EndFrame(IntPtr L)
    {
        ToLua.PushObject(L, new WaitForEndOfFrame());
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Start(IntPtr L)
    {
        LuaState state = LuaState.Get(L);
        MonoBehaviour mb;
        if (!s_mb.TryGetValue(state, out mb) || mb == null) throw new LuaException("LuaCoroutine is not registered with a MonoBehaviour");
        if (LuaDLL.lua_type(L, 1) != LuaTypes.LUA_TTHREAD) throw new LuaException("bad argument #1 (thread expected)");
        LuaDLL.lua_pushvalue(L, 1);
        int co = LuaDLL.toluaL_ref(L);
        ToLua.PushObject(L, mb.StartCoroutine(Drive(state, co)));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Stop(IntPtr L)
    {
        Coroutine c = ToLua.ToObject(L, 1) as Coroutine;
        MonoBehaviour mb;
        if (c != null && s_mb.TryGetValue(LuaState.Get(L), out mb) && mb != null) mb.StopCoroutine(c);
        return 0;
    }

    // resumes the Lua coroutine once per step; what it yields (WaitForSeconds, null...) is yielded to the engine
    static IEnumerator Drive(LuaState state, int co)
    {
        try
        {
            while (state.L != IntPtr.Zero)
            {
                IntPtr L = state.nativePointer;
                int top = LuaDLL.lua_gettop(L);
                LuaDLL.lua_getref(L, co);
                IntPtr thread = LuaDLL.lua_tothread(L, -1);
                state.CallHelper(L, "resume", 1, 2);
                bool ok = LuaDLL.lua_toboolean(L, top + 1);
                object yielded = ok ? ToLua.ToVarObject(L, top + 2) : null;
                string err = ok ? null : LuaDLL.lua_tostring(L, top + 2);
                LuaDLL.lua_settop(L, top);
                if (!ok)
                {
                    Debugger.LogError("Lua coroutine: {0}", err);
                    yield break;
                }
                if (LuaDLL.lua_status(thread) != 1) yield break;
                yield return yielded;
            }
        }
        finally
        {
            state.Unref(co);
        }
    }
}
