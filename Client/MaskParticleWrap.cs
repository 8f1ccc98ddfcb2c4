/*
 * Exposes the MaskParticle component to Lua as a class named MaskParticle, with Mask as its base.
 * It offers one method, the __eq and __tostring metamethods, and a read/write field ma. Register
 * builds the binding on a LuaState; after that, each callback reads its arguments from the Lua
 * stack, calls the component, pushes any result and returns how many values it pushed. An
 * exception in a callback becomes a Lua error instead of crossing back into native code.
 */
using LuaInterface;
using System;
using UnityEngine;
using UnityEngine.UI;

public class MaskParticleWrap
{
	/// <summary>
	/// The delegates live in static fields so repeated Register calls reuse one instance, and the
	/// reference keeps each delegate alive while native Lua can still call it.
	/// </summary>
	private static LuaCSFunction funcChangeParticleClipRect;
	private static LuaCSFunction funcEquality;
	private static LuaCSFunction funcToString;
	private static LuaCSFunction funcGetMa;
	private static LuaCSFunction funcSetMa;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MaskParticle), typeof(Mask), "MaskParticle");
		if (MaskParticleWrap.funcChangeParticleClipRect == null)
		{
			MaskParticleWrap.funcChangeParticleClipRect = new LuaCSFunction(MaskParticleWrap.ChangeParticleClipRect);
		}
		L.RegFunction("ChangeParticleClipRect", MaskParticleWrap.funcChangeParticleClipRect);
		if (MaskParticleWrap.funcEquality == null)
		{
			MaskParticleWrap.funcEquality = new LuaCSFunction(MaskParticleWrap.op_Equality);
		}
		L.RegFunction("__eq", MaskParticleWrap.funcEquality);
		if (MaskParticleWrap.funcToString == null)
		{
			MaskParticleWrap.funcToString = new LuaCSFunction(ToLua.op_ToString);
		}
		L.RegFunction("__tostring", MaskParticleWrap.funcToString);
		if (MaskParticleWrap.funcGetMa == null)
		{
			MaskParticleWrap.funcGetMa = new LuaCSFunction(MaskParticleWrap.get_ma);
		}
		LuaCSFunction getter = MaskParticleWrap.funcGetMa;
		if (MaskParticleWrap.funcSetMa == null)
		{
			MaskParticleWrap.funcSetMa = new LuaCSFunction(MaskParticleWrap.set_ma);
		}
		L.RegVar("ma", getter, MaskParticleWrap.funcSetMa);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeParticleClipRect(IntPtr L)
	{
		int result;
		try
		{
			// Two arguments because a colon call passes the MaskParticle itself as argument 1 and
			// the Transform as argument 2.
			ToLua.CheckArgsCount(L, 2);
			MaskParticle maskParticle = (MaskParticle)ToLua.CheckObject<MaskParticle>(L, 1);
			Transform obj = (Transform)ToLua.CheckObject<Transform>(L, 2);
			maskParticle.ChangeParticleClipRect(obj);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a non-Unity value fails at the cast and is reported
			// through the catch; Unity's overloaded == also treats a destroyed object as equal to
			// nil.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = x == y;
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
	private static int get_ma(IntPtr L)
	{
		object target = null;
		int result;
		try
		{
			target = ToLua.ToObject(L, 1);
			// target is assigned before the cast so the catch can hand the indexed object to
			// toluaL_exception; a nil self throws at the field access.
			MaskParticle maskParticle = (MaskParticle)target;
			Material ma = maskParticle.ma;
			ToLua.Push(L, ma);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, target, "attempt to index ma on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ma(IntPtr L)
	{
		object target = null;
		int result;
		try
		{
			target = ToLua.ToObject(L, 1);
			MaskParticle maskParticle = (MaskParticle)target;
			Material ma = (Material)ToLua.CheckObject<Material>(L, 2);
			maskParticle.ma = ma;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, target, "attempt to index ma on a nil value");
		}
		return result;
	}
}
