/*
 * Exposes Unity3DAppleStoreListener to Lua through ToLua as a class whose only base is object. Lua
 * can create an instance with New, reach the shared instance through the read-only Me property,
 * and call InitlializeStore and InitProduct on an instance. It can also assign the write-only
 * purchaseNotifyUrl and notifyCheckKey strings. Each callback validates its stack arguments,
 * forwards them to the C# object, and turns any exception into a Lua error through
 * toluaL_exception.
 */
using System;
using LuaInterface;

public class Unity3DAppleStoreListenerWrap
{
	/// <summary>
	/// Each delegate is created once and kept in a static field, so it stays referenced while
	/// native Lua code may call it. Repeated Register calls reuse the cached delegates.
	/// </summary>
	private static LuaInterface.LuaCSFunction initlializeStoreFunction;
	private static LuaInterface.LuaCSFunction initProductFunction;
	private static LuaInterface.LuaCSFunction createFunction;
	private static LuaInterface.LuaCSFunction toStringFunction;
	/// <summary>
	/// meGetter is bound with no setter. The two setters below are bound with no getter, so Lua can
	/// only assign those strings.
	/// </summary>
	private static LuaInterface.LuaCSFunction meGetter;
	private static LuaInterface.LuaCSFunction purchaseNotifyUrlSetter;
	private static LuaInterface.LuaCSFunction notifyCheckKeySetter;

