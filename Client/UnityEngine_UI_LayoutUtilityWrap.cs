/*
 * Registers an empty static library named LayoutUtility, with no members bound to it.
 */
using LuaInterface;

public class UnityEngine_UI_LayoutUtilityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("LayoutUtility");
		L.EndStaticLibs();
	}
}
