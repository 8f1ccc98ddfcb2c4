/*
 * Publishes the MathTools helpers to Lua as a static table named MathTools, with no constructor or
 * instances, plus one constant, _PI. Every callback follows the same pattern: check the exact
 * argument count, read each argument as a Lua number and narrow it to float, int or uint, call the
 * matching MathTools method, push the result and return 1. The narrowing is where Lua values
 * change: fractions are dropped toward zero for int and uint parameters, and float parameters keep
 * only about seven significant digits. An exception inside any callback is handed to
 * toluaL_exception and does not cross back into native Lua.
 */
using LuaInterface;
using System;
using UnityEngine;
using UnityEngine.UI;

public class MathToolsWrap
{
	/// <summary>
	/// Each delegate is created once and kept in a static field, so repeated Register calls reuse
	/// it and the object stays reachable while Lua holds the function.
	/// </summary>
	private static LuaCSFunction funcAngleToRadian;
	private static LuaCSFunction funcRadianToAngle;
	private static LuaCSFunction funcAngleIn180;
	private static LuaCSFunction funcMakeBits;
	private static LuaCSFunction funcSetBit;
	private static LuaCSFunction funcSetBits;
	private static LuaCSFunction funcClrBit;
	private static LuaCSFunction funcClrBits;
	private static LuaCSFunction funcHasBit;
	private static LuaCSFunction funcHasBits;
	private static LuaCSFunction funcIntSum;
	private static LuaCSFunction funcIntSub;
	private static LuaCSFunction funcIntMul;
	private static LuaCSFunction funcIntDiv;
	private static LuaCSFunction funcIntMod;
	private static LuaCSFunction funcIntString;
	private static LuaCSFunction funcVector2AngleWithXAxis;
	private static LuaCSFunction funcAngle2Vector2WithXAxis;
	private static LuaCSFunction funcAngle2Vector3WithXAxis;
	private static LuaCSFunction funcUIntToColor;

