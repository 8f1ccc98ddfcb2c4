/// <summary>
/// Exposes NavMeshObstacle to Lua as a class derived from Behaviour, with a zero-argument New, an
/// __eq metamethod and ten readable and writable properties. Every accessor reads the obstacle from
/// stack slot 1 and casts it. Getters push one value and return 1. Setters read the new value from
/// slot 2, assign it, and return 0. Each callback catches C# exceptions and passes them to
/// toluaL_exception. The property callbacks also pass the receiver and a message naming the
/// property. Register must run on a LuaState before Lua code uses the NavMeshObstacle name.
/// </summary>
public class UnityEngine_AI_NavMeshObstacleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// All of these registrations must stay between BeginClass and EndClass so they land in the
		// NavMeshObstacle table. Each RegVar below passes both a getter and a setter, so every
		// property is writable from Lua.
		L.BeginClass(typeof(UnityEngine.AI.NavMeshObstacle), typeof(UnityEngine.Behaviour), "NavMeshObstacle");
	
		L.RegFunction("New", _CreateUnityEngine_AI_NavMeshObstacle);
		// Lua consults __eq when comparing two of these values with ==, so that comparison is
		// routed through op_Equality rather than plain userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("height", get_height, set_height);
		L.RegVar("radius", get_radius, set_radius);
		L.RegVar("velocity", get_velocity, set_velocity);
		L.RegVar("carving", get_carving, set_carving);
		L.RegVar("carveOnlyStationary", get_carveOnlyStationary, set_carveOnlyStationary);
		L.RegVar("carvingMoveThreshold", get_carvingMoveThreshold, set_carvingMoveThreshold);
		L.RegVar("carvingTimeToStationary", get_carvingTimeToStationary, set_carvingTimeToStationary);
		L.RegVar("shape", get_shape, set_shape);
		L.RegVar("center", get_center, set_center);
		L.RegVar("size", get_size, set_size);
		L.EndClass();
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_AI_NavMeshObstacle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
	
			// As with the other constructors, only a call with no arguments is accepted; anything
			// else raises a Lua error naming New.
			if (count == 0)
			{
				UnityEngine.AI.NavMeshObstacle obj = new UnityEngine.AI.NavMeshObstacle();
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.AI.NavMeshObstacle.New");
			}			
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Exactly two operands are required. A slot holding a non-Unity object makes its cast
			// throw InvalidCastException, which the catch turns into a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, which also treats a destroyed object
			// as equal to null, not just a reference comparison.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_height(System.IntPtr L)
	{
		// o is declared outside the try in every accessor so the catch can report the receiver
		// read from slot 1, even when that is null, along with the property-specific message.
		object o = null;
	
		try
		{
			// ToObject does no type check of its own. A receiver of the wrong type fails at the
			// cast, and a null one fails on the property read; both are caught below.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			float ret = obj.height;
			// The float is widened to a double for Lua, exactly. A height of 0.1f therefore shows
			// up in Lua as about 0.100000001490116.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_radius(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			float ret = obj.radius;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index radius on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_velocity(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			UnityEngine.Vector3 ret = obj.velocity;
			// Vector3 is pushed through ToLua.Push rather than as a raw number, because it carries
			// three components.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index velocity on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_carving(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);			
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			bool ret = obj.carving;
			// Boolean properties are pushed as Lua booleans, so Lua sees true or false rather than
			// 1 or 0.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index carving on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_carveOnlyStationary(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);			
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			bool ret = obj.carveOnlyStationary;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index carveOnlyStationary on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_carvingMoveThreshold(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);			
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			float ret = obj.carvingMoveThreshold;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index carvingMoveThreshold on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_carvingTimeToStationary(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);			
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;			
			float ret = obj.carvingTimeToStationary;
			// Same float widening as height: the stored float reaches Lua unchanged, only as a
			// double.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index carvingTimeToStationary on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_shape(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);			
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;			
			UnityEngine.AI.NavMeshObstacleShape ret = obj.shape;
			// The shape enum goes through the generic ToLua.Push path, the same call the
			// NavMeshPathStatus wrapper uses for its enum.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shape on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_center(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			UnityEngine.Vector3 ret = obj.center;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index center on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_size(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			UnityEngine.Vector3 ret = obj.size;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index size on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_height(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			// luaL_checknumber raises a Lua error when slot 2 is not a number. The double is then
			// narrowed to float, so 0.1 is stored as 0.100000001490116.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.height = arg0;
			// Setters leave nothing on the stack and return 0, so a Lua assignment yields no
			// value.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_radius(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.radius = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index radius on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_velocity(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);			
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			// Vector3 is a struct, so the value read from slot 2 is copied into the obstacle's
			// property. Later changes to the Lua-side vector do not affect the obstacle.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.velocity = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index velocity on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_carving(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			// luaL_checkboolean makes slot 2 supply the boolean that the carving property
			// receives.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.carving = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index carving on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_carveOnlyStationary(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			// Same boolean read as carving. Only the flag for stationary carving changes here;
			// carving itself keeps its current value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.carveOnlyStationary = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index carveOnlyStationary on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_carvingMoveThreshold(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);			
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			// Narrowed to float like height, so a threshold given as 0.3 is stored as
			// 0.300000011920929.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.carvingMoveThreshold = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index carvingMoveThreshold on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_carvingTimeToStationary(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			// The time value follows the same double-to-float narrowing before assignment.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.carvingTimeToStationary = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index carvingTimeToStationary on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_shape(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);			
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;			
			// The shape is read with CheckObject against the NavMeshObstacleShape type, so a
			// wrongly typed slot 2 fails before obj.shape is assigned.
			UnityEngine.AI.NavMeshObstacleShape arg0 = (UnityEngine.AI.NavMeshObstacleShape)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.AI.NavMeshObstacleShape));
			obj.shape = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shape on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_center(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			// The center vector is read from slot 2 with ToVector3 and assigned as a whole.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.center = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index center on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_size(System.IntPtr L)
	{
		object o = null;
	
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.AI.NavMeshObstacle obj = (UnityEngine.AI.NavMeshObstacle)o;
			// Like every setter here, the value goes to the Unity property with no range check in
			// this wrapper, so zero or negative sizes reach Unity as given.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.size = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index size on a nil value");
		}
	}
}
