/*
 * Gives Lua scripts access to calrivio.TextSpacing components, letting them call ResetWidth and
 * ModifyMesh, compare two instances, and read or write NeedBold and TextSpace. Register binds the
 * static callbacks to Lua names and must run before scripts touch the type. The method callbacks
 * check the receiver's type with CheckObject. The property callbacks only cast what ToObject
 * returns and report any failure with a nil-index message.
 */
using LuaInterface;

/// <summary>
/// Exposes calrivio.TextSpacing, a UI mesh effect, to Lua with its spacing and bold settings plus mesh
/// hooks.
/// </summary>
public class calrivio_TextSpacingWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(calrivio.TextSpacing), typeof(UnityEngine.UI.BaseMeshEffect), "TextSpacing");
		L.RegFunction("ResetWidth", ResetWidth);
		L.RegFunction("ModifyMesh", ModifyMesh);
		// Without __eq, Lua's == on two userdata compares their identity, so this routes the
		// comparison through op_Equality below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("NeedBold", get_NeedBold, set_NeedBold);
		L.RegVar("TextSpace", get_TextSpace, set_TextSpace);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResetWidth(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, the receiver, is accepted, so a call such as obj:ResetWidth(1)
			// fails here.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject rejects a receiver that is not a TextSpacing before the method runs.
			calrivio.TextSpacing obj = (calrivio.TextSpacing)LuaInterface.ToLua.CheckObject<calrivio.TextSpacing>(L, 1);
			obj.ResetWidth();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ModifyMesh(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The two C# overloads are told apart by the type of argument 2, with Mesh tried
			// before VertexHelper, so obj:ModifyMesh(mesh) takes this first branch.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Mesh>(L, 2))
			{
				calrivio.TextSpacing obj = (calrivio.TextSpacing)LuaInterface.ToLua.CheckObject<calrivio.TextSpacing>(L, 1);
				UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaInterface.ToLua.ToObject(L, 2);
				obj.ModifyMesh(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.UI.VertexHelper>(L, 2))
			{
				calrivio.TextSpacing obj = (calrivio.TextSpacing)LuaInterface.ToLua.CheckObject<calrivio.TextSpacing>(L, 1);
				UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)LuaInterface.ToLua.ToObject(L, 2);
				obj.ModifyMesh(arg0);
				return 0;
			}
			else
			{
				// Any other argument count or type, such as a missing second argument or a string,
				// ends up here as a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.TextSpacing.ModifyMesh");
			}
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
			// Both operands are read as plain UnityEngine.Object without a type check, so any two
			// Unity objects can be compared, not only TextSpacing.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// With both sides typed as UnityEngine.Object this uses Unity's overloaded ==, which
			// treats a destroyed object as equal to null.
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
	static int get_NeedBold(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Unlike the method callbacks, property access skips the type check, so a wrong or nil
			// receiver fails in the cast or the read and is reported with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.TextSpacing obj = (calrivio.TextSpacing)o;
			bool ret = obj.NeedBold;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index NeedBold on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TextSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.TextSpacing obj = (calrivio.TextSpacing)o;
			float ret = obj.TextSpace;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TextSpace on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_NeedBold(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.TextSpacing obj = (calrivio.TextSpacing)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.NeedBold = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index NeedBold on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TextSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.TextSpacing obj = (calrivio.TextSpacing)o;
			// The Lua number arrives as a double and is narrowed to float before TextSpace is set.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.TextSpace = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TextSpace on a nil value");
		}
	}
}
