/*
 * Exposes Unity's WWWForm to Lua so scripts can build a form and read its headers and encoded
 * data. New creates an empty form. AddField and AddBinaryData add entries, choosing a Unity
 * overload from the argument count and, for AddField, the argument types. headers and data are
 * read-only results of what was added.
 */
using LuaInterface;

public class UnityEngine_WWWFormWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// WWWForm is registered with a null base type, unlike the Unity Object types in the other
		// bindings.
		L.BeginClass(typeof(UnityEngine.WWWForm), null, "WWWForm");
		L.RegFunction("AddField", AddField);
		L.RegFunction("AddBinaryData", AddBinaryData);
		L.RegFunction("New", _CreateUnityEngine_WWWForm);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("headers", get_headers, null);
		L.RegVar("data", get_data, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_WWWForm(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only New() with no arguments is accepted. Any argument makes luaL_throw raise an
			// error.
			if (count == 0)
			{
				UnityEngine.WWWForm obj = new UnityEngine.WWWForm();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.WWWForm.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddField(System.IntPtr L)
	{
		try
		{
			// The count includes the form itself, because these methods are called as
			// form:AddField(...). So 3 means two arguments and 4 means three.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The string,string overload is tried before string,int. For example,
			// form:AddField("name", "bob") takes this branch, while form:AddField("age", 30) fails
			// this check and falls to the next one.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, string>(L, 2))
			{
				UnityEngine.WWWForm obj = (UnityEngine.WWWForm)LuaInterface.ToLua.CheckObject<UnityEngine.WWWForm>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.AddField(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<string, int>(L, 2))
			{
				UnityEngine.WWWForm obj = (UnityEngine.WWWForm)LuaInterface.ToLua.CheckObject<UnityEngine.WWWForm>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// The Lua number is cast to int, which truncates toward zero. For example, 7.9
				// becomes 7 and -2.5 becomes -2.
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.AddField(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.WWWForm obj = (UnityEngine.WWWForm)LuaInterface.ToLua.CheckObject<UnityEngine.WWWForm>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.Text.Encoding arg2 = (System.Text.Encoding)LuaInterface.ToLua.CheckObject(L, 4, typeof(System.Text.Encoding));
				obj.AddField(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.WWWForm.AddField");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddBinaryData(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Counts 3, 4 and 5 mean two, three or four arguments after the form. Each extra
			// argument is a string passed to the next larger AddBinaryData overload.
			if (count == 3)
			{
				UnityEngine.WWWForm obj = (UnityEngine.WWWForm)LuaInterface.ToLua.CheckObject<UnityEngine.WWWForm>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// CheckByteBuffer reads index 3 into a byte[] before it is added to the form.
				byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer(L, 3);
				obj.AddBinaryData(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.WWWForm obj = (UnityEngine.WWWForm)LuaInterface.ToLua.CheckObject<UnityEngine.WWWForm>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer(L, 3);
				string arg2 = LuaInterface.ToLua.CheckString(L, 4);
				obj.AddBinaryData(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				UnityEngine.WWWForm obj = (UnityEngine.WWWForm)LuaInterface.ToLua.CheckObject<UnityEngine.WWWForm>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer(L, 3);
				string arg2 = LuaInterface.ToLua.CheckString(L, 4);
				string arg3 = LuaInterface.ToLua.CheckString(L, 5);
				obj.AddBinaryData(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.WWWForm.AddBinaryData");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_headers(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.WWWForm obj = (UnityEngine.WWWForm)o;
			System.Collections.Generic.Dictionary<string, string> ret = obj.headers;
			// The headers dictionary is pushed with PushObject, so Lua gets a reference to the C#
			// dictionary rather than a Lua table.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index headers on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_data(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.WWWForm obj = (UnityEngine.WWWForm)o;
			byte[] ret = obj.data;
			// data is the form's byte[] pushed through ToLua.Push.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
	}
}
