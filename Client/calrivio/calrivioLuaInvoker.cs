using System;
using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// A Lua function looked up by name (e.g. "ApplicationUtil.OnApplicationQuit"). An empty
    /// invoker stands for a function that does not exist: it is bound to no state, so its calls
    /// do nothing and its results are default values.
    /// </summary>
    public class calrivioLuaInvoker : LuaFunction
    {
        public calrivioLuaInvoker() : base(0, null)
        {
        }

        public calrivioLuaInvoker(int reference, LuaState state) : base(reference, state)
        {
        }
    }
}
