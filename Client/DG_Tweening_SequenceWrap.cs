/*
 * Exposes DG.Tweening.Sequence's building methods to Lua. Register declares the class with Tween
 * as its base type and binds seven composition methods plus __tostring. Every method follows one
 * pattern: it checks the exact argument count, reads the Sequence from stack index 1 and the
 * remaining arguments in Lua order, and calls the C# method. It then pushes the Sequence that the
 * call returns, so Lua can write chained calls. Any C# exception is turned into a Lua error.
 */
using LuaInterface;

public class DG_Tweening_SequenceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming DG.Tweening.Tween as the base type links this class to the Tween registration
		// made by DG_Tweening_TweenWrap.
		L.BeginClass(typeof(DG.Tweening.Sequence), typeof(DG.Tweening.Tween), "Sequence");
		L.RegFunction("Append", Append);
		L.RegFunction("Prepend", Prepend);
		L.RegFunction("Join", Join);
		L.RegFunction("Insert", Insert);
		L.RegFunction("AppendInterval", AppendInterval);
		L.RegFunction("AppendCallback", AppendCallback);
		L.RegFunction("InsertCallback", InsertCallback);
		// __tostring maps to ToLua.op_ToString, so Lua's tostring on a sequence uses the C#
		// object's text form.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Append(System.IntPtr L)
	{
		try
		{
			// The count includes the sequence itself. seq:Append(t) therefore passes two values,
			// and any other count fails before anything is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence obj = (DG.Tweening.Sequence)LuaInterface.ToLua.CheckObject<DG.Tweening.Sequence>(L, 1);
			DG.Tweening.Tween arg0 = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Tween));
			DG.Tweening.Sequence o = obj.Append(arg0);
			// The returned Sequence is pushed back, which lets a Lua caller write
			// seq:Append(a):Append(b).
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Catching every exception here keeps a C# exception from unwinding through the native
			// Lua caller. toluaL_exception reports it as a Lua error instead.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Prepend(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence obj = (DG.Tweening.Sequence)LuaInterface.ToLua.CheckObject<DG.Tweening.Sequence>(L, 1);
			DG.Tweening.Tween arg0 = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Tween));
			DG.Tweening.Sequence o = obj.Prepend(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Join(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence obj = (DG.Tweening.Sequence)LuaInterface.ToLua.CheckObject<DG.Tweening.Sequence>(L, 1);
			DG.Tweening.Tween arg0 = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Tween));
			DG.Tweening.Sequence o = obj.Join(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Insert(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			DG.Tweening.Sequence obj = (DG.Tweening.Sequence)LuaInterface.ToLua.CheckObject<DG.Tweening.Sequence>(L, 1);
			// The insertion time comes before the tween in Lua order, as in seq:Insert(1.5, t).
			// luaL_checknumber raises a Lua error for a non-number, and the result is narrowed
			// from double to float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			DG.Tweening.Tween arg1 = (DG.Tweening.Tween)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.Tween));
			DG.Tweening.Sequence o = obj.Insert(arg0, arg1);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AppendInterval(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence obj = (DG.Tweening.Sequence)LuaInterface.ToLua.CheckObject<DG.Tweening.Sequence>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			DG.Tweening.Sequence o = obj.AppendInterval(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AppendCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Sequence obj = (DG.Tweening.Sequence)LuaInterface.ToLua.CheckObject<DG.Tweening.Sequence>(L, 1);
			// CheckDelegate turns the Lua value at index 2 into a TweenCallback, so a Lua function
			// can run when the sequence reaches this point.
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			DG.Tweening.Sequence o = obj.AppendCallback(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InsertCallback(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			DG.Tweening.Sequence obj = (DG.Tweening.Sequence)LuaInterface.ToLua.CheckObject<DG.Tweening.Sequence>(L, 1);
			// Same order as Insert: the float time at index 2 and the callback at index 3, with
			// three values counted in total.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			DG.Tweening.TweenCallback arg1 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 3);
			DG.Tweening.Sequence o = obj.InsertCallback(arg0, arg1);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
