using System;
using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// A Lua function looked up by name (e.g. "ApplicationUtil.OnApplicationQuit"). An empty
    /// invoker stands for a function that does not exist: its calls do nothing and its
    /// results are default values.
    /// </summary>
    public class calrivioLuaInvoker : LuaFunction
    {
        bool m_Valid;

        public calrivioLuaInvoker() : base(0, null)
        {
        }

        public calrivioLuaInvoker(int reference, LuaState state) : base(reference, state)
        {
            m_Valid = true;
        }

        public new void Call()
        {
            if (m_Valid) base.Call();
        }

        public new void Call<T1>(T1 arg1)
        {
            if (m_Valid) base.Call(arg1);
        }

        public new void Call<T1, T2>(T1 arg1, T2 arg2)
        {
            if (m_Valid) base.Call(arg1, arg2);
        }

        public new void Call<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3)
        {
            if (m_Valid) base.Call(arg1, arg2, arg3);
        }

        public new void Call<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            if (m_Valid) base.Call(arg1, arg2, arg3, arg4);
        }

        public new void Call<T1, T2, T3, T4, T5>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            if (m_Valid) base.Call(arg1, arg2, arg3, arg4, arg5);
        }

        public new R Invoke<T1, R>(T1 arg1)
        {
            return m_Valid ? base.Invoke<T1, R>(arg1) : default(R);
        }

        public new R Invoke<T1, T2, R>(T1 arg1, T2 arg2)
        {
            return m_Valid ? base.Invoke<T1, T2, R>(arg1, arg2) : default(R);
        }

        public new R Invoke<T1, T2, T3, T4, T5, T6, R>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            return m_Valid ? base.Invoke<T1, T2, T3, T4, T5, T6, R>(arg1, arg2, arg3, arg4, arg5, arg6) : default(R);
        }
    }
}
