/*
 * Exposes calrivioCurveAnimation to Lua through tolua. Register adds the SetCurveItemValue method,
 * the m_CurveItems field as a read-write property, and Unity-aware equality and tostring. Each
 * callback reads its arguments from the Lua stack, calls the C# member, and returns the number of
 * values it pushed.
 */
using LuaInterface;

public class calrivioCurveAnimationWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivioCurveAnimation), typeof(UnityEngine.MonoBehaviour), "calrivioCurveAnimation");
		L.RegFunction("SetCurveItemValue", SetCurveItemValue);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("m_CurveItems", get_m_CurveItems, set_m_CurveItems);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCurveItemValue(System.IntPtr L)
	{
		try
		{
			// Called as anim:SetCurveItemValue(target, type, from, to). The count of 5 includes
			// the instance in slot 1.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			calrivioCurveAnimation obj = (calrivioCurveAnimation)LuaInterface.ToLua.CheckObject<calrivioCurveAnimation>(L, 1);
			UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Component));
			calrivioCurveAnimation.CurveTargetType arg1 = (calrivioCurveAnimation.CurveTargetType)LuaInterface.ToLua.CheckObject(L, 3, typeof(calrivioCurveAnimation.CurveTargetType));
			UnityEngine.Vector4 arg2 = LuaInterface.ToLua.ToVector4(L, 4);
			UnityEngine.Vector4 arg3 = LuaInterface.ToLua.ToVector4(L, 5);
			obj.SetCurveItemValue(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			// Any exception, including a failed argument check, goes to toluaL_exception, and its
			// result is returned, so no C# exception escapes into the native Lua call.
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
			// Uses UnityEngine.Object's overloaded ==, so a destroyed component compares equal to
			// a null reference.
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
	static int get_m_CurveItems(System.IntPtr L)
	{
		object o = null;

		try
		{
			// The instance is read from slot 1 without a type check. A nil or wrong object fails
			// at the cast or at the field access, and that failure is reported with the field
			// name.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioCurveAnimation obj = (calrivioCurveAnimation)o;
			System.Collections.Generic.List<calrivioCurveAnimation.CurveItem> ret = obj.m_CurveItems;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CurveItems on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_CurveItems(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioCurveAnimation obj = (calrivioCurveAnimation)o;
			System.Collections.Generic.List<calrivioCurveAnimation.CurveItem> arg0 = (System.Collections.Generic.List<calrivioCurveAnimation.CurveItem>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<calrivioCurveAnimation.CurveItem>));
			// The new list takes effect from the next Sample.
			obj.m_CurveItems = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_CurveItems on a nil value");
		}
	}
}
