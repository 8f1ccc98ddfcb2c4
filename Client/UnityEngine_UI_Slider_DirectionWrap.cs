/// <summary>
/// Exposes the UnityEngine.UI.Slider.Direction enum to Lua as a table named "Direction". Register
/// builds that table with one read-only getter for each of the four members plus an IntToEnum
/// function, then installs CheckType and Push as the type-wide check and push hooks for Direction.
/// Each getter and IntToEnum is a native-callable function that pushes one boxed enum value onto
/// the Lua stack. The delegates are cached in static fields shared by all Register calls.
/// </summary>
public class UnityEngine_UI_Slider_DirectionWrap {
	private static LuaInterface.LuaCSFunction leftToRightGetter;
	private static LuaInterface.LuaCSFunction rightToLeftGetter;
	private static LuaInterface.LuaCSFunction bottomToTopGetter;
	private static LuaInterface.LuaCSFunction topToBottomGetter;
	private static LuaInterface.LuaCSFunction intToEnumFunction;
	private static System.Func<System.IntPtr,int,bool> checkTypeFunction;
	private static System.Action<System.IntPtr,UnityEngine.UI.Slider.Direction> pushFunction;

	public static void Register(LuaInterface.LuaState L) {
		// Everything registered before EndEnum lands on the "Direction" table, so the RegVar and
		// RegFunction calls must stay between BeginEnum and EndEnum.
		L.BeginEnum(typeof(UnityEngine.UI.Slider.Direction), "Direction");
        LuaInterface.LuaState leftToRightState = L;
        string leftToRightName = "LeftToRight";
        // Each delegate is created only on the first Register call and kept in its static field,
        // so later calls reuse the same instance.
        if (leftToRightGetter == null) {
          leftToRightGetter = new LuaInterface.LuaCSFunction(get_LeftToRight);
        }
        // A null setter leaves the member readable but not assignable from Lua.
        leftToRightState.RegVar(leftToRightName, leftToRightGetter, null);
        LuaInterface.LuaState rightToLeftState = L;
        string rightToLeftName = "RightToLeft";
        if (rightToLeftGetter == null) {
          rightToLeftGetter = new LuaInterface.LuaCSFunction(get_RightToLeft);
        }
        rightToLeftState.RegVar(rightToLeftName, rightToLeftGetter, null);
        LuaInterface.LuaState bottomToTopState = L;
        string bottomToTopName = "BottomToTop";
        if (bottomToTopGetter == null) {
          bottomToTopGetter = new LuaInterface.LuaCSFunction(get_BottomToTop);
        }
        bottomToTopState.RegVar(bottomToTopName, bottomToTopGetter, null);
        LuaInterface.LuaState topToBottomState = L;
        string topToBottomName = "TopToBottom";
        if (topToBottomGetter == null) {
          topToBottomGetter = new LuaInterface.LuaCSFunction(get_TopToBottom);
        }
        topToBottomState.RegVar(topToBottomName, topToBottomGetter, null);
        LuaInterface.LuaState intToEnumState = L;
        string intToEnumName = "IntToEnum";
        if (intToEnumFunction == null) {
          intToEnumFunction = new LuaInterface.LuaCSFunction(IntToEnum);
        }
        // This is registered as a function rather than a variable, so Lua calls it as
        // Direction.IntToEnum(n).
        intToEnumState.RegFunction(intToEnumName, intToEnumFunction);
		L.EndEnum();
        if (checkTypeFunction == null) {
          checkTypeFunction = new System.Func<System.IntPtr,int,bool>(CheckType);
        }
        // These hooks are set after EndEnum because they are not table members; they route generic
        // checking and pushing of Direction through CheckType and Push.
        LuaInterface.TypeTraits<UnityEngine.UI.Slider.Direction>.Check = checkTypeFunction;
        if (pushFunction == null) {
          pushFunction = new System.Action<System.IntPtr,UnityEngine.UI.Slider.Direction>(Push);
        }
        LuaInterface.StackTraits<UnityEngine.UI.Slider.Direction>.Push = pushFunction;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.Slider.Direction arg) {
		// Boxing to System.Enum selects the enum overload of ToLua.Push.
		LuaInterface.ToLua.Push(L, (System.Enum)arg);
	}

	static bool CheckType(System.IntPtr L, int pos) {
		// Reports whether the value at stack index pos is accepted as this enum type.
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.Slider.Direction), L, pos);
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LeftToRight(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, (System.Enum)UnityEngine.UI.Slider.Direction.LeftToRight);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RightToLeft(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, (System.Enum)UnityEngine.UI.Slider.Direction.RightToLeft);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BottomToTop(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, (System.Enum)UnityEngine.UI.Slider.Direction.BottomToTop);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TopToBottom(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, (System.Enum)UnityEngine.UI.Slider.Direction.TopToBottom);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L) {
		// Reads the first argument as a number; the int cast drops any fraction, so 2.7 becomes 2.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The cast does no range check, so an integer with no named member still yields a
		// Direction value.
		UnityEngine.UI.Slider.Direction o = (UnityEngine.UI.Slider.Direction)arg0;
		LuaInterface.ToLua.Push(L, (System.Enum)o);
		return 1;
	}
}
