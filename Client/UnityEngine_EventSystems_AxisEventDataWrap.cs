/*
 * Exposes Unity's AxisEventData to Lua. Register opens a Lua class for it with BaseEventData as
 * its base, adds a constructor named New, a __tostring handler, and getter/setter pairs for
 * moveVector and moveDir, then closes the class. Each callback reads its arguments from the Lua
 * stack, uses the C# member, pushes any result and returns how many values it pushed. Exceptions
 * are caught and handed to toluaL_exception rather than left to unwind out of the callback.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_AxisEventDataWrap
{
	/// <summary>
	/// The static fields keep the delegates passed to Lua referenced, so each delegate is created
	/// only once even if Register runs again.
	/// </summary>
	static LuaCSFunction createFunction;
	static LuaCSFunction toStringFunction;
	static LuaCSFunction getMoveVectorFunction;
	static LuaCSFunction setMoveVectorFunction;
	static LuaCSFunction getMoveDirFunction;
	static LuaCSFunction setMoveDirFunction;

	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call below falls between BeginClass and EndClass.
		L.BeginClass(typeof(UnityEngine.EventSystems.AxisEventData), typeof(UnityEngine.EventSystems.BaseEventData), "AxisEventData");
		if (createFunction == null)
		{
			createFunction = _CreateUnityEngine_EventSystems_AxisEventData;
		}
		L.RegFunction("New", createFunction);
		if (toStringFunction == null)
		{
			toStringFunction = ToLua.op_ToString;
		}
		L.RegFunction("__tostring", toStringFunction);
		if (getMoveVectorFunction == null)
		{
			getMoveVectorFunction = get_moveVector;
		}
		if (setMoveVectorFunction == null)
		{
			setMoveVectorFunction = set_moveVector;
		}
		L.RegVar("moveVector", getMoveVectorFunction, setMoveVectorFunction);
		if (getMoveDirFunction == null)
		{
			getMoveDirFunction = get_moveDir;
		}
		if (setMoveDirFunction == null)
		{
			setMoveDirFunction = set_moveDir;
		}
		L.RegVar("moveDir", getMoveDirFunction, setMoveDirFunction);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_EventSystems_AxisEventData(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. Only a single EventSystem argument is accepted,
			// so calls like New() or New(es, 5) fall through to the throw.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.EventSystems.EventSystem arg0 = (UnityEngine.EventSystems.EventSystem)ToLua.CheckObject<UnityEngine.EventSystems.EventSystem>(L, 1);
				UnityEngine.EventSystems.AxisEventData obj = new UnityEngine.EventSystems.AxisEventData(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.EventSystems.AxisEventData.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveVector(IntPtr L)
	{
		object o = null;

		try
		{
			// Stack index 1 holds the instance being indexed. If it is nil or another type, the
			// cast or member read throws, and the catch passes o so the error can report a nil
			// value.
			o = ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.AxisEventData obj = (UnityEngine.EventSystems.AxisEventData)o;
			UnityEngine.Vector2 ret = obj.moveVector;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveVector on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveDir(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.AxisEventData obj = (UnityEngine.EventSystems.AxisEventData)o;
			UnityEngine.EventSystems.MoveDirection ret = obj.moveDir;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveDir on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveVector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.AxisEventData obj = (UnityEngine.EventSystems.AxisEventData)o;
			// The value to assign sits at stack index 2. Setters push nothing and so return 0.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.moveVector = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveVector on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveDir(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.EventSystems.AxisEventData obj = (UnityEngine.EventSystems.AxisEventData)o;
			// CheckObject validates that index 2 holds a MoveDirection before the cast, so a value
			// of the wrong type raises an error instead of being assigned.
			UnityEngine.EventSystems.MoveDirection arg0 = (UnityEngine.EventSystems.MoveDirection)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.MoveDirection));
			obj.moveDir = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveDir on a nil value");
		}
	}
}
