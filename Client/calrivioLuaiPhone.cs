/*
 * Device info for Lua whose properties all return 0 or an empty string.
 */
using LuaInterface;
using UnityEngine;

public static class calrivioLuaiPhone
{
	public static int deviceGeneration { get { return 0; } }

	public static string deviceGenerationString { get { return ""; } }

	public static string systemVersion{ get { return ""; } }
}
