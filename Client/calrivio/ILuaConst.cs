/*
 * Declares access to the Lua host: OS and resource directories, a debugger switch, the LuaState,
 * global function lookup, an invoker by function name, and a confirm dialog.
 */
using System;
using LuaInterface;

namespace calrivio
{
    public interface ILuaConst
    {
        string GetOSDir();
        string GetResDir();
        bool isOpenDebugger();
        calrivioLuaInvoker INVOKE(string funcName);
        LuaState GetLuaState();
        LuaFunction GetGlobalMethod(string funcName);
        void ShowConfirmWindow(string msg, string titleOK, Action cbOK, string titleCancel, Action cbCancel);
    }
}
