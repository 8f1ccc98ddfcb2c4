/*
 * Registers InputField.OnChangeEvent in Lua with UnityEvent<string> as its base. Its New
 * constructor accepts only zero arguments and pushes the fresh event object; any other call raises
 * an error naming the constructor.
 */
using LuaInterface;

public class UnityEngine_UI_InputField_OnChangeEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.InputField.OnChangeEvent), typeof(UnityEngine.Events.UnityEvent<string>), "OnChangeEvent");
		L.RegFunction("New", _CreateUnityEngine_UI_InputField_OnChangeEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_UI_InputField_OnChangeEvent(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed to New, so OnChangeEvent.New(x)
			// counts 1 and takes the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.UI.InputField.OnChangeEvent obj = new UnityEngine.UI.InputField.OnChangeEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.UI.InputField.OnChangeEvent.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
