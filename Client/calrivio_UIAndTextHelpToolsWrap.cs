/*
 * Opens and closes a Lua static library named UIAndTextHelpTools without adding members.
 */
using LuaInterface;

public class calrivio_UIAndTextHelpToolsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("UIAndTextHelpTools");
		L.EndStaticLibs();
	}
}
