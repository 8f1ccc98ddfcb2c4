/*
 * Exposes the static members of calrivio.CharacterLightManager to Lua as a static library, so
 * scripts call functions on the CharacterLightManager table with no instance. Each callback checks
 * the argument count and converts index 1 to a Quaternion and, where used, index 2 to a Color. It
 * then forwards them to the matching static method and returns 0 because nothing is pushed back.
 */
using System;
using UnityEngine;
using LuaInterface;

public class calrivio_CharacterLightManagerWrap
{
	public static void Register(LuaState L)
	{
		// BeginStaticLibs, unlike BeginClass, makes a plain function table with no self slot.
		// Arguments start at index 1, so a colon call would shift every argument by one and break
		// the count check.
		L.BeginStaticLibs("CharacterLightManager");
		L.RegFunction("UpdateSceneLight", UpdateSceneLight);
		L.RegFunction("UpdateSceneDirection", UpdateSceneDirection);
		L.RegFunction("UpdateGuiEntityLight", UpdateGuiEntityLight);
		L.RegFunction("UpdateUGUILight", UpdateUGUILight);
		L.RegFunction("__eq", op_Equality);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSceneLight(IntPtr L)
	{
		try 
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Quaternion arg0 = LuaInterface.ToLua.ToQuaternion(L, 1);
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
			calrivio.CharacterLightManager.UpdateSceneLight(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSceneDirection(IntPtr L)
	{
		try 
		{
			// Only the rotation is taken here: unlike the other three updaters, there is no Color
			// at index 2.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Quaternion arg0 = LuaInterface.ToLua.ToQuaternion(L, 1);
			calrivio.CharacterLightManager.UpdateSceneDirection(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateGuiEntityLight(IntPtr L)
	{
		try 
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Quaternion arg0 = LuaInterface.ToLua.ToQuaternion(L, 1);
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
			calrivio.CharacterLightManager.UpdateGuiEntityLight(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUGUILight(IntPtr L)
	{
		try 
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Quaternion arg0 = LuaInterface.ToLua.ToQuaternion(L, 1);
			UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
			calrivio.CharacterLightManager.UpdateUGUILight(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both values are cast to UnityEngine.Object, so a non-Unity value fails the cast, and the
	/// catch turns that failure into a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try 
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
