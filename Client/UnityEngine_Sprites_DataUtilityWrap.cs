/*
 * Exposes UnityEngine.Sprites.DataUtility to Lua as a static library "DataUtility". Its one
 * function, GetOuterUV, takes exactly one Sprite and returns that sprite's outer UV rectangle
 * within its texture as a Vector4.
 */
using LuaInterface;

public class UnityEngine_Sprites_DataUtilityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("DataUtility");
		L.RegFunction("GetOuterUV", GetOuterUV);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetOuterUV(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Sprite arg0 = (UnityEngine.Sprite)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Sprite));
			UnityEngine.Vector4 o = UnityEngine.Sprites.DataUtility.GetOuterUV(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
