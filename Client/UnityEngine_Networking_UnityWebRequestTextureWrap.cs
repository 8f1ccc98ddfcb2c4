/*
 * Registers an empty static Lua library named UnityWebRequestTexture.
 */
using LuaInterface;

public class UnityEngine_Networking_UnityWebRequestTextureWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("UnityWebRequestTexture");
		L.EndStaticLibs();
	}
}
