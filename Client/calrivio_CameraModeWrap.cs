/*
 * Mirrors the calrivio.CameraMode enum into Lua as a table named CameraMode. Each registered name
 * returns one enum member, and IntToEnum turns a plain number into the enum type. After EndEnum,
 * Register installs CheckType and Push into tolua's generic trait hooks. Other bindings, such as
 * the camera frames' Mode getters, then check and push CameraMode values through these routines.
 * Register must therefore run before any code pushes or checks a CameraMode on that Lua state.
 */
using LuaInterface;

public class calrivio_CameraModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegVar below passes a null setter, so the enum members are read-only constants on
		// the Lua side.
		L.BeginEnum(typeof(calrivio.CameraMode), "CameraMode");
		L.RegVar("None", get_None, null);
		L.RegVar("Freedom", get_Freedom, null);
		L.RegVar("PassiveLookAt", get_PassiveLookAt, null);
		// Both LOOK_AT and PassiveLookAt are registered as separate names. Each getter pushes its
		// own C# member, so Lua comparisons follow whatever values the C# enum gives them.
		L.RegVar("LOOK_AT", get_LOOK_AT, null);
		L.RegVar("PositiveLookAt", get_PositiveLookAt, null);
		L.RegVar("PassiveLookAtEntity", get_PassiveLookAtEntity, null);
		L.RegVar("LOOK_AT_ENTITY", get_LOOK_AT_ENTITY, null);
		L.RegVar("PassiveLookAtEntityOperate", get_PassiveLookAtEntityOperate, null);
		L.RegVar("FollowTransform", get_FollowTransform, null);
		L.RegVar("FOLLOW_TRANSFORM", get_FOLLOW_TRANSFORM, null);
		L.RegVar("FOLLOW", get_FOLLOW, null);
		L.RegVar("SceneAreaLookAtEntity", get_SceneAreaLookAtEntity, null);
		L.RegVar("AreaLookAtEntity", get_AreaLookAtEntity, null);
		L.RegVar("PassiveLookAtEntityTween", get_PassiveLookAtEntityTween, null);
		L.RegVar("PassiveLookAtEntityOperateStory", get_PassiveLookAtEntityOperateStory, null);
		L.RegVar("bindEntityStoryOperate", get_bindEntityStoryOperate, null);
		L.RegVar("ScriptControl", get_ScriptControl, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are assigned after EndEnum. Generic tolua code that is typed on CameraMode
		// then uses CheckType and Push instead of a generic object path.
		LuaInterface.TypeTraits<calrivio.CameraMode>.Check = CheckType;
		LuaInterface.StackTraits<calrivio.CameraMode>.Push = Push;
	}

	static void Push(System.IntPtr L, calrivio.CameraMode arg)
	{
		// Enum values are pushed through tolua's enum overload of Push, so Lua receives a
		// CameraMode value rather than a raw integer.
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		// CheckEnumType reports whether the value at pos can be taken as a CameraMode. It is used
		// when tolua matches overloads or checks arguments of this type.
		return LuaInterface.TypeChecker.CheckEnumType(typeof(calrivio.CameraMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_None(System.IntPtr L)
	{
		// The getters take no arguments and push the constant, so CameraMode.None in Lua evaluates
		// to this pushed value.
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Freedom(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.Freedom);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PassiveLookAt(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.PassiveLookAt);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LOOK_AT(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.LOOK_AT);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PositiveLookAt(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.PositiveLookAt);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PassiveLookAtEntity(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.PassiveLookAtEntity);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LOOK_AT_ENTITY(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.LOOK_AT_ENTITY);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PassiveLookAtEntityOperate(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.PassiveLookAtEntityOperate);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FollowTransform(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.FollowTransform);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FOLLOW_TRANSFORM(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.FOLLOW_TRANSFORM);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_FOLLOW(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.FOLLOW);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SceneAreaLookAtEntity(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.SceneAreaLookAtEntity);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AreaLookAtEntity(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.AreaLookAtEntity);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PassiveLookAtEntityTween(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.PassiveLookAtEntityTween);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PassiveLookAtEntityOperateStory(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.PassiveLookAtEntityOperateStory);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bindEntityStoryOperate(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.bindEntityStoryOperate);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ScriptControl(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, calrivio.CameraMode.ScriptControl);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber returns 0 for a value that is not a number, and the int cast truncates
		// toward zero. IntToEnum(2.9) therefore becomes 2, and IntToEnum(nil) becomes 0.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// A C# enum cast does no range check, so a number with no named member still produces a
		// CameraMode holding that number.
		calrivio.CameraMode o = (calrivio.CameraMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
