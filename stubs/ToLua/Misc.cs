// Stand-in for tolua#'s small types (Debugger, LuaMisc, attributes, Lua_Debug, EventObject, LuaConst, LuaProfiler and their wraps), written from the callers.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LuaInterface;

namespace LuaInterface
{
    public static class Debugger
    {
        public static bool useLog = true;

        static string Format(string str, object[] args)
        {
            return args == null || args.Length == 0 ? str : string.Format(str, args);
        }

        public static void Log(string str) { if (useLog) UnityEngine.Debug.Log(str); }
        public static void Log(object message) { if (useLog) UnityEngine.Debug.Log(message); }
        public static void Log(string str, params object[] args) { if (useLog) UnityEngine.Debug.Log(Format(str, args)); }
        public static void LogWarning(string str) { UnityEngine.Debug.LogWarning(str); }
        public static void LogWarning(string str, params object[] args) { UnityEngine.Debug.LogWarning(Format(str, args)); }
        public static void LogError(string str) { UnityEngine.Debug.LogError(str); }
        public static void LogError(string str, params object[] args) { UnityEngine.Debug.LogError(Format(str, args)); }
        public static void LogException(Exception e) { UnityEngine.Debug.LogException(e); }
    }

    public static class LuaMisc
    {
        public static string GetTypeName(Type t)
        {
            if (t == null) return "null";
            if (t.IsArray) return GetTypeName(t.GetElementType()) + "[]";
            if (!t.IsGenericType) return (t.FullName ?? t.Name).Replace('+', '.');
            string name = (t.GetGenericTypeDefinition().FullName ?? t.Name).Replace('+', '.');
            int tick = name.IndexOf('`');
            if (tick > 0) name = name.Substring(0, tick);
            var args = new List<string>();
            foreach (Type a in t.GetGenericArguments()) args.Add(GetTypeName(a));
            return name + "<" + string.Join(", ", args) + ">";
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class NoToLuaAttribute : Attribute
    {
    }

    // Unity's AOT marker for native callbacks; one [UnmanagedCallersOnly] dispatcher makes it unnecessary here
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t)
        {
        }
    }

    // what a Wrap's event getter hands Lua: `ev + f` / `ev - f` record the delegate that the event's setter adds or removes
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func = null;
        public Type type;

        public EventObject(Type t)
        {
            type = t;
        }

        public static EventObject operator +(EventObject a, Delegate b)
        {
            a.op = EventOp.Add;
            a.func = b;
            return a;
        }

        public static EventObject operator -(EventObject a, Delegate b)
        {
            a.op = EventOp.Sub;
            a.func = b;
            return a;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Lua_Debug
    {
        public int eventcode;
        public IntPtr _name;
        public IntPtr _namewhat;
        public IntPtr _what;
        public IntPtr _source;
        public UIntPtr srclen;
        public int currentline;
        public int linedefined;
        public int lastlinedefined;
        public byte nups;
        public byte nparams;
        public byte isvararg;
        public byte istailcall;
        public ushort ftransfer;
        public ushort ntransfer;
    }
}

public static class LuaConst
{
    public static string luaDir = UnityEngine.Application.dataPath + "/Lua";
    public static string toluaDir = UnityEngine.Application.dataPath + "/ToLua/Lua";
    /// <summary>
    /// This stub fixes the folder name, whereas tolua# picks it per platform at compile time.
    /// </summary>
    public static string osDir = "Linux";
    public static string luaResDir = UnityEngine.Application.persistentDataPath + "/Lua";
    public static string zbsDir = "";
    public static bool openLuaSocket = false;
    public static bool openLuaDebugger = false;
}

// Named samples that Lua can open and close; times are kept per name (stand-in for the engine profiler hooks).
public static class LuaProfiler
{
    static readonly List<string> s_names = new List<string>();
    static readonly Stack<KeyValuePair<int, long>> s_open = new Stack<KeyValuePair<int, long>>();
    public static readonly Dictionary<string, double> totals = new Dictionary<string, double>();

    public static void Clear()
    {
        s_names.Clear();
        s_open.Clear();
        totals.Clear();
    }

    public static int GetID(string name)
    {
        int i = s_names.IndexOf(name);
        if (i >= 0) return i;
        s_names.Add(name);
        return s_names.Count - 1;
    }

    /// <summary>
    /// This stub adds times to the totals table instead of sending them to the Unity profiler, as
    /// tolua#'s LuaProfiler does. Samples nest, so each EndSample closes the most recent open
    /// BeginSample. An id that GetID did not hand out is totaled under "?".
    /// </summary>
    public static void BeginSample(int id)
    {
        s_open.Push(new KeyValuePair<int, long>(id, System.Diagnostics.Stopwatch.GetTimestamp()));
    }

    /// <summary>
    /// With no open sample, EndSample returns silently here, whereas Unity's Profiler.EndSample
    /// reports an error when no begin matches it. Example: a sample left open for 3 ticks at a
    /// Frequency of 1,000 adds 3 ms to its name.
    /// </summary>
    public static void EndSample()
    {
        if (s_open.Count == 0) return;
        var s = s_open.Pop();
        string name = s.Key >= 0 && s.Key < s_names.Count ? s_names[s.Key] : "?";
        double ms = (System.Diagnostics.Stopwatch.GetTimestamp() - s.Value) * 1000.0 / System.Diagnostics.Stopwatch.Frequency;
        double t;
        totals.TryGetValue(name, out t);
        totals[name] = t + ms;
    }
}

public class LuaInterface_DebuggerWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("Debugger");
        L.RegFunction("Log", Log);
        L.RegFunction("LogWarning", LogWarning);
        L.RegFunction("LogError", LogError);
        L.EndStaticLibs();
    }

    static string Message(IntPtr L)
    {
        int n = LuaDLL.lua_gettop(L);
        var parts = new string[n];
        for (int i = 1; i <= n; i++)
        {
            object o = ToLua.ToVarObject(L, i);
            parts[i - 1] = o == null ? "nil" : o.ToString();
        }
        return string.Join(" ", parts);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Log(IntPtr L)
    {
        Debugger.Log(Message(L));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LogWarning(IntPtr L)
    {
        Debugger.LogWarning(Message(L));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LogError(IntPtr L)
    {
        Debugger.LogError(Message(L));
        return 0;
    }
}

public class LuaProfilerWrap
{
    public static void Register(LuaState L)
    {
        L.BeginStaticLibs("LuaProfiler");
        L.RegFunction("Clear", Clear);
        L.RegFunction("GetID", GetID);
        L.RegFunction("BeginSample", BeginSample);
        L.RegFunction("EndSample", EndSample);
        L.EndStaticLibs();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Clear(IntPtr L)
    {
        LuaProfiler.Clear();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetID(IntPtr L)
    {
        LuaDLL.lua_pushinteger(L, LuaProfiler.GetID(ToLua.CheckString(L, 1)));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int BeginSample(IntPtr L)
    {
        LuaProfiler.BeginSample(LuaDLL.luaL_checkinteger(L, 1));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EndSample(IntPtr L)
    {
        LuaProfiler.EndSample();
        return 0;
    }
}
