/*
 * Creates an empty SystemIO table in Lua; nothing is registered between its begin and end calls.
 */
using LuaInterface;

public class SystemIOWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("SystemIO");
		L.EndStaticLibs();
	}
}
