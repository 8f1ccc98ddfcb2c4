/*
 * Registers ShenQiMJSDK as a Lua static library table with no functions or variables.
 */
using LuaInterface;

public class calrivio_ShenQiMJSDKWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("ShenQiMJSDK");
		L.EndStaticLibs();
	}
}
