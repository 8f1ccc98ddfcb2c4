/*
 * Exposes UnityEngine.MeshFilter to Lua through tolua. Register declares the class and an equality
 * metamethod, a tostring metamethod and the read-write sharedMesh and mesh properties. The
 * callbacks are static and marked MonoPInvokeCallback so native Lua code can call them, and they
 * work directly on the Lua stack: the MeshFilter is in slot 1 and any new value is in slot 2. Each
 * callback returns how many values it pushed, so getters return 1 and setters return 0.
 */
using LuaInterface;

public class UnityEngine_MeshFilterWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass names Component as the base of MeshFilter. The RegFunction and RegVar calls
		// attach to this class only because they sit between BeginClass and EndClass.
		L.BeginClass(typeof(UnityEngine.MeshFilter), typeof(UnityEngine.Component), "MeshFilter");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("sharedMesh", get_sharedMesh, set_sharedMesh);
		L.RegVar("mesh", get_mesh, set_mesh);
		L.EndClass();
	}

	/// <summary>
	/// Both slots are cast to UnityEngine.Object, so Unity's overloaded == decides the result
	/// rather than plain reference equality. A value that is not a UnityEngine.Object makes the
	/// cast throw, and the catch reports it.
	/// </summary>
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

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sharedMesh(System.IntPtr L)
	{
		// This is declared outside the try so the catch can pass the fetched target along with the
		// nil-index message. It is still null there if ToObject returned null or threw.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.MeshFilter obj = (UnityEngine.MeshFilter)o;
			UnityEngine.Mesh ret = obj.sharedMesh;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sharedMesh on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sharedMesh(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.MeshFilter obj = (UnityEngine.MeshFilter)o;
			// CheckObject checks slot 2 against Mesh before the assignment. A wrongly typed value
			// fails here, and the MeshFilter keeps its previous sharedMesh.
			UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Mesh));
			obj.sharedMesh = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sharedMesh on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mesh(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.MeshFilter obj = (UnityEngine.MeshFilter)o;
			UnityEngine.Mesh ret = obj.mesh;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mesh on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mesh(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.MeshFilter obj = (UnityEngine.MeshFilter)o;
			UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Mesh));
			obj.mesh = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mesh on a nil value");
		}
	}
}
