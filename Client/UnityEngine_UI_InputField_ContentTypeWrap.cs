/*
 * Registers InputField.ContentType in Lua as ContentType. It adds ten read-only constants from
 * Standard to Custom, an IntToEnum converter, and generic check and push hooks pointed at this
 * file's CheckType and Push. A script reads a constant such as ContentType.Password, which runs
 * the matching getter and yields the enum value, or converts a stored integer with IntToEnum. The
 * hooks are assigned only in Register, so Register must run before they are used.
 */
using LuaInterface;

public class UnityEngine_UI_InputField_ContentTypeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.InputField.ContentType), "ContentType");
		L.RegVar("Standard", get_Standard, null);
		L.RegVar("Autocorrected", get_Autocorrected, null);
		L.RegVar("IntegerNumber", get_IntegerNumber, null);
		L.RegVar("DecimalNumber", get_DecimalNumber, null);
		L.RegVar("Alphanumeric", get_Alphanumeric, null);
		L.RegVar("Name", get_Name, null);
		L.RegVar("EmailAddress", get_EmailAddress, null);
		L.RegVar("Password", get_Password, null);
		L.RegVar("Pin", get_Pin, null);
		L.RegVar("Custom", get_Custom, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Assigning these static delegates makes generic ToLua code route ContentType checks and
		// pushes through the methods below.
		LuaInterface.TypeTraits<UnityEngine.UI.InputField.ContentType>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.InputField.ContentType>.Push = Push;
	}

	/// <summary>
	/// Forwards to ToLua.Push with the value typed as ContentType.
	/// </summary>
	static void Push(System.IntPtr L, UnityEngine.UI.InputField.ContentType arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		// Returns whether the value at stack position pos is accepted as a ContentType.
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.InputField.ContentType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Standard(System.IntPtr L)
	{
		// Each getter ignores any arguments and pushes exactly one value, hence the return of 1.
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.ContentType.Standard);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Autocorrected(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.ContentType.Autocorrected);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IntegerNumber(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.ContentType.IntegerNumber);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DecimalNumber(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.ContentType.DecimalNumber);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Alphanumeric(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.ContentType.Alphanumeric);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Name(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.ContentType.Name);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EmailAddress(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.ContentType.EmailAddress);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Password(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.ContentType.Password);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Pin(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.ContentType.Pin);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Custom(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.InputField.ContentType.Custom);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// A string or nil at position 1 reads as 0, and 4.6 truncates to 4.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The integer is cast without validation, so values outside the ten declared members pass
		// through unchanged.
		UnityEngine.UI.InputField.ContentType o = (UnityEngine.UI.InputField.ContentType)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
