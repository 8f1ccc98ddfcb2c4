/*
 * Binds UniWebView for Lua as a subclass of MonoBehaviour. Register declares the methods Load,
 * Show and Hide, Unity-object equality, string conversion, the read-only Url and eight events.
 * Every callback reads its arguments from the Lua stack L, with the UniWebView itself at index 1,
 * and returns how many results it pushed. Show and Hide pick a C# overload from the argument
 * count. Each event is a pair: the getter hands Lua an EventObject token of the delegate type, and
 * the setter takes one back and adds or removes its function.
 */
using LuaInterface;

public class UniWebViewWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UniWebView), typeof(UnityEngine.MonoBehaviour), "UniWebView");
		L.RegFunction("Load", Load);
		L.RegFunction("Show", Show);
		L.RegFunction("Hide", Hide);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Url is registered with a getter only, so Lua can read the address but this binding gives
		// no way to set it.
		L.RegVar("Url", get_Url, null);
		// Each event is registered as a variable whose getter yields a token and whose setter
		// performs the add or remove, standing in for C# += and -=.
		L.RegVar("OnPageStarted", get_OnPageStarted, set_OnPageStarted);
		L.RegVar("OnPageFinished", get_OnPageFinished, set_OnPageFinished);
		L.RegVar("OnPageErrorReceived", get_OnPageErrorReceived, set_OnPageErrorReceived);
		L.RegVar("OnMessageReceived", get_OnMessageReceived, set_OnMessageReceived);
		L.RegVar("OnShouldClose", get_OnShouldClose, set_OnShouldClose);
		L.RegVar("OnKeyCodeReceived", get_OnKeyCodeReceived, set_OnKeyCodeReceived);
		L.RegVar("OnOrientationChanged", get_OnOrientationChanged, set_OnOrientationChanged);
		L.RegVar("OnWebContentProcessTerminated", get_OnWebContentProcessTerminated, set_OnWebContentProcessTerminated);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Load(System.IntPtr L)
	{
		try
		{
			// Exactly two values must be on the stack, the web view and the string for Load; any
			// other count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject<UniWebView>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Load(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Show(System.IntPtr L)
	{
		try
		{
			// The count includes the web view in slot 1, so 1 means Show got no further arguments;
			// webView:Show(true, 2, 0.5) gives 4 and calls the three-argument overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject<UniWebView>(L, 1);
				bool o = obj.Show();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject<UniWebView>(L, 1);
				// Slot 2 must be a Lua boolean; a number or nil is rejected rather than converted.
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				bool o = obj.Show(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject<UniWebView>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				// The cast truncates the Lua number toward zero, so 2.9 becomes 2 and -1.5 becomes
				// -1.
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				bool o = obj.Show(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject<UniWebView>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// The Lua number is a double and is narrowed to float here, so it may lose
				// precision.
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				bool o = obj.Show(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject<UniWebView>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// CheckDelegate turns the Lua function in slot 5 into a System.Action that Show
				// can call later.
				System.Action arg3 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 5);
				// The boolean Show returns is handed to Lua as the single result.
				bool o = obj.Show(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Zero values, or six or more, reach this branch and raise a Lua error without
				// calling Show.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.Show");
			}
		}
		catch (System.Exception e)
		{
			// Failed argument checks and exceptions thrown by Show itself both end here and become
			// a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Hide(System.IntPtr L)
	{
		try
		{
			// Hide accepts the same five layouts as Show, chosen by the same count that includes
			// the web view in slot 1.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject<UniWebView>(L, 1);
				bool o = obj.Hide();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject<UniWebView>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				bool o = obj.Hide(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject<UniWebView>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				bool o = obj.Hide(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject<UniWebView>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				bool o = obj.Hide(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject<UniWebView>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				System.Action arg3 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 5);
				bool o = obj.Hide(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Any count outside 1 to 5 raises this error without calling Hide.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.Hide");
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
			// Both operands are cast to UnityEngine.Object, so Unity's equality operator decides
			// and a destroyed web view compares equal to nil.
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

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Url(System.IntPtr L)
	{
		// Declared outside the try so the catch can hand toluaL_exception what was read from slot
		// 1, along with the nil-index message, when the cast or the Url read fails.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			string ret = obj.Url;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Url on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnPageStarted(System.IntPtr L)
	{
		// A new EventObject carrying only the delegate type is pushed on every read; it holds no
		// handlers, so reading the event never reveals who is subscribed.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UniWebView.PageStartedDelegate)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnPageStarted(System.IntPtr L)
	{
		try
		{
			// Slot 1 must hold a UniWebView; CheckObject raises a Lua error otherwise.
			UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject(L, 1, typeof(UniWebView));
			LuaInterface.EventObject arg0 = null;

			// Only userdata gets past this gate; a function, nil or table assigned straight to the
			// event takes the error branch, so plain assignment cannot replace the subscribers.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// Userdata that is not an EventObject makes this cast throw, and the catch turns
				// that into a Lua error.
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UniWebView.OnPageStarted' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			// op decides between adding and removing func; an EventObject with neither op changes
			// nothing and the setter still returns normally.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// func must already be a PageStartedDelegate; a delegate of another type makes the
				// cast throw.
				UniWebView.PageStartedDelegate ev = (UniWebView.PageStartedDelegate)arg0.func;
				// Adding the same delegate twice subscribes it twice, so it then runs twice for
				// each event.
				obj.OnPageStarted += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UniWebView.PageStartedDelegate ev = (UniWebView.PageStartedDelegate)arg0.func;
				// Removing a delegate that is not subscribed leaves the event unchanged; when it
				// matches, one subscription is removed.
				obj.OnPageStarted -= ev;
			}

			// A setter pushes nothing, so it reports zero results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnPageFinished(System.IntPtr L)
	{
		// Same token as OnPageStarted but typed with PageFinishedDelegate, the delegate type the
		// setter below casts func to.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UniWebView.PageFinishedDelegate)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnPageFinished(System.IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject(L, 1, typeof(UniWebView));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UniWebView.OnPageFinished' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// A handler whose delegate type is not PageFinishedDelegate, such as one made for
				// OnPageStarted, fails this cast.
				UniWebView.PageFinishedDelegate ev = (UniWebView.PageFinishedDelegate)arg0.func;
				obj.OnPageFinished += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UniWebView.PageFinishedDelegate ev = (UniWebView.PageFinishedDelegate)arg0.func;
				obj.OnPageFinished -= ev;
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnPageErrorReceived(System.IntPtr L)
	{
		// The token is typed with PageErrorReceivedDelegate, the type the setter below casts func
		// to.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UniWebView.PageErrorReceivedDelegate)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnPageErrorReceived(System.IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject(L, 1, typeof(UniWebView));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UniWebView.OnPageErrorReceived' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			// The add and remove branches follow the same op rule as OnPageStarted; any other op
			// is ignored.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				UniWebView.PageErrorReceivedDelegate ev = (UniWebView.PageErrorReceivedDelegate)arg0.func;
				obj.OnPageErrorReceived += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UniWebView.PageErrorReceivedDelegate ev = (UniWebView.PageErrorReceivedDelegate)arg0.func;
				// Removal uses delegate equality, so only a delegate equal to one added earlier
				// comes off.
				obj.OnPageErrorReceived -= ev;
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnMessageReceived(System.IntPtr L)
	{
		// Read from Lua, the event gives this typed token, not the handlers currently attached.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UniWebView.MessageReceivedDelegate)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnMessageReceived(System.IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject(L, 1, typeof(UniWebView));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				// Plain assignment to OnMessageReceived ends here with a Lua error, and the
				// handlers stay as they were.
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UniWebView.OnMessageReceived' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// A func of any other delegate type throws here and is reported as a Lua error by
				// the catch.
				UniWebView.MessageReceivedDelegate ev = (UniWebView.MessageReceivedDelegate)arg0.func;
				obj.OnMessageReceived += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UniWebView.MessageReceivedDelegate ev = (UniWebView.MessageReceivedDelegate)arg0.func;
				obj.OnMessageReceived -= ev;
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnShouldClose(System.IntPtr L)
	{
		// Nothing is read from slot 1, so the token is the same whichever web view the event is
		// read from.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UniWebView.ShouldCloseDelegate)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnShouldClose(System.IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject(L, 1, typeof(UniWebView));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UniWebView.OnShouldClose' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				// The cast requires func to be a ShouldCloseDelegate before it is attached.
				UniWebView.ShouldCloseDelegate ev = (UniWebView.ShouldCloseDelegate)arg0.func;
				obj.OnShouldClose += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UniWebView.ShouldCloseDelegate ev = (UniWebView.ShouldCloseDelegate)arg0.func;
				obj.OnShouldClose -= ev;
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnKeyCodeReceived(System.IntPtr L)
	{
		// Needs no try block: it only pushes a new token and reads nothing from the stack.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UniWebView.KeyCodeReceivedDelegate)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnKeyCodeReceived(System.IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject(L, 1, typeof(UniWebView));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				// Non-userdata values for OnKeyCodeReceived are refused here, before any handler
				// changes.
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UniWebView.OnKeyCodeReceived' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				UniWebView.KeyCodeReceivedDelegate ev = (UniWebView.KeyCodeReceivedDelegate)arg0.func;
				obj.OnKeyCodeReceived += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UniWebView.KeyCodeReceivedDelegate ev = (UniWebView.KeyCodeReceivedDelegate)arg0.func;
				obj.OnKeyCodeReceived -= ev;
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnOrientationChanged(System.IntPtr L)
	{
		// The token is typed with OrientationChangedDelegate, the type the setter casts func to.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UniWebView.OrientationChangedDelegate)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnOrientationChanged(System.IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject(L, 1, typeof(UniWebView));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UniWebView.OnOrientationChanged' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			// op selects add or remove; an EventObject with another op leaves OnOrientationChanged
			// untouched.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				UniWebView.OrientationChangedDelegate ev = (UniWebView.OrientationChangedDelegate)arg0.func;
				obj.OnOrientationChanged += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UniWebView.OrientationChangedDelegate ev = (UniWebView.OrientationChangedDelegate)arg0.func;
				obj.OnOrientationChanged -= ev;
			}

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnWebContentProcessTerminated(System.IntPtr L)
	{
		// Typed with OnWebContentProcessTerminatedDelegate, the type the setter below casts func
		// to.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UniWebView.OnWebContentProcessTerminatedDelegate)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnWebContentProcessTerminated(System.IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)LuaInterface.ToLua.CheckObject(L, 1, typeof(UniWebView));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				// Assigning a function or nil directly is refused here, as for every event in this
				// binding.
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UniWebView.OnWebContentProcessTerminated' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");
			}

			if (arg0.op == LuaInterface.EventOp.Add)
			{
				UniWebView.OnWebContentProcessTerminatedDelegate ev = (UniWebView.OnWebContentProcessTerminatedDelegate)arg0.func;
				// The cast must succeed before the handler is attached, so a mismatched delegate
				// type leaves the event unchanged.
				obj.OnWebContentProcessTerminated += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UniWebView.OnWebContentProcessTerminatedDelegate ev = (UniWebView.OnWebContentProcessTerminatedDelegate)arg0.func;
				obj.OnWebContentProcessTerminated -= ev;
			}

			// No result is pushed for a setter.
			return 0;
		}
		catch (System.Exception e)
		{
			// Failed checks and casts above become a Lua error here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
