using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The game's Lua VM, carried by the game's client object that the launcher creates. On Awake it
    /// opens a state with every C# binding (the generated ones, the data-table and protocol functions),
    /// starts the looper, registers itself with BaseHelper, so that LuaHelper reaches this state, and
    /// runs Main.lua's Main; invokers are looked up once per name and kept.
    /// </summary>
    public class calrivioLuaClient : MonoBehaviour, ILuaClient
    {
        /// <summary>
        /// The packed data tables (CSV/*.csv) shipped with the scripts, when present.
        /// </summary>
        public static calrivioZipFile CSV;
        public static float screenCoverBrightness = 1f;

        public bool LoginWindowLoaded;

        protected LuaState luaState;
        LuaLooper m_Looper;
        Dictionary<string, calrivioLuaInvoker> m_Invokers = new Dictionary<string, calrivioLuaInvoker>();

        protected virtual void Awake()
        {
            luaState = new LuaState();
            luaState.OpenLibs(LuaDLL.luaopen_pb);
            luaState.OpenLibs(LuaDLL.luaopen_struct);
            luaState.OpenLibs(LuaDLL.luaopen_lpeg);
            luaState.LuaSetTop(0);

            LuaBinder.Bind(luaState);
            DelegateFactory.Init();
            CsvParser.Register(luaState);
            ProtocolWrapper.Register(luaState);
            LuaCoroutine.Register(luaState, this);

            luaState.Start();
            m_Looper = gameObject.AddComponent<LuaLooper>();
            m_Looper.luaState = luaState;

            BaseHelper.SetLuaClient(this);

            // the game's entry script, found through the search paths and file loaders the launcher set up
            luaState.DoFile("Main.lua");
            LuaFunction main = luaState.GetFunction("Main");
            main.Call();
            main.Dispose();
        }

        // the quit sequence, while the VM that ApplicationUtil.OnApplicationQuit runs in is still open
        protected virtual void OnApplicationQuit()
        {
            BackgroundWorker._OnApplicationQuit();
        }

        protected virtual void OnDestroy()
        {
            BaseHelper.SetLuaClient(null);
            foreach (var invoker in m_Invokers.Values)
            {
                invoker.Dispose();
            }
            m_Invokers.Clear();
            if (m_Looper != null)
            {
                Destroy(m_Looper);
                m_Looper = null;
            }
            if (luaState != null)
            {
                luaState.Dispose();
                luaState = null;
            }
        }

        public LuaState GetMainState()
        {
            return luaState;
        }

        public LuaFunction GetGlobalMethod(string funcName)
        {
            return luaState != null ? luaState.GetFunction(funcName) : null;
        }

        public calrivioLuaInvoker INVOKE(string funcName)
        {
            calrivioLuaInvoker invoker;
            if (m_Invokers.TryGetValue(funcName, out invoker))
                return invoker;

            LuaFunction func = GetGlobalMethod(funcName);
            if (func == null)
                return new calrivioLuaInvoker();

            // the invoker holds its own reference to the function
            luaState.Push(func);
            int reference = LuaDLL.toluaL_ref(luaState.nativePointer);
            func.Dispose();
            invoker = new calrivioLuaInvoker(reference, luaState);
            m_Invokers.Add(funcName, invoker);
            return invoker;
        }
    }

    /// <summary>
    /// The data tables of the other script package, read after calrivioLuaClient's.
    /// </summary>
    public static class mjbLuaClient
    {
        public static calrivioZipFile CSV;
    }
}
