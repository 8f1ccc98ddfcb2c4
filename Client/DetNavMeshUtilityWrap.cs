/*
 * Registers DetNavMeshUtility as a Lua static library with nothing placed between its Begin and
 * End calls.
 */
using LuaInterface;

public class DetNavMeshUtilityWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("DetNavMeshUtility");
		L.EndStaticLibs();
	}
}
