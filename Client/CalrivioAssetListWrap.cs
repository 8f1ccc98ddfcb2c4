/*
 * Exposes CalrivioAssetList to Lua as a class based on MonoBehaviour, with two static loaders, two
 * instance loaders, an equality metamethod and string conversion. Register must run on a LuaState
 * before Lua code can use the class. Each callback then reads its arguments from the Lua stack by
 * position, calls the matching CalrivioAssetList member, pushes the result and returns how many
 * values it pushed. An exception thrown on the C# side becomes a Lua error.
 */
#pragma warning disable 169
// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Local
public class CalrivioAssetListWrap
{
    /// <summary>
    /// Each static field holds the delegate handed to Lua, so it is created once on the first
    /// Register and stays referenced while native code may call it.
    /// </summary>
    private static LuaInterface.LuaCSFunction loadAssetFunction;
    private static LuaInterface.LuaCSFunction fetchGameObjectFunction;
    private static LuaInterface.LuaCSFunction loadLocalAssetFunction;
    private static LuaInterface.LuaCSFunction fetchLocalGameObjectFunction;

    private static LuaInterface.LuaCSFunction equalityFunction;
    private static LuaInterface.LuaCSFunction toStringFunction;

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(CalrivioAssetList), typeof(UnityEngine.MonoBehaviour), "CalrivioAssetList");

		L.RegFunction("LoadAsset", loadAssetFunction ?? (loadAssetFunction = new LuaInterface.LuaCSFunction(LoadAsset)));

		L.RegFunction("FetchGameObject", fetchGameObjectFunction ?? (fetchGameObjectFunction = new LuaInterface.LuaCSFunction(FetchGameObject)));

		L.RegFunction("LoadLocalAsset", loadLocalAssetFunction ?? (loadLocalAssetFunction = new LuaInterface.LuaCSFunction(LoadLocalAsset)));

		L.RegFunction("FetchLocalGameObject", fetchLocalGameObjectFunction ?? (fetchLocalGameObjectFunction = new LuaInterface.LuaCSFunction(FetchLocalGameObject)));

		// __eq makes Lua's == compare two wrapped objects with UnityEngine.Object's own operator.
		L.RegFunction("__eq", equalityFunction ?? (equalityFunction = new LuaInterface.LuaCSFunction(op_Equality)));

		L.RegFunction("__tostring", toStringFunction ?? (toStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString)));

		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAsset(System.IntPtr L)
	{
		try
		{
			// LoadAsset is static, so there is no receiver in the count: index 1 is the name
			// string and index 2 the type.
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			System.Type arg1 = LuaInterface.ToLua.CheckMonoType(L, 2);

			UnityEngine.Object o = CalrivioAssetList.LoadAsset(arg0, arg1);

			LuaInterface.ToLua.Push(L, o);

			return 1;
		}

		catch (System.Exception e)
		{
			// The exception is turned into a Lua error here, so it does not unwind through the
			// native caller.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FetchGameObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			UnityEngine.GameObject o = CalrivioAssetList.FetchGameObject(arg0);

			// GameObject is a sealed type, so the sealed push is used here, while LoadAsset's
			// UnityEngine.Object result goes through the general Push.
			LuaInterface.ToLua.PushSealed(L, o);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadLocalAsset(System.IntPtr L)
	{
		try
		{
			// There are three arguments because the instance method takes the receiver at index 1,
			// which moves the name and type to indices 2 and 3, as in obj:LoadLocalAsset(name,
			// type).
			LuaInterface.ToLua.CheckArgsCount(L, 3);

			CalrivioAssetList obj = (CalrivioAssetList)LuaInterface.ToLua.CheckObject<CalrivioAssetList>(L, 1);

			string arg0 = LuaInterface.ToLua.CheckString(L, 2);

			System.Type arg1 = LuaInterface.ToLua.CheckMonoType(L, 3);

			UnityEngine.Object o = obj.LoadLocalAsset(arg0, arg1);

			LuaInterface.ToLua.Push(L, o);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FetchLocalGameObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			CalrivioAssetList obj = (CalrivioAssetList)LuaInterface.ToLua.CheckObject<CalrivioAssetList>(L, 1);

			string arg0 = LuaInterface.ToLua.CheckString(L, 2);

			UnityEngine.GameObject o = obj.FetchLocalGameObject(arg0);

			LuaInterface.ToLua.PushSealed(L, o);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			// ToObject is an unchecked read, so nil on either side becomes null, and a non-Unity
			// operand fails the cast and is reported through the catch; the overloaded == also
			// treats a destroyed object as equal to null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);

			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);

			bool o = arg0 == arg1;

			LuaInterface.LuaDLL.lua_pushboolean(L, o);

			return 1;
		}

		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
