/*
 * Registers the UnityEngine.UI.ColorBlock struct as a Lua class with no base, offering only string
 * conversion and New. New with no arguments pushes a default ColorBlock through ToLua.PushValue
 * rather than PushObject. Any argument raises a Lua error.
 */
using LuaInterface;

public class UnityEngine_UI_ColorBlockWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.ColorBlock), null, "ColorBlock");
		L.RegFunction("New", _CreateUnityEngine_UI_ColorBlock);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_UI_ColorBlock(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.UI.ColorBlock obj = new UnityEngine.UI.ColorBlock();
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.UI.ColorBlock.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
