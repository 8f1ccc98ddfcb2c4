/*
 * Exposes UnityEngine.Component to Lua as a class linked to UnityEngine.Object. It covers tag
 * comparison, component lookups on the same object, its children and its parents, the three
 * message-sending calls, equality, string conversion, and the gameObject, transform and tag
 * properties. A method with several C# overloads is bound to one Lua callback. That callback
 * counts stack slots with lua_gettop and, where two overloads share a count, tests argument types
 * before calling the matching overload. Slot 1 always holds the receiver: methods check it with
 * CheckObject<Component>, while property callbacks only cast it. A call that matches no branch is
 * rejected with luaL_throw, and exceptions are re-raised as Lua errors.
 */
using LuaInterface;

public class UnityEngine_ComponentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Component), typeof(UnityEngine.Object), "Component");
		L.RegFunction("CompareTag", CompareTag);
		L.RegFunction("GetComponent", GetComponent);
		L.RegFunction("GetComponentInChildren", GetComponentInChildren);
		L.RegFunction("GetComponentInParent", GetComponentInParent);
		L.RegFunction("GetComponents", GetComponents);
		L.RegFunction("GetComponentsInChildren", GetComponentsInChildren);
		L.RegFunction("GetComponentsInParent", GetComponentsInParent);
		L.RegFunction("SendMessage", SendMessage);
		L.RegFunction("SendMessageUpwards", SendMessageUpwards);
		L.RegFunction("BroadcastMessage", BroadcastMessage);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("gameObject", get_gameObject, null);
		L.RegVar("transform", get_transform, null);
		L.RegVar("tag", get_tag, set_tag);
		L.EndClass();
	}

	/// <summary>
	/// CheckArgsCount requires exactly the receiver and a tag. Both are type-checked before
	/// CompareTag runs, and one boolean is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CompareTag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.CompareTag(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads share a count of two, so the type of slot 2 decides. A System.Type goes to
	/// GetComponent(Type) and a string goes to GetComponent(string). Any other count or slot-2 type
	/// reaches luaL_throw. Either branch pushes one value, which Unity returns as null when nothing
	/// matches.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Type>(L, 2))
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				UnityEngine.Component o = obj.GetComponent(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string>(L, 2))
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Component o = obj.GetComponent(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Component.GetComponent");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatch is by count alone. Two slots call GetComponentInChildren(Type), and three add a
	/// boolean passed as Unity's includeInactive argument. Slot 2 is read only as a System.Type
	/// through CheckMonoType; there is no string branch as in GetComponent.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentInChildren(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				UnityEngine.Component o = obj.GetComponentInChildren(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Component o = obj.GetComponentInChildren(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Component.GetComponentInChildren");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Only the single-Type form is bound. CheckArgsCount enforces exactly two slots, the receiver
	/// and the type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentInParent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
			System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
			UnityEngine.Component o = obj.GetComponentInParent(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// With two slots, the matches come back as one pushed array. With three, slot 3 must be a
	/// List&lt;Component&gt; that Unity fills in place; nothing is pushed and 0 is returned. In
	/// that form, comp:GetComponents(t, list) returns nothing in Lua, and the caller reads the
	/// results from list afterwards.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponents(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				UnityEngine.Component[] o = obj.GetComponents(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				System.Collections.Generic.List<UnityEngine.Component> arg1 = (System.Collections.Generic.List<UnityEngine.Component>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Component>));
				obj.GetComponents(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Component.GetComponents");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two slots search with Unity's default for inactive children, and a third slot supplies
	/// includeInactive as a boolean. Both forms push one array and return 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentsInChildren(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				UnityEngine.Component[] o = obj.GetComponentsInChildren(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Component[] o = obj.GetComponentsInChildren(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Component.GetComponentsInChildren");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same count dispatch as GetComponentsInChildren. The optional third slot is the
	/// includeInactive boolean, and the result is always one pushed array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetComponentsInParent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				UnityEngine.Component[] o = obj.GetComponentsInParent(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				System.Type arg0 = LuaInterface.ToLua.CheckMonoType(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.Component[] o = obj.GetComponentsInParent(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Component.GetComponentsInParent");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts four shapes: name only; name and options; name and a parameter; and name, parameter
	/// and options. The two three-slot shapes are told apart by type. The options test runs first
	/// because the parameter branch accepts slot 3 as any object through ToVarObject, so an options
	/// value would also satisfy it. Checked in the other order, options would be delivered as the
	/// message parameter instead of changing how the message is sent. Every branch returns 0 since
	/// nothing is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendMessage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.SendMessage(arg0);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.SendMessageOptions>(L, 2))
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.SendMessageOptions arg1 = (UnityEngine.SendMessageOptions)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.SendMessageOptions));
				obj.SendMessage(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, object>(L, 2))
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				obj.SendMessage(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.SendMessageOptions));
				obj.SendMessage(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Component.SendMessage");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike SendMessage, the three-slot form is chosen by count alone and always treats slot 3 as
	/// the message parameter, so an options value there is delivered as that parameter. To pass
	/// options, all four slots are needed, with the parameter in slot 3 and the options in slot 4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendMessageUpwards(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.SendMessageUpwards(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				obj.SendMessageUpwards(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.SendMessageOptions));
				obj.SendMessageUpwards(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Component.SendMessageUpwards");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same count-only dispatch as SendMessageUpwards. Slot 3 is always the parameter, read with
	/// ToVarObject, and options are read only from slot 4 in the four-slot form.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BroadcastMessage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.BroadcastMessage(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				obj.BroadcastMessage(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Component obj = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
				UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.SendMessageOptions));
				obj.BroadcastMessage(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Component.BroadcastMessage");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Casts both values to UnityEngine.Object and compares them with Unity's ==. A destroyed
	/// component therefore equals null, and a non-Unity argument fails the cast inside the try.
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

	/// <summary>
	/// Read-only, registered with a null setter. A nil receiver becomes null through the cast and
	/// throws on the property read, which the catch reports with the nil-index message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Component obj = (UnityEngine.Component)o;
			UnityEngine.GameObject ret = obj.gameObject;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	/// <summary>
	/// Read-only, with the same nil-receiver handling as get_gameObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_transform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Component obj = (UnityEngine.Component)o;
			UnityEngine.Transform ret = obj.transform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index transform on a nil value");
		}
	}

	/// <summary>
	/// The tag string is pushed with lua_pushstring and arrives in Lua as a plain string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Component obj = (UnityEngine.Component)o;
			string ret = obj.tag;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tag on a nil value");
		}
	}

	/// <summary>
	/// CheckString validates slot 2 before the assignment. Unity throws when the tag is not defined
	/// in the project, and the catch turns that into a Lua error, leaving the tag unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tag(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Component obj = (UnityEngine.Component)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.tag = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tag on a nil value");
		}
	}
}
