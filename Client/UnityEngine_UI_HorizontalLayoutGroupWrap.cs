/*
 * Registers HorizontalLayoutGroup as a Lua class that derives from
 * HorizontalOrVerticalLayoutGroup. It adds only the __eq and __tostring metamethods.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_HorizontalLayoutGroupWrap
{
	private static LuaCSFunction _op_Equality;
	private static LuaCSFunction _m_ToString;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.HorizontalLayoutGroup), typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup), "HorizontalLayoutGroup");
		{
			LuaState arg0 = L;
			string arg1 = "__eq";
			if (_op_Equality == null)
			{
				_op_Equality = op_Equality;
			}

			arg0.RegFunction(arg1, _op_Equality);
		}
		{
			LuaState arg0 = L;
			string arg1 = "__tostring";
			if (_m_ToString == null)
			{
				// __tostring uses ToLua.op_ToString directly, with no local wrapper.
				_m_ToString = ToLua.op_ToString;
			}

			arg0.RegFunction(arg1, _m_ToString);
		}

		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both casts are inside the try block, so a non-Object argument or a wrong argument
			// count becomes a Lua error through toluaL_exception.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded == operator.
			bool o = obj == arg0;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
