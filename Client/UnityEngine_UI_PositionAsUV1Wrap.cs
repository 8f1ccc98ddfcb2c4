/*
 * Exposes Unity's PositionAsUV1 mesh effect to Lua with BaseMeshEffect as its base type, adding a
 * ModifyMesh call and an equality check. Each callback reads its arguments from the Lua stack and
 * calls into Unity. Any exception thrown is handed to toluaL_exception, so it surfaces as a Lua
 * error and does not escape into the native caller.
 */
using LuaInterface;

public class UnityEngine_UI_PositionAsUV1Wrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.PositionAsUV1), typeof(UnityEngine.UI.BaseMeshEffect), "PositionAsUV1");
		L.RegFunction("ModifyMesh", ModifyMesh);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ModifyMesh(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments are required: the component at slot 1 and the VertexHelper at
			// slot 2. It returns 0 because nothing is pushed back to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.PositionAsUV1 obj = (UnityEngine.UI.PositionAsUV1)LuaInterface.ToLua.CheckObject<UnityEngine.UI.PositionAsUV1>(L, 1);
			UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.VertexHelper));
			obj.ModifyMesh(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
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