	public static void Register(LuaState L)
	{
		// Every RegFunction between BeginStaticLibs and EndStaticLibs lands in the MathTools
		// table, so a new entry must be added before EndStaticLibs.
		L.BeginStaticLibs("MathTools");
		if (MathToolsWrap.funcAngleToRadian == null)
		{
			MathToolsWrap.funcAngleToRadian = new LuaCSFunction(MathToolsWrap.AngleToRadian);
		}
		L.RegFunction("AngleToRadian", MathToolsWrap.funcAngleToRadian);
		if (MathToolsWrap.funcRadianToAngle == null)
		{
			MathToolsWrap.funcRadianToAngle = new LuaCSFunction(MathToolsWrap.RadianToAngle);
		}
		L.RegFunction("RadianToAngle", MathToolsWrap.funcRadianToAngle);
		if (MathToolsWrap.funcAngleIn180 == null)
		{
			MathToolsWrap.funcAngleIn180 = new LuaCSFunction(MathToolsWrap.AngleIn180);
		}
		L.RegFunction("AngleIn180", MathToolsWrap.funcAngleIn180);
		if (MathToolsWrap.funcMakeBits == null)
		{
			MathToolsWrap.funcMakeBits = new LuaCSFunction(MathToolsWrap.make_bits);
		}
		L.RegFunction("make_bits", MathToolsWrap.funcMakeBits);
		if (MathToolsWrap.funcSetBit == null)
		{
			MathToolsWrap.funcSetBit = new LuaCSFunction(MathToolsWrap.set_bit);
		}
		L.RegFunction("set_bit", MathToolsWrap.funcSetBit);
		if (MathToolsWrap.funcSetBits == null)
		{
			MathToolsWrap.funcSetBits = new LuaCSFunction(MathToolsWrap.set_bits);
		}
		L.RegFunction("set_bits", MathToolsWrap.funcSetBits);
		if (MathToolsWrap.funcClrBit == null)
		{
			MathToolsWrap.funcClrBit = new LuaCSFunction(MathToolsWrap.clr_bit);
		}
		L.RegFunction("clr_bit", MathToolsWrap.funcClrBit);
		if (MathToolsWrap.funcClrBits == null)
		{
			MathToolsWrap.funcClrBits = new LuaCSFunction(MathToolsWrap.clr_bits);
		}
		L.RegFunction("clr_bits", MathToolsWrap.funcClrBits);
		if (MathToolsWrap.funcHasBit == null)
		{
			MathToolsWrap.funcHasBit = new LuaCSFunction(MathToolsWrap.has_bit);
		}
		L.RegFunction("has_bit", MathToolsWrap.funcHasBit);
		if (MathToolsWrap.funcHasBits == null)
		{
			MathToolsWrap.funcHasBits = new LuaCSFunction(MathToolsWrap.has_bits);
		}
		L.RegFunction("has_bits", MathToolsWrap.funcHasBits);
		if (MathToolsWrap.funcIntSum == null)
		{
			MathToolsWrap.funcIntSum = new LuaCSFunction(MathToolsWrap.int_sum);
		}
		L.RegFunction("int_sum", MathToolsWrap.funcIntSum);
		if (MathToolsWrap.funcIntSub == null)
		{
			MathToolsWrap.funcIntSub = new LuaCSFunction(MathToolsWrap.int_sub);
		}
		L.RegFunction("int_sub", MathToolsWrap.funcIntSub);
		if (MathToolsWrap.funcIntMul == null)
		{
			MathToolsWrap.funcIntMul = new LuaCSFunction(MathToolsWrap.int_mul);
		}
		L.RegFunction("int_mul", MathToolsWrap.funcIntMul);
		if (MathToolsWrap.funcIntDiv == null)
		{
			MathToolsWrap.funcIntDiv = new LuaCSFunction(MathToolsWrap.int_div);
		}
		L.RegFunction("int_div", MathToolsWrap.funcIntDiv);
		if (MathToolsWrap.funcIntMod == null)
		{
			MathToolsWrap.funcIntMod = new LuaCSFunction(MathToolsWrap.int_mod);
		}
		L.RegFunction("int_mod", MathToolsWrap.funcIntMod);
		if (MathToolsWrap.funcIntString == null)
		{
			MathToolsWrap.funcIntString = new LuaCSFunction(MathToolsWrap.int_string);
		}
		L.RegFunction("int_string", MathToolsWrap.funcIntString);
		if (MathToolsWrap.funcVector2AngleWithXAxis == null)
		{
			MathToolsWrap.funcVector2AngleWithXAxis = new LuaCSFunction(MathToolsWrap.Vector2AngleWithXAxis);
		}
		L.RegFunction("Vector2AngleWithXAxis", MathToolsWrap.funcVector2AngleWithXAxis);
		if (MathToolsWrap.funcAngle2Vector2WithXAxis == null)
		{
			MathToolsWrap.funcAngle2Vector2WithXAxis = new LuaCSFunction(MathToolsWrap.Angle2Vector2WithXAxis);
		}
		L.RegFunction("Angle2Vector2WithXAxis", MathToolsWrap.funcAngle2Vector2WithXAxis);
		if (MathToolsWrap.funcAngle2Vector3WithXAxis == null)
		{
			MathToolsWrap.funcAngle2Vector3WithXAxis = new LuaCSFunction(MathToolsWrap.Angle2Vector3WithXAxis);
		}
		L.RegFunction("Angle2Vector3WithXAxis", MathToolsWrap.funcAngle2Vector3WithXAxis);
		if (MathToolsWrap.funcUIntToColor == null)
		{
			MathToolsWrap.funcUIntToColor = new LuaCSFunction(MathToolsWrap.UIntToColor);
		}
		L.RegFunction("UIntToColor", MathToolsWrap.funcUIntToColor);
		// _PI is a plain number constant, so Lua reads it as MathTools._PI without calling
		// anything.
		L.RegConstant("_PI", 3.1415901184082);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AngleToRadian(IntPtr L)
	{
		int result;
		try
		{
			// luaL_checknumber raises a Lua error for a non-number argument; the double is then
			// narrowed to float before MathTools sees it, and the float result is widened back to
			// double for Lua.
			ToLua.CheckArgsCount(L, 1);
			float num = (float)LuaDLL.luaL_checknumber(L, 1);
			float d = MathTools.AngleToRadian(num);
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RadianToAngle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			float num = (float)LuaDLL.luaL_checknumber(L, 1);
			float d = MathTools.RadianToAngle(num);
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AngleIn180(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			float angle = (float)LuaDLL.luaL_checknumber(L, 1);
			float num = MathTools.AngleIn180(angle);
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int make_bits(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Argument 1 must be a Lua value that CheckNumberArray can read as an int array; the
			// uint result is pushed as a double, which holds every uint value exactly.
			int[] array = ToLua.CheckNumberArray<int>(L, 1);
			uint num = MathTools.make_bits(array);
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The double-to-uint cast truncates, so 5.9 becomes 5; a value outside 0 to
			// 4294967295, such as -1, gives an unspecified result under C# conversion rules, so
			// callers must pass non-negative integers.
			uint bits = (uint)LuaDLL.luaL_checknumber(L, 1);
			// Argument 2 is read as an int here, unlike set_bits, whose second argument is read as
			// a uint.
			int bit = (int)LuaDLL.luaL_checknumber(L, 2);
			uint num = MathTools.set_bit(bits, bit);
			// Pushing the uint as a double loses nothing, because doubles represent every integer
			// up to 2^53 exactly.
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bits(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			uint bits = (uint)LuaDLL.luaL_checknumber(L, 1);
			// Both arguments are narrowed to uint the same way, so a value above 2147483647
			// survives here even though it would not fit an int.
			uint val = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint num = MathTools.set_bits(bits, val);
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int clr_bit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			uint bits = (uint)LuaDLL.luaL_checknumber(L, 1);
			// Same argument order as set_bit: the bit mask first, then the int index.
			int bit = (int)LuaDLL.luaL_checknumber(L, 2);
			uint num = MathTools.clr_bit(bits, bit);
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int clr_bits(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			uint bits = (uint)LuaDLL.luaL_checknumber(L, 1);
			uint val = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint num = MathTools.clr_bits(bits, val);
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int has_bit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			uint bits = (uint)LuaDLL.luaL_checknumber(L, 1);
			int bit = (int)LuaDLL.luaL_checknumber(L, 2);
			bool b = MathTools.has_bit(bits, bit);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int has_bits(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			uint bits = (uint)LuaDLL.luaL_checknumber(L, 1);
			uint val = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint num = MathTools.has_bits(bits, val);
			// has_bits returns a uint and is pushed as a number, not a boolean, unlike has_bit
			// above. Lua treats even 0 as true, so a caller must compare this result with a value
			// instead of testing it directly with if.
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int int_sum(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are truncated toward zero before the call, so int_sum(2.9, 3.9)
			// reaches MathTools as 2 and 3.
			int a = (int)LuaDLL.luaL_checknumber(L, 1);
			int b = (int)LuaDLL.luaL_checknumber(L, 2);
			int num = MathTools.int_sum(a, b);
			// The int result goes out through lua_pushinteger, so it reaches Lua without passing
			// through float.
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int int_sub(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int a = (int)LuaDLL.luaL_checknumber(L, 1);
			int b = (int)LuaDLL.luaL_checknumber(L, 2);
			int num = MathTools.int_sub(a, b);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int int_mul(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int a = (int)LuaDLL.luaL_checknumber(L, 1);
			int b = (int)LuaDLL.luaL_checknumber(L, 2);
			int num = MathTools.int_mul(a, b);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int int_div(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The divisor is passed through unchecked, so any handling of zero is left to
			// MathTools.int_div; an exception it raises is caught below.
			int a = (int)LuaDLL.luaL_checknumber(L, 1);
			int b = (int)LuaDLL.luaL_checknumber(L, 2);
			int num = MathTools.int_div(a, b);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int int_mod(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Negative operands are also truncated toward zero, so -7.5 arrives as -7.
			int a = (int)LuaDLL.luaL_checknumber(L, 1);
			int b = (int)LuaDLL.luaL_checknumber(L, 2);
			int num = MathTools.int_mod(a, b);
			LuaDLL.lua_pushinteger(L, num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int int_string(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The value is truncated to int before the string is made, so 12.8 arrives as 12;
			// lua_pushstring copies the result onto the Lua stack.
			int val = (int)LuaDLL.luaL_checknumber(L, 1);
			string s = MathTools.int_string(val);
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Vector2AngleWithXAxis(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The vector arrives as two separate numbers, x then y, rather than as a Lua Vector2,
			// and the angle comes back as a single number.
			float x = (float)LuaDLL.luaL_checknumber(L, 1);
			float y = (float)LuaDLL.luaL_checknumber(L, 2);
			float num = MathTools.Vector2AngleWithXAxis(x, y);
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Angle2Vector2WithXAxis(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			float angle = (float)LuaDLL.luaL_checknumber(L, 1);
			// ToLua.Push with a Vector2 gives Lua a vector value rather than a number, unlike the
			// scalar wrappers above.
			Vector2 o = MathTools.Angle2Vector2WithXAxis(angle);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Angle2Vector3WithXAxis(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			float angle = (float)LuaDLL.luaL_checknumber(L, 1);
			// Same single angle as Angle2Vector2WithXAxis, but the result is a Vector3 and is
			// pushed as one.
			Vector3 o = MathTools.Angle2Vector3WithXAxis(angle);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UIntToColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The colour arrives as one packed number narrowed to uint, so it must be a
			// non-negative integer no greater than 4294967295; any fractional part is dropped.
			uint value = (uint)LuaDLL.luaL_checknumber(L, 1);
			Color o = MathTools.UIntToColor(value);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			// As in every wrapper here, the failure path returns whatever toluaL_exception gives,
			// not the fixed 1 of the success path.
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}
}
