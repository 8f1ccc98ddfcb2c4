/*
 * Offers calrivio.DesktopApi's static functions to Lua as a library table named DesktopApi, with
 * no instances and no self argument. Lua can get the active window handle, pass that handle back
 * to set a window's text, start a process and show a message box. Each callback checks the exact
 * argument count, converts the Lua arguments starting at slot 1, and forwards them to the C#
 * function. It then pushes the result, if there is one.
 */
using LuaInterface;

public class calrivio_DesktopApiWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// A static library has no self, so every function below reads its first argument from slot
		// 1.
		L.BeginStaticLibs("DesktopApi");
		L.RegFunction("GetActiveWindowHandle", GetActiveWindowHandle);
		L.RegFunction("SetWindowText", SetWindowText);
		L.RegFunction("StartProcess", StartProcess);
		L.RegFunction("ShowWin32MessageBox", ShowWin32MessageBox);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetActiveWindowHandle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.IntPtr o = calrivio.DesktopApi.GetActiveWindowHandle();
			// The IntPtr is pushed as a boxed value, which is the same form that SetWindowText
			// later reads back with CheckObject.
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetWindowText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Slot 1 must hold an IntPtr, such as the value returned by GetActiveWindowHandle. A
			// plain Lua number fails this check.
			System.IntPtr arg0 = (System.IntPtr)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IntPtr));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			calrivio.DesktopApi.SetWindowText(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartProcess(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// The bool result is pushed as a Lua boolean, so Lua receives true or false.
			bool o = calrivio.DesktopApi.StartProcess(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowWin32MessageBox(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// The third argument is truncated toward zero to an int, so 1.8 becomes 1. The int
			// result of the message box call is then pushed back as a Lua integer.
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int o = calrivio.DesktopApi.ShowWin32MessageBox(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
