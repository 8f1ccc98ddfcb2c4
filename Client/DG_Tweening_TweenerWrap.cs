/*
 * Exposes the tween type's From method to Lua: Register declares the class under its base tween
 * type and binds From and a string conversion; From reads the stack and picks an overload by its
 * size.
 */
using LuaInterface;

public class DG_Tweening_TweenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Tweener), typeof(DG.Tweening.Tween), "Tweener");
		L.RegFunction("From", From);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int From(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Count 1 is just the tweener, as in t:From(); count 2 adds a boolean, as in
			// t:From(true). Any other count raises a script error.
			if (count == 1)
			{
				DG.Tweening.Tweener obj = (DG.Tweening.Tweener)LuaInterface.ToLua.CheckObject<DG.Tweening.Tweener>(L, 1);
				DG.Tweening.Tweener o = obj.From();
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				DG.Tweening.Tweener obj = (DG.Tweening.Tweener)LuaInterface.ToLua.CheckObject<DG.Tweening.Tweener>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				DG.Tweening.Tweener o = obj.From(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Tweener.From");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
