/*
 * Exposes a ParticleDepth2 component to Lua, registered with MonoBehaviour as its base. One entry
 * point forwards ResetParticleSortOrder, and a getter/setter pair reads and writes the integer
 * m_depth on the receiver in slot 1.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Lua binding for calrivio.ParticleDepth2, exposing one method and the m_depth field.
/// </summary>
public class calrivio_ParticleDepth2Wrap
{
	private static LuaCSFunction _m0;
	private static LuaCSFunction _m1;
	private static LuaCSFunction _m2;
	
	private static LuaCSFunction _g1;
	private static LuaCSFunction _s1;
	
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.ParticleDepth2), typeof(UnityEngine.MonoBehaviour),"ParticleDepth2");
		L.RegFunction("ResetParticleSortOrder", _m0 ?? (_m0 = ResetParticleSortOrder));
		L.RegFunction("__eq", _m1 ?? (_m1 = op_Equality));
		L.RegFunction("__tostring", _m2 ?? (_m2 = ToLua.op_ToString));
		L.RegVar("m_depth", _g1 ?? (_g1 = get_m_depth), _s1 ?? (_s1 = set_m_depth));
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetParticleSortOrder(IntPtr L)
	{
		try
		{
			// Only the receiver is expected, so Lua must call obj:ResetParticleSortOrder() with no
			// further arguments.
			ToLua.CheckArgsCount(L, 1);
			calrivio.ParticleDepth2 obj = (calrivio.ParticleDepth2)ToLua.CheckObject<calrivio.ParticleDepth2>(L, 1);
			obj.ResetParticleSortOrder();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Both operands are read without a type check, and a non-UnityEngine.Object value
			// fails the cast.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_depth(IntPtr L)
	{
		// o is declared outside the try so the handler can pass the receiver along with a
		// nil-index message. This covers the case where slot 1 held nil and the field access
		// threw.
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.ParticleDepth2 obj = (calrivio.ParticleDepth2)o;
			int ret = obj.m_depth;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_depth on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_depth(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.ParticleDepth2 obj = (calrivio.ParticleDepth2)o;
			// The number is truncated by the int cast, so p.m_depth = 2.5 stores 2. The check runs
			// before the assignment, so a failed check leaves m_depth unchanged.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_depth = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_depth on a nil value");
		}
	}
}
