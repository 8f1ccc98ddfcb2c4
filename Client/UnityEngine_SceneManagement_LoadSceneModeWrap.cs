/// <summary>
/// Exposes UnityEngine.SceneManagement.LoadSceneMode to Lua as an enum table with read-only Single
/// and Additive fields and an IntToEnum converter. Register also installs its checker and pusher in
/// the generic trait slots, in the same sequence as the RuntimePlatform wrapper.
/// </summary>
public class UnityEngine_SceneManagement_LoadSceneModeWrap
{
	public UnityEngine_SceneManagement_LoadSceneModeWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.SceneManagement.LoadSceneMode), "LoadSceneMode");
		L.RegVar("Single", get_Single, null);
		L.RegVar("Additive", get_Additive, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.SceneManagement.LoadSceneMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.SceneManagement.LoadSceneMode>.Push = Push;
	}
	static void Push(System.IntPtr L, UnityEngine.SceneManagement.LoadSceneMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}
	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.SceneManagement.LoadSceneMode), L, pos);
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Single(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.SceneManagement.LoadSceneMode.Single);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Additive(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.SceneManagement.LoadSceneMode.Additive);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// The Lua number is truncated to int, so 1.7 gives 1; an integer matching neither Single
		// nor Additive is still cast without a check and pushed back.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.SceneManagement.LoadSceneMode o = (UnityEngine.SceneManagement.LoadSceneMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
