/*
 * Binds calrivioLauncherWindow for Lua through tolua. Register declares the class with
 * MonoBehaviour as its base, along with the SetStepText method, read-write properties for the two
 * Text fields and the Slider, and a read-only static Instance. Every callback follows one pattern:
 * read the arguments from the Lua stack, call or assign on the C# side, push any result, and
 * return how many values were pushed, with every exception routed to toluaL_exception.
 */
using LuaInterface;

public class calrivioLauncherWindowWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivioLauncherWindow), typeof(UnityEngine.MonoBehaviour), "calrivioLauncherWindow");
		L.RegFunction("SetStepText", SetStepText);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("StepDesc", get_StepDesc, set_StepDesc);
		L.RegVar("ProgresSlider", get_ProgresSlider, set_ProgresSlider);
		L.RegVar("ProgresDesc", get_ProgresDesc, set_ProgresDesc);
		// A null setter makes Instance read-only from Lua.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetStepText(System.IntPtr L)
	{
		try
		{
			// The count of four covers the instance in slot 1 plus the three call arguments, so
			// Lua makes this call with colon syntax.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			calrivioLauncherWindow obj = (calrivioLauncherWindow)LuaInterface.ToLua.CheckObject<calrivioLauncherWindow>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checknumber returns a double, which is narrowed to float here.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.SetStepText(arg0, arg1, arg2);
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
			// Unity's overloaded == is used, so a destroyed window equals a null reference.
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
	static int get_StepDesc(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Getters read the instance from slot 1. A nil instance leads to an exception, which
			// toluaL_exception reports together with the index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioLauncherWindow obj = (calrivioLauncherWindow)o;
			UnityEngine.UI.Text ret = obj.StepDesc;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StepDesc on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_StepDesc(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioLauncherWindow obj = (calrivioLauncherWindow)o;
			// Setters take the new value from slot 2, with slot 1 still holding the instance.
			// CheckObject requires the value to be a Text.
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.Text));
			obj.StepDesc = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StepDesc on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ProgresSlider(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioLauncherWindow obj = (calrivioLauncherWindow)o;
			UnityEngine.UI.Slider ret = obj.ProgresSlider;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ProgresSlider on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ProgresSlider(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioLauncherWindow obj = (calrivioLauncherWindow)o;
			// Uses the same setter shape for the Slider; the assignment replaces the reference the
			// window holds.
			UnityEngine.UI.Slider arg0 = (UnityEngine.UI.Slider)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.Slider));
			obj.ProgresSlider = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ProgresSlider on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ProgresDesc(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioLauncherWindow obj = (calrivioLauncherWindow)o;
			UnityEngine.UI.Text ret = obj.ProgresDesc;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ProgresDesc on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ProgresDesc(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivioLauncherWindow obj = (calrivioLauncherWindow)o;
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.Text));
			obj.ProgresDesc = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// The message names the field, so a nil receiver is reported against ProgresDesc.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ProgresDesc on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			// This is a static property, so no instance is read from the stack: the getter pushes
			// whatever calrivioLauncherWindow.Instance holds when it is called.
			calrivioLauncherWindow ret = calrivioLauncherWindow.Instance;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
