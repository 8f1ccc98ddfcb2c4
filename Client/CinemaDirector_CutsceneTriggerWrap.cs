/*
 * Exposes CinemaDirector.CutsceneTrigger to Lua as the class CutsceneTrigger, derived from
 * MonoBehaviour, so scripts can compare two triggers and get or set their Cutscene and PlayOnStart
 * members. Register fills the class table between BeginClass and EndClass. Each callback reads the
 * target from Lua stack slot 1 and any new value from slot 2, then touches the C# object. It
 * returns how many values it pushed and turns any exception into a Lua error through
 * toluaL_exception.
 */
using LuaInterface;

public class CinemaDirector_CutsceneTriggerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(CinemaDirector.CutsceneTrigger), typeof(UnityEngine.MonoBehaviour), "CutsceneTrigger");
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Cutscene", get_Cutscene, set_Cutscene);
		L.RegVar("PlayOnStart", get_PlayOnStart, set_PlayOnStart);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both sides are cast to UnityEngine.Object, so the comparison uses Unity's overloaded
			// equality, under which a destroyed object equals null, that is nil on the Lua side.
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
	static int get_Cutscene(System.IntPtr L)
	{
		// Declared before the try so the catch can hand whatever was read from slot 1 to
		// toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CinemaDirector.CutsceneTrigger obj = (CinemaDirector.CutsceneTrigger)o;
			CinemaDirector.Cutscene ret = obj.Cutscene;
			LuaInterface.ToLua.Push(L, ret);
			// One result pushed, hence 1; the setters push nothing and return 0.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Cutscene on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Cutscene(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CinemaDirector.CutsceneTrigger obj = (CinemaDirector.CutsceneTrigger)o;
			// Slot 2 is validated against the Cutscene type, whereas slot 1 is only cast after
			// ToObject.
			CinemaDirector.Cutscene arg0 = (CinemaDirector.Cutscene)LuaInterface.ToLua.CheckObject(L, 2, typeof(CinemaDirector.Cutscene));
			obj.Cutscene = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Cutscene on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PlayOnStart(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CinemaDirector.CutsceneTrigger obj = (CinemaDirector.CutsceneTrigger)o;
			bool ret = obj.PlayOnStart;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayOnStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PlayOnStart(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CinemaDirector.CutsceneTrigger obj = (CinemaDirector.CutsceneTrigger)o;
			// luaL_checkboolean makes slot 2 a required boolean for this setter.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.PlayOnStart = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayOnStart on a nil value");
		}
	}
}
