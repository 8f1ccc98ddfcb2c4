using System;
using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// The Lua VM that runs the game; BaseHelper forwards LuaHelper's requests to it.
    /// </summary>
    public interface ILuaClient
    {
        LuaState GetMainState();
        LuaFunction GetGlobalMethod(string funcName);
        calrivioLuaInvoker INVOKE(string funcName);
    }
}
