/*
 * Exposes the static calrivioNavUtility class to Lua as a library of the same name. Scripts use it
 * to resample and find paths, test positions and paths, compute paths with an area or mask
 * argument, find ground positions, trim paths, and refresh or destroy nav graphs. The library also
 * exposes tuning values scripts can change and area masks they can only read. Each wrapper
 * converts its Lua arguments, makes one call and pushes the result. ResamplePath and
 * CheckEntityOnGround choose an overload by the number of arguments; every other wrapper requires
 * an exact count. All the settings are static on calrivioNavUtility, so a change made from any
 * script affects every later call.
 */
using LuaInterface;

public class calrivioNavUtilityWrap
{
	/// <summary>
	/// Four variables have both a getter and a setter, so scripts can change them at run time. The
	/// three area masks are registered without a setter.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("calrivioNavUtility");
		L.RegFunction("ResamplePath", ResamplePath);
		L.RegFunction("ResampleNavPath", ResampleNavPath);
		L.RegFunction("ResampleLongPath", ResampleLongPath);
		L.RegFunction("FindPath", FindPath);
		L.RegFunction("FindLongPath", FindLongPath);
		L.RegFunction("TestPostionInNavGraph", TestPostionInNavGraph);
		L.RegFunction("TestPath", TestPath);
		L.RegFunction("CalculateNavMeshPath", CalculateNavMeshPath);
		L.RegFunction("TestNavMeshPath", TestNavMeshPath);
		L.RegFunction("CalculateNavGraphPath", CalculateNavGraphPath);
		L.RegFunction("CheckEntityOnGround", CheckEntityOnGround);
		L.RegFunction("DiscardPathTail", DiscardPathTail);
		L.RegFunction("UpdateNavGraphBlock", UpdateNavGraphBlock);
		L.RegFunction("DestroyAllNavGraph", DestroyAllNavGraph);
		L.RegVar("AffixeGroundRayHeight", get_AffixeGroundRayHeight, set_AffixeGroundRayHeight);
		L.RegVar("AffixeGroundRayDistance", get_AffixeGroundRayDistance, set_AffixeGroundRayDistance);
		L.RegVar("SampleNavPathRaycastLayerMask", get_SampleNavPathRaycastLayerMask, set_SampleNavPathRaycastLayerMask);
		L.RegVar("MinDistanceUseNavGraph", get_MinDistanceUseNavGraph, set_MinDistanceUseNavGraph);
		L.RegVar("WalkableAreaMask", get_WalkableAreaMask, null);
		L.RegVar("WaterAreaMask", get_WaterAreaMask, null);
		L.RegVar("WalkableAndWaterAreaMask", get_WalkableAndWaterAreaMask, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResamplePath(System.IntPtr L)
	{
		try
		{
			// The overload is chosen by stack size rather than by argument type. For example,
			// ResamplePath({a, b, c}) has a count of 1 and takes the array branch, while
			// ResamplePath(a, b) has a count of 2 and takes the two-point branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The single argument must be a Lua array of Vector3 values, and CheckStructArray
				// raises a Lua error for anything else.
				UnityEngine.Vector3[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 1);
				UnityEngine.Vector3[] o = calrivioNavUtility.ResamplePath(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				UnityEngine.Vector3[] o = calrivioNavUtility.ResamplePath(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Any other count, such as zero or three arguments, raises a Lua error that names
				// the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivioNavUtility.ResamplePath");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResampleNavPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3[] o = calrivioNavUtility.ResampleNavPath(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResampleLongPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// The path comes in as a Vector4 array, the same element type FindLongPath returns,
			// followed by two numbers that are converted to int.
			UnityEngine.Vector4[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector4>(L, 1);
			// The (int) cast truncates toward zero, so a Lua value of 2.9 arrives as 2 and -1.5
			// arrives as -1.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3[] o = calrivioNavUtility.ResampleLongPath(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3[] o = calrivioNavUtility.FindPath(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindLongPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			// Unlike FindPath, this returns Vector4 points, and ToLua.Push sends them to Lua as an
			// array of that type.
			UnityEngine.Vector4[] o = calrivioNavUtility.FindLongPath(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TestPostionInNavGraph(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			// The Lua number is narrowed to float, so it can lose precision beyond about seven
			// significant digits.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = calrivioNavUtility.TestPostionInNavGraph(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TestPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool o = calrivioNavUtility.TestPath(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CalculateNavMeshPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			// The third argument is a number cut down to int with the same truncation as
			// ResampleLongPath, so 3.7 becomes 3.
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3[] o = calrivioNavUtility.CalculateNavMeshPath(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TestNavMeshPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// This takes the int and float arguments of the two calls above together, in slots 3
			// and 4.
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			bool o = calrivioNavUtility.TestNavMeshPath(arg0, arg1, arg2, arg3);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CalculateNavGraphPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3[] o = calrivioNavUtility.CalculateNavGraphPath(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckEntityOnGround(System.IntPtr L)
	{
		try
		{
			// There are three overloads, chosen by count. CheckEntityOnGround(pos) uses the
			// defaults of the one-argument form, CheckEntityOnGround(pos, 2.0) passes one float,
			// and CheckEntityOnGround(pos, 2.0, 5.0) passes two. Each overload returns a Vector3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 o = calrivioNavUtility.CheckEntityOnGround(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 o = calrivioNavUtility.CheckEntityOnGround(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Vector3 o = calrivioNavUtility.CheckEntityOnGround(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Zero arguments, or more than three, end up here as a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivioNavUtility.CheckEntityOnGround");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DiscardPathTail(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// This takes the path array and then a float, and it pushes back the Vector3 array
			// DiscardPathTail returns.
			UnityEngine.Vector3[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 1);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3[] o = calrivioNavUtility.DiscardPathTail(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateNavGraphBlock(System.IntPtr L)
	{
		try
		{
			// The count must be exactly zero, so passing any argument, even nil, raises an error
			// before UpdateNavGraphBlock runs.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			calrivioNavUtility.UpdateNavGraphBlock();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DestroyAllNavGraph(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// This takes no arguments and returns nothing to Lua. It acts only on state held
			// inside calrivioNavUtility.
			calrivioNavUtility.DestroyAllNavGraph();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AffixeGroundRayHeight(System.IntPtr L)
	{
		try
		{
			float ret = calrivioNavUtility.AffixeGroundRayHeight;
			// The float is pushed as a Lua number, so scripts read it as a plain number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_AffixeGroundRayHeight(System.IntPtr L)
	{
		try
		{
			// The setter reads the new value from stack slot 2 and leaves slot 1 unread. A value
			// that is not a number raises a Lua error through luaL_checknumber.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivioNavUtility.AffixeGroundRayHeight = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AffixeGroundRayDistance(System.IntPtr L)
	{
		try
		{
			float ret = calrivioNavUtility.AffixeGroundRayDistance;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_AffixeGroundRayDistance(System.IntPtr L)
	{
		try
		{
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivioNavUtility.AffixeGroundRayDistance = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SampleNavPathRaycastLayerMask(System.IntPtr L)
	{
		try
		{
			// The mask is pushed as a Lua integer. Because the setter below truncates back to int,
			// writing back the same number keeps the bits intact.
			int ret = calrivioNavUtility.SampleNavPathRaycastLayerMask;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SampleNavPathRaycastLayerMask(System.IntPtr L)
	{
		try
		{
			// A fractional value is truncated, so 5.9 is stored as 5.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivioNavUtility.SampleNavPathRaycastLayerMask = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MinDistanceUseNavGraph(System.IntPtr L)
	{
		try
		{
			float ret = calrivioNavUtility.MinDistanceUseNavGraph;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_MinDistanceUseNavGraph(System.IntPtr L)
	{
		try
		{
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			calrivioNavUtility.MinDistanceUseNavGraph = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WalkableAreaMask(System.IntPtr L)
	{
		try
		{
			// This mask and the two after it are read-only from Lua because Register gives them no
			// setter.
			int ret = calrivioNavUtility.WalkableAreaMask;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WaterAreaMask(System.IntPtr L)
	{
		try
		{
			int ret = calrivioNavUtility.WaterAreaMask;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WalkableAndWaterAreaMask(System.IntPtr L)
	{
		try
		{
			int ret = calrivioNavUtility.WalkableAndWaterAreaMask;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