	public Unity3DAppleStoreListenerWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Unity3DAppleStoreListener), typeof(object), "Unity3DAppleStoreListener");
		LuaInterface.LuaState num = L;
		string str = "InitlializeStore";
		if (Unity3DAppleStoreListenerWrap.initlializeStoreFunction == null)
		{
			Unity3DAppleStoreListenerWrap.initlializeStoreFunction = new LuaInterface.LuaCSFunction(Unity3DAppleStoreListenerWrap.InitlializeStore);
		}
		num.RegFunction(str, Unity3DAppleStoreListenerWrap.initlializeStoreFunction);
		LuaInterface.LuaState luaState = L;
		string str1 = "InitProduct";
		if (Unity3DAppleStoreListenerWrap.initProductFunction == null)
		{
			Unity3DAppleStoreListenerWrap.initProductFunction = new LuaInterface.LuaCSFunction(Unity3DAppleStoreListenerWrap.InitProduct);
		}
		luaState.RegFunction(str1, Unity3DAppleStoreListenerWrap.initProductFunction);
		LuaInterface.LuaState num1 = L;
		// The constructor is bound under the name New, which is how Lua scripts create an
		// instance.
		string str2 = "New";
		if (Unity3DAppleStoreListenerWrap.createFunction == null)
		{
			Unity3DAppleStoreListenerWrap.createFunction = new LuaInterface.LuaCSFunction(Unity3DAppleStoreListenerWrap._CreateUnity3DAppleStoreListener);
		}
		num1.RegFunction(str2, Unity3DAppleStoreListenerWrap.createFunction);
		LuaInterface.LuaState luaState1 = L;
		string str3 = "__tostring";
		if (Unity3DAppleStoreListenerWrap.toStringFunction == null)
		{
			Unity3DAppleStoreListenerWrap.toStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString);
		}
		luaState1.RegFunction(str3, Unity3DAppleStoreListenerWrap.toStringFunction);
		LuaInterface.LuaState num2 = L;
		string str4 = "Me";
		if (Unity3DAppleStoreListenerWrap.meGetter == null)
		{
			Unity3DAppleStoreListenerWrap.meGetter = new LuaInterface.LuaCSFunction(Unity3DAppleStoreListenerWrap.get_Me);
		}
		num2.RegVar(str4, Unity3DAppleStoreListenerWrap.meGetter, (LuaInterface.LuaCSFunction)null);
		LuaInterface.LuaState luaState2 = L;
		string str5 = "purchaseNotifyUrl";
		if (Unity3DAppleStoreListenerWrap.purchaseNotifyUrlSetter == null)
		{
			Unity3DAppleStoreListenerWrap.purchaseNotifyUrlSetter = new LuaInterface.LuaCSFunction(Unity3DAppleStoreListenerWrap.set_purchaseNotifyUrl);
		}
		// A null getter makes purchaseNotifyUrl write-only from Lua, and notifyCheckKey below is
		// bound the same way.
		luaState2.RegVar(str5, (LuaInterface.LuaCSFunction)null, Unity3DAppleStoreListenerWrap.purchaseNotifyUrlSetter);
		LuaInterface.LuaState num3 = L;
		string str6 = "notifyCheckKey";
		if (Unity3DAppleStoreListenerWrap.notifyCheckKeySetter == null)
		{
			Unity3DAppleStoreListenerWrap.notifyCheckKeySetter = new LuaInterface.LuaCSFunction(Unity3DAppleStoreListenerWrap.set_notifyCheckKey);
		}
		num3.RegVar(str6, (LuaInterface.LuaCSFunction)null, Unity3DAppleStoreListenerWrap.notifyCheckKeySetter);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUnity3DAppleStoreListener(IntPtr L)
	{
		int num;
		try
		{
			// Only a call with no arguments is accepted, as in Unity3DAppleStoreListener.New(). A
			// colon call or any argument makes the count nonzero and raises the constructor error.
			int num1 = LuaDLL.lua_gettop(L);
			if (num1 == 0)
			{
				Unity3DAppleStoreListener unity3DAppleStoreListener = new Unity3DAppleStoreListener();
				// PushObject hands the new instance to Lua, and returning 1 reports that single
				// result.
				ToLua.PushObject(L, unity3DAppleStoreListener);
				num = 1;
			}
			else
			{
				num = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Unity3DAppleStoreListener.New");
			}
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitlializeStore(IntPtr L)
	{
		int num;
		try
		{
			// Two slots are required: the instance, and a Lua value that CheckStringArray converts
			// to a string[] and that is passed on whole.
			ToLua.CheckArgsCount(L, 2);
			Unity3DAppleStoreListener unity3DAppleStoreListener = (Unity3DAppleStoreListener)ToLua.CheckObject<Unity3DAppleStoreListener>(L, 1);
			string[] strArrays = ToLua.CheckStringArray(L, 2);
			unity3DAppleStoreListener.InitlializeStore(strArrays);
			num = 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitProduct(IntPtr L)
	{
		int num;
		try
		{
			// Seven slots are required: the instance at index 1 and six strings at indexes 2
			// through 7. The strings are passed to InitProduct in that order, so the Lua call must
			// follow the C# parameter order.
			ToLua.CheckArgsCount(L, 7);
			Unity3DAppleStoreListener unity3DAppleStoreListener = (Unity3DAppleStoreListener)ToLua.CheckObject<Unity3DAppleStoreListener>(L, 1);
			string str = ToLua.CheckString(L, 2);
			string str1 = ToLua.CheckString(L, 3);
			string str2 = ToLua.CheckString(L, 4);
			string str3 = ToLua.CheckString(L, 5);
			string str4 = ToLua.CheckString(L, 6);
			string str5 = ToLua.CheckString(L, 7);
			unity3DAppleStoreListener.InitProduct(str, str1, str2, str3, str4, str5);
			num = 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Me(IntPtr L)
	{
		int num;
		try
		{
			// No arguments are read from the stack; this pushes the static
			// Unity3DAppleStoreListener.Me.
			ToLua.PushObject(L, Unity3DAppleStoreListener.Me);
			num = 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_notifyCheckKey(IntPtr L)
	{
		int num;
		object obj = null;
		try
		{
			// A setter receives the instance at index 1 and the assigned value at index 2. A nil
			// instance leaves obj null, so the failure is reported as indexing notifyCheckKey on
			// nil. A value that is not a string fails CheckString and also becomes a Lua error.
			obj = ToLua.ToObject(L, 1);
			Unity3DAppleStoreListener unity3DAppleStoreListener = (Unity3DAppleStoreListener)obj;
			string str = ToLua.CheckString(L, 2);
			unity3DAppleStoreListener.notifyCheckKey = str;
			num = 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index notifyCheckKey on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_purchaseNotifyUrl(IntPtr L)
	{
		int num;
		object obj = null;
		try
		{
			// This follows the same pattern as the notifyCheckKey setter, with purchaseNotifyUrl
			// named in the nil message.
			obj = ToLua.ToObject(L, 1);
			Unity3DAppleStoreListener unity3DAppleStoreListener = (Unity3DAppleStoreListener)obj;
			string str = ToLua.CheckString(L, 2);
			unity3DAppleStoreListener.purchaseNotifyUrl = str;
			num = 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index purchaseNotifyUrl on a nil value");
		}
		return num;
	}
}
