/// <summary>
/// Exposes XAction to Lua as the class "XAction", with a constructor "New", a static "Call" and a
/// "__tostring" handler. Register opens the class, registers the three functions and then closes
/// it. The delegates are held in static fields, so the same instances are reused each time Register
/// runs.
/// </summary>
public class XActionWrap
{
	private static LuaInterface.LuaCSFunction callFunction;

	private static LuaInterface.LuaCSFunction newFunction;

	private static LuaInterface.LuaCSFunction toStringFunction;

	public XActionWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(XAction), typeof(object), "XAction");

		var callState = L;
		var callName = "Call";

		// The delegate is created on the first Register and reused afterwards.
		if ((object)callFunction == null)
		{
			callFunction = Call;
		}

		callState.RegFunction(callName, callFunction);

		var newState = L;
		var newName = "New";

		if ((object)newFunction == null)
		{
			newFunction = _CreateXAction;
		}

		newState.RegFunction(newName, newFunction);

		var toStringState = L;
		var toStringName = "__tostring";

		if ((object)toStringFunction == null)
		{
			toStringFunction = LuaInterface.ToLua.op_ToString;
		}

		toStringState.RegFunction(toStringName, toStringFunction);

		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateXAction(System.IntPtr L)
	{
		try
		{
			var count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs an object; any argument makes New raise a
			// Lua error.
			if (count == 0)
			{
				var action = new XAction();

				LuaInterface.ToLua.PushObject(L, action);

				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: XAction.New");
		}

		catch (System.Exception ex)
		{
			// Exceptions become Lua errors instead of propagating out of the callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Call(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, a Lua function convertible to System.Action, is required;
			// nothing is returned to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			var callback = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 1);

			XAction.Call(callback);

			return 0;
		}

		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex);
		}
	}
}
