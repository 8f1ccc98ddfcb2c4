/*
 * Exposes static NavMesh queries to Lua as the library NavMesh: area lookup by name, path
 * calculation, position sampling and raycasts. It also exposes the onPreUpdate delegate and the
 * AllAreas constant. Each function checks the argument count, converts Lua values to Unity types,
 * calls the matching UnityEngine.AI.NavMesh method and pushes the results. Any exception becomes a
 * Lua error through toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_AI_NavMeshWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("NavMesh");
		L.RegFunction("GetAreaFromName", GetAreaFromName);
		L.RegFunction("CalculatePath", CalculatePath);
		L.RegFunction("SamplePosition", SamplePosition);
		L.RegFunction("Raycast", Raycast);
		L.RegVar("onPreUpdate", get_onPreUpdate, set_onPreUpdate);
		// As an int, -1 has every bit set, so passing AllAreas as an area mask includes every
		// area.
		L.RegConstant("AllAreas", -1);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAreaFromName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			int o = UnityEngine.AI.NavMesh.GetAreaFromName(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CalculatePath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The call fills this path object in place, so the result lives in the NavMeshPath the
			// caller passed. Only the bool is pushed back.
			UnityEngine.AI.NavMeshPath arg3 = (UnityEngine.AI.NavMeshPath)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.AI.NavMeshPath));
			bool o = UnityEngine.AI.NavMesh.CalculatePath(arg0, arg1, arg2, arg3);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SamplePosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			// Slot 2 is never read but still counts toward the four required arguments. Lua
			// therefore calls SamplePosition(pos, nil, maxDistance, mask) and gets back ok and
			// hit.
			UnityEngine.AI.NavMeshHit arg1;
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			bool o = UnityEngine.AI.NavMesh.SamplePosition(arg0, out arg1, arg2, arg3);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			LuaInterface.ToLua.PushValue(L, arg1);
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Raycast(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			// Follows the same convention as SamplePosition: slot 3 is a placeholder for the out
			// parameter, and the hit comes back as the second result.
			UnityEngine.AI.NavMeshHit arg2;
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			bool o = UnityEngine.AI.NavMesh.Raycast(arg0, arg1, out arg2, arg3);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			LuaInterface.ToLua.PushValue(L, arg2);
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onPreUpdate(System.IntPtr L)
	{
		try
		{
			UnityEngine.AI.NavMesh.OnNavMeshPreUpdate ret = UnityEngine.AI.NavMesh.onPreUpdate;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onPreUpdate(System.IntPtr L)
	{
		try
		{
			// Slot 1 is left unread. The delegate comes from slot 2 and replaces any handler
			// already assigned to onPreUpdate, rather than adding to it.
			UnityEngine.AI.NavMesh.OnNavMeshPreUpdate arg0 = (UnityEngine.AI.NavMesh.OnNavMeshPreUpdate)LuaInterface.ToLua.CheckDelegate<UnityEngine.AI.NavMesh.OnNavMeshPreUpdate>(L, 2);
			UnityEngine.AI.NavMesh.onPreUpdate = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
