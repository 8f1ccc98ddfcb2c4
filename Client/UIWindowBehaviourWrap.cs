/*
 * Exposes UIWindowBehaviour to Lua through ToLua. Register opens a class table whose base is
 * IRecyclableComponent, binds each callable method and each read-only property under its Lua name,
 * and then closes the class. Each bound entry is a static callback that reads its arguments off
 * the Lua stack by position, checks their count and types, forwards the call to the C# object, and
 * returns how many values it pushed back. An exception thrown inside a callback, including a
 * failed argument check, is caught and passed to LuaDLL.toluaL_exception, so it surfaces as a Lua
 * error instead of unwinding into native code. None of these names exist on the Lua side until
 * Register has run.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIWindowBehaviourWrap
{
	/// <summary>
	/// Each delegate is created once and kept in a static field, so it stays referenced while
	/// native Lua code may call through it. The null checks in Register make later Register calls
	/// reuse the same delegate instead of allocating a new one.
	/// </summary>
	private static LuaInterface.LuaCSFunction getFunction;
	private static LuaInterface.LuaCSFunction fillLuaControlListFunction;
	private static LuaInterface.LuaCSFunction removeLuaObjectFunction;
	private static LuaInterface.LuaCSFunction removeAllEventsFunction;
	private static LuaInterface.LuaCSFunction manualRecycleFunction;
	private static LuaInterface.LuaCSFunction requestSetCanvasOverrideSortingOnEnableFunction;
	private static LuaInterface.LuaCSFunction setCachedImageSpriteFunction;
	private static LuaInterface.LuaCSFunction getCachedAssetFunction;
	private static LuaInterface.LuaCSFunction addCachedAssetFunction;
	private static LuaInterface.LuaCSFunction equalityFunction;
	private static LuaInterface.LuaCSFunction toStringFunction;
	/// <summary>
	/// These hold the getters for the four UnityEvent fields and for LuaObject. Register pairs each
	/// getter with a null setter, so Lua can read these members but has no setter to assign them
	/// through.
	/// </summary>
	private static LuaInterface.LuaCSFunction onEnableGetter;
	private static LuaInterface.LuaCSFunction onDisableGetter;
	private static LuaInterface.LuaCSFunction onRecycleGetter;
	private static LuaInterface.LuaCSFunction onDestroyGetter;
	private static LuaInterface.LuaCSFunction luaObjectGetter;

	public UIWindowBehaviourWrap()
	{
	}

	/// <summary>
	/// Every binding is added to the class opened by BeginClass. The string passed with each
	/// delegate is the key Lua code uses, so renaming a string changes the Lua API while the C#
	/// method stays the same.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming IRecyclableComponent as the base type links this class to that registered type,
		// so members not bound here are looked up there.
		L.BeginClass(typeof(UIWindowBehaviour), typeof(IRecyclableComponent), "UIWindowBehaviour");
		LuaInterface.LuaState num = L;
		string str = "Get";
		if (UIWindowBehaviourWrap.getFunction == null)
		{
			UIWindowBehaviourWrap.getFunction = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.Get);
		}
		num.RegFunction(str, UIWindowBehaviourWrap.getFunction);
		LuaInterface.LuaState luaState = L;
		string str1 = "FillLuaControlList";
		if (UIWindowBehaviourWrap.fillLuaControlListFunction == null)
		{
			UIWindowBehaviourWrap.fillLuaControlListFunction = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.FillLuaControlList);
		}
		luaState.RegFunction(str1, UIWindowBehaviourWrap.fillLuaControlListFunction);
		LuaInterface.LuaState num1 = L;
		string str2 = "RemoveLuaObject";
		if (UIWindowBehaviourWrap.removeLuaObjectFunction == null)
		{
			UIWindowBehaviourWrap.removeLuaObjectFunction = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.RemoveLuaObject);
		}
		num1.RegFunction(str2, UIWindowBehaviourWrap.removeLuaObjectFunction);
		LuaInterface.LuaState luaState1 = L;
		string str3 = "RemoveAllEvents";
		if (UIWindowBehaviourWrap.removeAllEventsFunction == null)
		{
			UIWindowBehaviourWrap.removeAllEventsFunction = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.RemoveAllEvents);
		}
		luaState1.RegFunction(str3, UIWindowBehaviourWrap.removeAllEventsFunction);
		LuaInterface.LuaState num2 = L;
		string str4 = "ManualRecycle";
		if (UIWindowBehaviourWrap.manualRecycleFunction == null)
		{
			UIWindowBehaviourWrap.manualRecycleFunction = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.ManualRecycle);
		}
		num2.RegFunction(str4, UIWindowBehaviourWrap.manualRecycleFunction);
		LuaInterface.LuaState luaState2 = L;
		string str5 = "RequestSetCanvasOverrideSortingOnEnable";
		if (UIWindowBehaviourWrap.requestSetCanvasOverrideSortingOnEnableFunction == null)
		{
			UIWindowBehaviourWrap.requestSetCanvasOverrideSortingOnEnableFunction = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.RequestSetCanvasOverrideSortingOnEnable);
		}
		luaState2.RegFunction(str5, UIWindowBehaviourWrap.requestSetCanvasOverrideSortingOnEnableFunction);
		LuaInterface.LuaState num3 = L;
		string str6 = "SetCachedImageSprite";
		if (UIWindowBehaviourWrap.setCachedImageSpriteFunction == null)
		{
			UIWindowBehaviourWrap.setCachedImageSpriteFunction = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.SetCachedImageSprite);
		}
		num3.RegFunction(str6, UIWindowBehaviourWrap.setCachedImageSpriteFunction);
		LuaInterface.LuaState luaState3 = L;
		string str7 = "GetCachedAsset";
		if (UIWindowBehaviourWrap.getCachedAssetFunction == null)
		{
			UIWindowBehaviourWrap.getCachedAssetFunction = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.GetCachedAsset);
		}
		luaState3.RegFunction(str7, UIWindowBehaviourWrap.getCachedAssetFunction);
		LuaInterface.LuaState num4 = L;
		string str8 = "AddCachedAsset";
		if (UIWindowBehaviourWrap.addCachedAssetFunction == null)
		{
			UIWindowBehaviourWrap.addCachedAssetFunction = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.AddCachedAsset);
		}
		num4.RegFunction(str8, UIWindowBehaviourWrap.addCachedAssetFunction);
		LuaInterface.LuaState luaState4 = L;
		// __eq is Lua's metamethod for ==, so comparing two of these userdata in Lua runs
		// op_Equality.
		string str9 = "__eq";
		if (UIWindowBehaviourWrap.equalityFunction == null)
		{
			UIWindowBehaviourWrap.equalityFunction = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.op_Equality);
		}
		luaState4.RegFunction(str9, UIWindowBehaviourWrap.equalityFunction);
		LuaInterface.LuaState num5 = L;
		// __tostring is bound to ToLua's shared op_ToString, so tostring() on an instance goes to
		// that helper rather than to a wrapper defined here.
		string str10 = "__tostring";
		if (UIWindowBehaviourWrap.toStringFunction == null)
		{
			UIWindowBehaviourWrap.toStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString);
		}
		num5.RegFunction(str10, UIWindowBehaviourWrap.toStringFunction);
		LuaInterface.LuaState luaState5 = L;
		string str11 = "onEnable";
		if (UIWindowBehaviourWrap.onEnableGetter == null)
		{
			UIWindowBehaviourWrap.onEnableGetter = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.get_onEnable);
		}
		// The third argument to RegVar is the setter. Passing null binds no setter, and the same
		// holds for the four properties below.
		luaState5.RegVar(str11, UIWindowBehaviourWrap.onEnableGetter, (LuaInterface.LuaCSFunction)null);
		LuaInterface.LuaState num6 = L;
		string str12 = "onDisable";
		if (UIWindowBehaviourWrap.onDisableGetter == null)
		{
			UIWindowBehaviourWrap.onDisableGetter = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.get_onDisable);
		}
		num6.RegVar(str12, UIWindowBehaviourWrap.onDisableGetter, (LuaInterface.LuaCSFunction)null);
		LuaInterface.LuaState luaState6 = L;
		string str13 = "onRecycle";
		if (UIWindowBehaviourWrap.onRecycleGetter == null)
		{
			UIWindowBehaviourWrap.onRecycleGetter = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.get_onRecycle);
		}
		luaState6.RegVar(str13, UIWindowBehaviourWrap.onRecycleGetter, (LuaInterface.LuaCSFunction)null);
		LuaInterface.LuaState num7 = L;
		string str14 = "onDestroy";
		if (UIWindowBehaviourWrap.onDestroyGetter == null)
		{
			UIWindowBehaviourWrap.onDestroyGetter = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.get_onDestroy);
		}
		num7.RegVar(str14, UIWindowBehaviourWrap.onDestroyGetter, (LuaInterface.LuaCSFunction)null);
		LuaInterface.LuaState luaState7 = L;
		string str15 = "LuaObject";
		if (UIWindowBehaviourWrap.luaObjectGetter == null)
		{
			UIWindowBehaviourWrap.luaObjectGetter = new LuaInterface.LuaCSFunction(UIWindowBehaviourWrap.get_LuaObject);
		}
		luaState7.RegVar(str15, UIWindowBehaviourWrap.luaObjectGetter, (LuaInterface.LuaCSFunction)null);
		// EndClass closes the class that BeginClass opened, so every RegFunction and RegVar call
		// above must run between the two.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method so native Lua code can call it back when the code is
	/// compiled ahead of time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Get(IntPtr L)
	{
		int num;
		try
		{
			// Expects exactly two arguments, a GameObject at index 1 and a Lua table at index 2.
			// There is no self argument, so Lua must call this with a dot; a colon call adds a
			// third slot and fails the count.
			ToLua.CheckArgsCount(L, 2);
			GameObject gameObject = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			LuaInterface.LuaTable luaTable = ToLua.CheckLuaTable(L, 2);
			UIWindowBehaviour uIWindowBehaviour = UIWindowBehaviour.Get(gameObject, luaTable);
			// Returning 1 tells Lua that one value was pushed, the behaviour returned by
			// UIWindowBehaviour.Get.
			ToLua.Push(L, uIWindowBehaviour);
			num = 1;
		}
		catch (Exception exception)
		{
			// Any failure above, such as a wrong argument count or a stack value of the wrong
			// type, is turned into a Lua error here.
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FillLuaControlList(IntPtr L)
	{
		int num;
		try
		{
			// In a colon call from Lua, index 1 is the window itself and index 2 must be a Lua
			// function, so exactly two stack slots are required.
			ToLua.CheckArgsCount(L, 2);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)ToLua.CheckObject<UIWindowBehaviour>(L, 1);
			LuaInterface.LuaFunction luaFunction = ToLua.CheckLuaFunction(L, 2);
			uIWindowBehaviour.FillLuaControlList(luaFunction);
			// Returning 0 means nothing is pushed back to Lua.
			num = 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCachedAsset(IntPtr L)
	{
		int num;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)ToLua.CheckObject<UIWindowBehaviour>(L, 1);
			// The string at index 2 is the lookup key. Whatever GetCachedAsset returns for that
			// key is pushed as the single result.
			string str = ToLua.CheckString(L, 2);
			UnityEngine.Object cachedAsset = uIWindowBehaviour.GetCachedAsset(str);
			ToLua.Push(L, cachedAsset);
			num = 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int num;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. If an operand is not a UnityEngine.Object, the cast
			// throws and the comparison becomes a Lua error instead of returning false.
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so equality follows Unity's rules,
			// under which a destroyed object compares equal to null, rather than comparing Lua
			// userdata identity.
			bool flag = @object == object1;
			LuaDLL.lua_pushboolean(L, flag);
			num = 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LuaObject(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever ToObject returned on to
		// toluaL_exception.
		object obj = null;
		int num;
		try
		{
			// Property getters have no argument-count check and receive the instance at index 1.
			// If that value is nil, obj stays null, the cast of null still succeeds, and reading
			// LuaObject throws. The catch then reports the error with the "attempt to index
			// LuaObject on a nil value" message.
			obj = ToLua.ToObject(L, 1);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)obj;
			LuaTable luaObject = uIWindowBehaviour.LuaObject;
			ToLua.Push(L, luaObject);
			num = 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index LuaObject on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onDestroy(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			// This follows the same pattern as the LuaObject getter; a nil instance is reported as
			// indexing onDestroy on nil.
			obj = ToLua.ToObject(L, 1);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)obj;
			UnityEngine.Events.UnityEvent unityEvent = uIWindowBehaviour.onDestroy;
			ToLua.PushObject(L, unityEvent);
			num = 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index onDestroy on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onDisable(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			// This follows the same pattern as the LuaObject getter, and the error message names
			// onDisable.
			obj = ToLua.ToObject(L, 1);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)obj;
			UnityEngine.Events.UnityEvent unityEvent = uIWindowBehaviour.onDisable;
			ToLua.PushObject(L, unityEvent);
			num = 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index onDisable on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onEnable(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			// This follows the same pattern as the LuaObject getter, and the error message names
			// onEnable.
			obj = ToLua.ToObject(L, 1);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)obj;
			UnityEngine.Events.UnityEvent unityEvent = uIWindowBehaviour.onEnable;
			ToLua.PushObject(L, unityEvent);
			num = 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index onEnable on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onRecycle(IntPtr L)
	{
		object obj = null;
		int num;
		try
		{
			// This follows the same pattern as the LuaObject getter, and the error message names
			// onRecycle.
			obj = ToLua.ToObject(L, 1);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)obj;
			UnityEngine.Events.UnityEvent unityEvent = uIWindowBehaviour.onRecycle;
			ToLua.PushObject(L, unityEvent);
			num = 1;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index onRecycle on a nil value");
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ManualRecycle(IntPtr L)
	{
		int num;
		try
		{
			// Only the window itself is expected, so a colon call with no extra arguments gives a
			// count of one.
			ToLua.CheckArgsCount(L, 1);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)ToLua.CheckObject<UIWindowBehaviour>(L, 1);
			uIWindowBehaviour.ManualRecycle();
			num = 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAllEvents(IntPtr L)
	{
		int num;
		try
		{
			// The instance is the only argument, and nothing is returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)ToLua.CheckObject<UIWindowBehaviour>(L, 1);
			uIWindowBehaviour.RemoveAllEvents();
			num = 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveLuaObject(IntPtr L)
	{
		int num;
		try
		{
			// The instance is the only argument, and nothing is returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)ToLua.CheckObject<UIWindowBehaviour>(L, 1);
			uIWindowBehaviour.RemoveLuaObject();
			num = 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestSetCanvasOverrideSortingOnEnable(IntPtr L)
	{
		int num;
		try
		{
			// The instance is the only argument. The request is forwarded as is, and nothing is
			// returned.
			ToLua.CheckArgsCount(L, 1);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)ToLua.CheckObject<UIWindowBehaviour>(L, 1);
			uIWindowBehaviour.RequestSetCanvasOverrideSortingOnEnable();
			num = 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCachedImageSprite(IntPtr L)
	{
		int num;
		try
		{
			// The overload is chosen by the total argument count, self included. For example,
			// win:SetCachedImageSprite(img, key, cb) has 4 arguments and passes null for the
			// GameObject, while adding a GameObject as a fifth argument forwards it.
			int num1 = LuaDLL.lua_gettop(L);
			if (num1 == 4)
			{
				UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)ToLua.CheckObject<UIWindowBehaviour>(L, 1);
				UnityEngine.UI.Image image = (UnityEngine.UI.Image)ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
				string str = ToLua.CheckString(L, 3);
				// The value at index 4 must convert to a System.Action through CheckDelegate, or
				// the call fails before SetCachedImageSprite runs.
				Action action = (Action)ToLua.CheckDelegate<Action>(L, 4);
				uIWindowBehaviour.SetCachedImageSprite(image, str, action, null);
				num = 0;
			}
			else if (num1 == 5)
			{
				UIWindowBehaviour uIWindowBehaviour1 = (UIWindowBehaviour)ToLua.CheckObject<UIWindowBehaviour>(L, 1);
				UnityEngine.UI.Image image1 = (UnityEngine.UI.Image)ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
				string str1 = ToLua.CheckString(L, 3);
				Action action1 = (Action)ToLua.CheckDelegate<Action>(L, 4);
				GameObject gameObject = (GameObject)ToLua.CheckObject(L, 5, typeof(GameObject));
				uIWindowBehaviour1.SetCachedImageSprite(image1, str1, action1, gameObject);
				num = 0;
			}
			else
			{
				// Any other count, such as 3 or 6, raises a Lua error that names the method.
				num = LuaDLL.luaL_throw(L, "invalid arguments to method: UIWindowBehaviour.SetCachedImageSprite");
			}
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddCachedAsset(IntPtr L)
	{
		int num;
		try
		{
			// Three slots are required: the window, a string key, and then the asset, which must
			// be a UnityEngine.Object. The key and asset are passed to AddCachedAsset, and nothing
			// is returned.
			ToLua.CheckArgsCount(L, 3);
			UIWindowBehaviour uIWindowBehaviour = (UIWindowBehaviour)ToLua.CheckObject<UIWindowBehaviour>(L, 1);
			string str = ToLua.CheckString(L, 2);
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 3);
			uIWindowBehaviour.AddCachedAsset(str, @object);
			num = 0;
		}
		catch (Exception exception)
		{
			num = LuaDLL.toluaL_exception(L, exception, null, null);
		}
		return num;
	}
}
