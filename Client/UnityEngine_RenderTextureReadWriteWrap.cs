/*
 * Exposes Unity's RenderTextureReadWrite enum to Lua through ToLua. Register builds an enum table
 * with three read-only members and an IntToEnum converter, then installs the type-check and push
 * hooks used when this enum crosses between C# and Lua.
 */
using System;
using LuaInterface;

public class UnityEngine_RenderTextureReadWriteWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RenderTextureReadWrite), "RenderTextureReadWrite");
		// The null setter leaves each member without a write callback.
		L.RegVar("Default", get_Default, null);
		L.RegVar("Linear", get_Linear, null);
		L.RegVar("sRGB", get_sRGB, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.RenderTextureReadWrite>.Check = CheckType;
		StackTraits<UnityEngine.RenderTextureReadWrite>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.RenderTextureReadWrite arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.RenderTextureReadWrite), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Default(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureReadWrite.Default);
		// Returning 1 tells Lua that one value was pushed as the result.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Linear(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureReadWrite.Linear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sRGB(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RenderTextureReadWrite.sRGB);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number arrives as a double and the cast truncates toward zero, so 1.9 becomes 1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.RenderTextureReadWrite o = (UnityEngine.RenderTextureReadWrite)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
