/*
 * Exposes calrivio.CommandMoveBase_CSharp to Lua scripts through ToLua, so that Lua code can build
 * the object, call its path and messaging methods and read or write its public fields. Register
 * installs every static wrapper under a Lua name, and a Lua call reaches the C# object only
 * through one of those wrappers. Each wrapper reads and converts its arguments from the Lua stack,
 * forwards them to the instance, pushes any result and returns how many values it pushed. Any C#
 * exception thrown during that work is caught and turned into a Lua error rather than crossing the
 * native boundary. Register must run on a LuaState before any Lua script uses the class.
 */
using System;
using LuaInterface;
using UnityEngine.AI;
using UnityEngine;
/// <summary>
/// ToLua binding for calrivio.CommandMoveBase_CSharp. Each static method reads its arguments from
/// the Lua stack, calls the object, and pushes any result. For instance calls, stack slot 1 is the
/// receiver.
/// </summary>
public class calrivio_CommandMoveBase_CSharpWrap
{
	/// <summary>
	/// Lua-side constructor, registered as "New". Slot 1 holds the Lua table handed to the C#
	/// constructor, not a receiver, because no instance exists yet.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createrkt_CommandMoveBase_CSharp(IntPtr L)
	{
		try {
			// The total stack size is the only overload test. A call with zero or with two or more
			// arguments skips the constructor and reaches the throw below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// CheckLuaTable raises a Lua argument error when slot 1 is not a table, so a
				// number or nil there never reaches the C# constructor.
				LuaTable o = ToLua.CheckLuaTable(L, 1);
				calrivio.CommandMoveBase_CSharp obj = new calrivio.CommandMoveBase_CSharp(o);
				// PushObject hands the new instance to Lua as userdata. The return value 1 tells
				// Lua that exactly one result sits on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			// Reached only when the argument count is not exactly 1. The message names the
			// Lua-facing New so that the script author can find the bad call.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.CommandMoveBase_CSharp.New");
		}
		catch(Exception e) {
			// Converts the caught exception into a Lua error, including one thrown inside the C#
			// constructor, so it is not left to unwind through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a Lua table to Initialize on an existing instance, which lets Lua set up an object
	/// after New as a separate step.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try {
			// The count of 2 includes the receiver in slot 1, so Lua code must call
			// obj:Initialize(t) with a colon or pass the object explicitly as the first argument.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject rejects a slot 1 value that is not this type and raises an error instead
			// of returning null, so obj is usable on the next line.
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.Initialize(arg0);
			// Returning 0 tells Lua that the call produced no results.
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three integers after the receiver. Lua numbers arrive as doubles and are truncated
	/// toward zero by the C# cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFindPathData(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 4);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			// Example: a Lua value of 2.9 becomes 2 and -2.9 becomes -2, so Lua callers should
			// pass whole numbers to get the intended value.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			obj.SetFindPathData(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The flag travels as an integer. A Lua boolean in slot 2 fails luaL_checknumber, so scripts
	/// must pass a number such as 0 or 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPathOverFlag(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetPathOverFlag(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Sets the find-path type from a plain integer. The mFindPathType field below is exposed as an
	/// enum, so there are two Lua routes to related state with different value types.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetFindPathType(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetFindPathType(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Like SetPathOverFlag, this takes a number rather than a boolean, and true or false from Lua
	/// raises an argument error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetIsAutoFindPath(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.SetIsAutoFindPath(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The value returned by the instance is pushed as a Lua integer, and Lua receives one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetFindPathType(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 o = obj.GetFindPathType();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the receiver. Whatever SetFindPathDataToEntityView does to other objects happens
	/// inside the instance, and nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetFindPathDataToEntityView(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			obj.SetFindPathDataToEntityView();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the returned Vector3 array through ToLua's array marshaling as the single Lua result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurrentPathList(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			UnityEngine.Vector3[] o = obj.GetCurrentPathList();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The index is a truncated Lua number passed through unchanged. Any range checking, and
	/// whether it is 0- or 1-based, is left to the instance method.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurrentPathListFromIndex(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 o = obj.GetCurrentPathListFromIndex(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as GetCurrentPathList but with a Vector4 array, so each Lua element carries four
	/// components.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurrentLongPathList(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			UnityEngine.Vector4[] o = obj.GetCurrentLongPathList();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seven slots means the receiver plus six numbers, which are forwarded in stack order as arg0
	/// to arg5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FindPath(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 7);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			// Each double from Lua is narrowed to a float. A value such as 0.1 is rounded to the
			// nearest float, so an exact round trip back to Lua is not guaranteed.
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (System.Single)LuaDLL.luaL_checknumber(L, 6);
			System.Single arg5 = (System.Single)LuaDLL.luaL_checknumber(L, 7);
			obj.FindPath(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Slots 2 and 3 are converted with ToVector3, which reads a Lua vector value rather than three
	/// separate numbers. The two trailing floats follow at slots 4 and 5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FindLinePath(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 5);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaDLL.luaL_checknumber(L, 5);
			obj.FindLinePath(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Marshals arguments exactly like FindLinePath. The two differ only in which instance method
	/// receives them.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FindLinePathFast(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 5);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaDLL.luaL_checknumber(L, 5);
			obj.FindLinePathFast(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The result is an integer, not a boolean. In Lua the number 0 counts as true, so scripts must
	/// compare the value, for example with == 1, rather than test it directly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsShortPathLisValid(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 o = obj.IsShortPathLisValid();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// As with IsShortPathLisValid, the pushed integer must be compared in Lua, since both 0 and 1
	/// count as true in a Lua condition.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsPathLisValid(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 o = obj.IsPathLisValid();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads one vector at slot 2 and forwards it to RepairPathListFromStart, returning nothing to
	/// Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RepairPathListFromStart(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.RepairPathListFromStart(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same seven-slot layout as FindPath: the receiver then six floats, each narrowed from a Lua
	/// double.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReceiveLuaEvent(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 7);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (System.Single)LuaDLL.luaL_checknumber(L, 6);
			System.Single arg5 = (System.Single)LuaDLL.luaL_checknumber(L, 7);
			obj.ReceiveLuaEvent(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Identical marshaling to ReceiveLuaEvent, routed to the Long variant of the instance method.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReceiveLuaEventLong(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 7);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaDLL.luaL_checknumber(L, 5);
			System.Single arg4 = (System.Single)LuaDLL.luaL_checknumber(L, 6);
			System.Single arg5 = (System.Single)LuaDLL.luaL_checknumber(L, 7);
			obj.ReceiveLuaEventLong(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the receiver. Any data SendLuaEvent produces is not pushed here, because the
	/// wrapper returns 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendLuaEvent(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			obj.SendLuaEvent();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer length reported by the instance, which may differ from the Lua-side
	/// length of an array read through mPathList.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPathListLength(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 o = obj.GetPathListLength();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pairs with GetPathListLength. Lua code can loop up to the reported length and fetch one
	/// Vector3 per call without copying the whole array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPathListPosFromIndex(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 o = obj.GetPathListPosFromIndex(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reports the length of the long path as an integer. The same value pushing rules apply as for
	/// GetPathListLength.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLongPathListLength(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 o = obj.GetLongPathListLength();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer count for the long path segment list, backed by the instance method of
	/// the same name.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLongPathSegmentListLength(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 o = obj.GetLongPathSegmentListLength();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes an integer length from GetCurListLength, which is a separate instance method from the
	/// other length queries.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurListLength(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 o = obj.GetCurListLength();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns a Vector4, matching the element type of the long path list rather than the Vector3
	/// of the short path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLongPathListPosFromIndex(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector4 o = obj.GetLongPathListPosFromIndex(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two truncated integers follow the receiver, and nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResampleLongPath(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 3);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			obj.ResampleLongPath(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The single argument is narrowed to a float rather than truncated to an integer, so
	/// fractional Lua values survive apart from float rounding.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DiscardPathTail(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			obj.DiscardPathTail(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the receiver and forwards the call with no arguments and no result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DiscardPathCenter(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			obj.DiscardPathCenter();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a float and returns an integer. As with the validity checks, Lua callers must compare
	/// the pushed number rather than treat it as a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsStartEndNearest(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 2);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = obj.IsStartEndNearest(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four floats go in and one Vector3 comes back, pushed as a Lua vector value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetDiffVector(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 5);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Single arg0 = (System.Single)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaDLL.luaL_checknumber(L, 5);
			UnityEngine.Vector3 o = obj.GetDiffVector(arg0, arg1, arg2, arg3);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the integer length from GetFollowPathListLen, which can be read alongside the
	/// mFollowPathList field exposed below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetFollowPathListLen(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			System.Int32 o = obj.GetFollowPathListLen();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same vector, vector, float, float layout as FindLinePath and forwards it to
	/// CalcuteFollowPathList.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CalcuteFollowPathList(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 5);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			System.Single arg2 = (System.Single)LuaDLL.luaL_checknumber(L, 4);
			System.Single arg3 = (System.Single)LuaDLL.luaL_checknumber(L, 5);
			obj.CalcuteFollowPathList(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards Dispose to the instance. The Lua userdata stays valid afterwards, so later calls
	/// through it still reach the same object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards Close with no arguments. The wrapper adds nothing beyond the receiver check, and
	/// any difference from Dispose lies in the instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			obj.Close();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seven slots: the receiver, a calrivio.CLuaConnection object at slot 2 checked for type, then
	/// five truncated integers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendNavMeshPathMessageCSharp(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 7);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			calrivio.CLuaConnection arg0 = (calrivio.CLuaConnection)ToLua.CheckObject<calrivio.CLuaConnection>(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (System.Int32)LuaDLL.luaL_checknumber(L, 6);
			System.Int32 arg5 = (System.Int32)LuaDLL.luaL_checknumber(L, 7);
			obj.SendNavMeshPathMessageCSharp(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Six slots: the receiver, a connection object, one 64-bit integer and three 32-bit integers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendNavMeshPathFollowMessageCSharp(IntPtr L)
	{
		try {
			ToLua.CheckArgsCount(L, 6);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)ToLua.CheckObject<calrivio.CommandMoveBase_CSharp>(L, 1);
			calrivio.CLuaConnection arg0 = (calrivio.CLuaConnection)ToLua.CheckObject<calrivio.CLuaConnection>(L, 2);
			// tolua_checkint64 keeps the full 64-bit value. A double cannot represent every
			// integer above 2^53, for example 9007199254740993, so reading this slot with
			// luaL_checknumber could lose the low bits.
			System.Int64 arg1 = LuaDLL.tolua_checkint64(L, 3);
			System.Int32 arg2 = (System.Int32)LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (System.Int32)LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (System.Int32)LuaDLL.luaL_checknumber(L, 6);
			obj.SendNavMeshPathFollowMessageCSharp(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Field getter called by ToLua's index handling, with the instance in slot 1. Getters do no
	/// argument count check because ToLua supplies the stack layout.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mPathList(IntPtr L)
	{
		// Declared outside the try so the catch can tell whether the receiver was nil when it
		// reports the error.
		object o = null;

		try {
			// ToObject does no type check. A wrong type fails at the cast below, and a nil
			// receiver fails at the field read, and both are caught.
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.Vector3[] ret = obj.mPathList;
			// Pushes the array reference held by the field. A null field is pushed by ToLua's
			// array push rather than raising an error here.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			// Passes the receiver and a nil-index message so that a nil slot 1 is reported as
			// indexing a nil value instead of a bare C# exception.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPathList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mLongPathList(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.Vector4[] ret = obj.mLongPathList;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLongPathList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mLongPathSegmentList(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.Vector3[] ret = obj.mLongPathSegmentList;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLongPathSegmentList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mFollowPathList(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.Vector3[] ret = obj.mFollowPathList;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFollowPathList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mStartPos(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.Vector3 ret = obj.mStartPos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mStartPos on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mEndPos(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.Vector3 ret = obj.mEndPos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mEndPos on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mNavMeshPath(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.AI.NavMeshPath ret = obj.mNavMeshPath;
			// PushSealed is used for the sealed NavMeshPath class, so Lua receives it as a
			// NavMeshPath userdata.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mNavMeshPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mState(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			calrivio.LuaCsharpAgentState ret = obj.mState;
			// Pushes the enum value through ToLua's enum push, so Lua gets a value of the enum
			// type rather than a bare integer.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mState on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mFindPathType(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			calrivio.LuaCsharpUseTyp ret = obj.mFindPathType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFindPathType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mFindPathBeginIndex(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			int ret = obj.mFindPathBeginIndex;
			// Integer fields are pushed as Lua integers, unlike the float fields below, which use
			// lua_pushnumber.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFindPathBeginIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mFindPathEndIndex(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			int ret = obj.mFindPathEndIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFindPathEndIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mIsFollowPathStatus(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			bool ret = obj.mIsFollowPathStatus;
			// Pushed as a real Lua boolean, so this field, unlike the integer flags above, can be
			// tested directly in a Lua condition.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIsFollowPathStatus on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mCollideStartTime(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			float ret = obj.mCollideStartTime;
			// A float widens to a Lua double exactly, so the read loses nothing, although the
			// float stored earlier may already have been rounded.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCollideStartTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mCollidePeriodTime(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			float ret = obj.mCollidePeriodTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCollidePeriodTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mCollideEffectVaule(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			float ret = obj.mCollideEffectVaule;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCollideEffectVaule on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mCollidePreLastPos(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.Vector3 ret = obj.mCollidePreLastPos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCollidePreLastPos on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LastPathSegmentType(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			// Read-only from Lua: Register passes null as the setter, so Lua code can read this
			// value but cannot assign it.
			int ret = obj.LastPathSegmentType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LastPathSegmentType on a nil value");
		}
	}

	/// <summary>
	/// Field setter. Slot 1 holds the instance and slot 2 the value being assigned, and errors use
	/// the same nil-receiver reporting as the getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mPathList(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			// CheckStructArray converts the Lua value in slot 2 into a Vector3 array and raises an
			// error when it cannot. The field then holds that array.
			UnityEngine.Vector3[] arg0 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
			obj.mPathList = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mPathList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mLongPathList(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			// The same conversion with Vector4 elements, so a table of Vector3 values does not
			// match this field's element type.
			UnityEngine.Vector4[] arg0 = ToLua.CheckStructArray<UnityEngine.Vector4>(L, 2);
			obj.mLongPathList = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLongPathList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mLongPathSegmentList(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.Vector3[] arg0 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
			obj.mLongPathSegmentList = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mLongPathSegmentList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mFollowPathList(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.Vector3[] arg0 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
			obj.mFollowPathList = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFollowPathList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mStartPos(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			// ToVector3 reads slot 2 as a Lua vector value, and the struct is stored by value into
			// the field.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.mStartPos = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mStartPos on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mEndPos(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.mEndPos = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mEndPos on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mNavMeshPath(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			// CheckObject with an explicit type raises an error when slot 2 is not a NavMeshPath,
			// so an unrelated object is never stored.
			UnityEngine.AI.NavMeshPath arg0 = (UnityEngine.AI.NavMeshPath)ToLua.CheckObject(L, 2, typeof(UnityEngine.AI.NavMeshPath));
			obj.mNavMeshPath = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mNavMeshPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mState(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			// The enum is checked as an object of its exact type and then unboxed, so a plain Lua
			// number in slot 2 is rejected, which differs from SetFindPathType's integer argument.
			calrivio.LuaCsharpAgentState arg0 = (calrivio.LuaCsharpAgentState)ToLua.CheckObject(L, 2, typeof(calrivio.LuaCsharpAgentState));
			obj.mState = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mState on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mFindPathType(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			calrivio.LuaCsharpUseTyp arg0 = (calrivio.LuaCsharpUseTyp)ToLua.CheckObject(L, 2, typeof(calrivio.LuaCsharpUseTyp));
			obj.mFindPathType = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFindPathType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mFindPathBeginIndex(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			// Truncates toward zero like the method wrappers, so assigning 3.7 from Lua stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.mFindPathBeginIndex = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFindPathBeginIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mFindPathEndIndex(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.mFindPathEndIndex = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mFindPathEndIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mIsFollowPathStatus(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			// luaL_checkboolean requires a Lua boolean. Assigning 0 or 1 to this field from Lua
			// raises an error.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.mIsFollowPathStatus = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mIsFollowPathStatus on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mCollideStartTime(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			// The assigned double is narrowed to a float before it is stored, so the value read
			// back can differ slightly from what Lua assigned.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mCollideStartTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCollideStartTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mCollidePeriodTime(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mCollidePeriodTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCollidePeriodTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mCollideEffectVaule(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mCollideEffectVaule = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCollideEffectVaule on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mCollidePreLastPos(IntPtr L)
	{
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			calrivio.CommandMoveBase_CSharp obj = (calrivio.CommandMoveBase_CSharp)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.mCollidePreLastPos = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mCollidePreLastPos on a nil value");
		}
	}

	/// <summary>
	/// Installs the class into a LuaState. Every RegFunction and RegVar call must sit between
	/// BeginClass and EndClass so that the entries land in this class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers the type under the Lua name CommandMoveBase_CSharp with System.Object as its
		// base type.
		L.BeginClass(typeof(calrivio.CommandMoveBase_CSharp), typeof(System.Object), "CommandMoveBase_CSharp");
		// Each RegFunction binds a Lua-visible name to the static wrapper above. Renaming the
		// string changes the Lua API but not the C# method called.
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("SetFindPathData", SetFindPathData);
		L.RegFunction("SetPathOverFlag", SetPathOverFlag);
		L.RegFunction("SetFindPathType", SetFindPathType);
		L.RegFunction("SetIsAutoFindPath", SetIsAutoFindPath);
		L.RegFunction("GetFindPathType", GetFindPathType);
		L.RegFunction("SetFindPathDataToEntityView", SetFindPathDataToEntityView);
		L.RegFunction("GetCurrentPathList", GetCurrentPathList);
		L.RegFunction("GetCurrentPathListFromIndex", GetCurrentPathListFromIndex);
		L.RegFunction("GetCurrentLongPathList", GetCurrentLongPathList);
		L.RegFunction("FindPath", FindPath);
		L.RegFunction("FindLinePath", FindLinePath);
		L.RegFunction("FindLinePathFast", FindLinePathFast);
		L.RegFunction("IsShortPathLisValid", IsShortPathLisValid);
		L.RegFunction("IsPathLisValid", IsPathLisValid);
		L.RegFunction("RepairPathListFromStart", RepairPathListFromStart);
		L.RegFunction("ReceiveLuaEvent", ReceiveLuaEvent);
		L.RegFunction("ReceiveLuaEventLong", ReceiveLuaEventLong);
		L.RegFunction("SendLuaEvent", SendLuaEvent);
		L.RegFunction("GetPathListLength", GetPathListLength);
		L.RegFunction("GetPathListPosFromIndex", GetPathListPosFromIndex);
		L.RegFunction("GetLongPathListLength", GetLongPathListLength);
		L.RegFunction("GetLongPathSegmentListLength", GetLongPathSegmentListLength);
		L.RegFunction("GetCurListLength", GetCurListLength);
		L.RegFunction("GetLongPathListPosFromIndex", GetLongPathListPosFromIndex);
		L.RegFunction("ResampleLongPath", ResampleLongPath);
		L.RegFunction("DiscardPathTail", DiscardPathTail);
		L.RegFunction("DiscardPathCenter", DiscardPathCenter);
		L.RegFunction("IsStartEndNearest", IsStartEndNearest);
		L.RegFunction("GetDiffVector", GetDiffVector);
		L.RegFunction("GetFollowPathListLen", GetFollowPathListLen);
		L.RegFunction("CalcuteFollowPathList", CalcuteFollowPathList);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Close", Close);
		L.RegFunction("SendNavMeshPathMessageCSharp", SendNavMeshPathMessageCSharp);
		L.RegFunction("SendNavMeshPathFollowMessageCSharp", SendNavMeshPathFollowMessageCSharp);
		// Maps Lua's New to the constructor wrapper, so CommandMoveBase_CSharp.New(t) creates an
		// instance from a table.
		L.RegFunction("New", _Createrkt_CommandMoveBase_CSharp);
		// Gives instances a __tostring metamethod backed by ToLua's shared op_ToString, so
		// tostring(obj) works in Lua.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter and a setter under one field name, so Lua reads and assignments of
		// obj.mPathList run the two wrappers above.
		L.RegVar("mPathList", get_mPathList, set_mPathList);
		L.RegVar("mLongPathList", get_mLongPathList, set_mLongPathList);
		L.RegVar("mLongPathSegmentList", get_mLongPathSegmentList, set_mLongPathSegmentList);
		L.RegVar("mFollowPathList", get_mFollowPathList, set_mFollowPathList);
		L.RegVar("mStartPos", get_mStartPos, set_mStartPos);
		L.RegVar("mEndPos", get_mEndPos, set_mEndPos);
		L.RegVar("mNavMeshPath", get_mNavMeshPath, set_mNavMeshPath);
		L.RegVar("mState", get_mState, set_mState);
		L.RegVar("mFindPathType", get_mFindPathType, set_mFindPathType);
		L.RegVar("mFindPathBeginIndex", get_mFindPathBeginIndex, set_mFindPathBeginIndex);
		L.RegVar("mFindPathEndIndex", get_mFindPathEndIndex, set_mFindPathEndIndex);
		L.RegVar("mIsFollowPathStatus", get_mIsFollowPathStatus, set_mIsFollowPathStatus);
		L.RegVar("mCollideStartTime", get_mCollideStartTime, set_mCollideStartTime);
		L.RegVar("mCollidePeriodTime", get_mCollidePeriodTime, set_mCollidePeriodTime);
		L.RegVar("mCollideEffectVaule", get_mCollideEffectVaule, set_mCollideEffectVaule);
		L.RegVar("mCollidePreLastPos", get_mCollidePreLastPos, set_mCollidePreLastPos);
		// Passing null as the setter leaves LastPathSegmentType with no assignment path from Lua.
		L.RegVar("LastPathSegmentType", get_LastPathSegmentType, null);
		// Closes the class table opened by BeginClass. Registration after this point would not
		// attach to CommandMoveBase_CSharp.
		L.EndClass();
	}
}
