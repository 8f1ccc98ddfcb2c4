using System;
using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// C#'s entry to the game's Lua side, through the ILuaConst that BaseHelper.Init installs.
    /// The DES key and IV of encrypted scripts are not part of this build and stay null.
    /// </summary>
    public static class LuaHelper
    {
        public static ILuaConst luaConst;

        /// <summary>
        /// Extension of the encrypted script packs in the search paths.
        /// </summary>
        public static string LuaCryptoExt = ".bytes";

        public static byte[] LuaDesKey
        {
            get { return null; }
        }

        public static byte[] LuaDesIV
        {
            get { return null; }
        }

        public static LuaState GetLuaState()
        {
            return luaConst != null ? luaConst.GetLuaState() : null;
        }

        public static LuaFunction GetGlobalMethod(string funcName)
        {
            return luaConst != null ? luaConst.GetGlobalMethod(funcName) : null;
        }

        /// <summary>
        /// Never null: a function that can't be found gives an invoker whose calls do nothing.
        /// </summary>
        public static calrivioLuaInvoker INVOKE(string funcName)
        {
            calrivioLuaInvoker invoker = luaConst != null ? luaConst.INVOKE(funcName) : null;
            return invoker ?? new calrivioLuaInvoker();
        }
    }
}
