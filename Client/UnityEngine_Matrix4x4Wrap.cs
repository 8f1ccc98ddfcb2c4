/*
 * Exposes Unity's Matrix4x4 struct to Lua scripts through the tolua LuaInterface binding. Register
 * builds a class table named Matrix4x4 in which each function, metamethod and property points at
 * one static callback below. Each callback reads its arguments from the Lua stack starting at
 * index 1, converts them to Unity types, calls the matching Unity member, pushes any result and
 * returns how many values it pushed. C# exceptions are caught and turned into Lua errors through
 * toluaL_exception, so they never cross into native code. Matrix4x4 is a value type, so callbacks
 * work on an unboxed copy, and the field setters write that copy back with SetBack.
 */
using LuaInterface;

/// <summary>
/// Static holder of Lua callbacks with no instance state; Register has to run against a LuaState
/// before Lua code can reach Matrix4x4.
/// </summary>
public class UnityEngine_Matrix4x4Wrap
{
	/// <summary>
	/// Every registration sits between BeginClass and EndClass so that it attaches to the class
	/// table BeginClass opens; the null second argument gives Matrix4x4 no base class on the Lua
	/// side.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Matrix4x4), null, "Matrix4x4");
		// Lua calls these four with a colon, as m:GetColumn(0), so the matrix itself is argument 1
		// and counts toward the argument totals checked in each callback.
		L.RegFunction("GetColumn", GetColumn);
		L.RegFunction("GetRow", GetRow);
		L.RegFunction("SetColumn", SetColumn);
		L.RegFunction("SetRow", SetRow);
		L.RegFunction("MultiplyPoint", MultiplyPoint);
		L.RegFunction("MultiplyPoint3x4", MultiplyPoint3x4);
		L.RegFunction("MultiplyVector", MultiplyVector);
		// These wrap static Unity methods and are called with a dot, as Matrix4x4.Translate(v), so
		// there is no receiver on the stack.
		L.RegFunction("Inverse", Inverse);
		L.RegFunction("Translate", Translate);
		L.RegFunction("Scale", Scale);
		L.RegFunction("Rotate", Rotate);
		L.RegFunction("TRS", TRS);
		L.RegFunction("SetTRS", SetTRS);
		L.RegFunction("Ortho", Ortho);
		L.RegFunction("Perspective", Perspective);
		// New maps to the constructor callback, which chooses an overload from the argument count
		// alone.
		L.RegFunction("New", _CreateUnityEngine_Matrix4x4);
		// __mul, __eq and __tostring are Lua metamethod names, so a*b, a==b and tostring(a) on a
		// matrix value reach these callbacks.
		L.RegFunction("__mul", op_Multiply);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Field names are mRC, row first and then column, and are registered column by column:
		// m00, m10, m20 and m30 together form column 0.
		L.RegVar("m00", get_m00, set_m00);
		L.RegVar("m10", get_m10, set_m10);
		L.RegVar("m20", get_m20, set_m20);
		L.RegVar("m30", get_m30, set_m30);
		L.RegVar("m01", get_m01, set_m01);
		L.RegVar("m11", get_m11, set_m11);
		L.RegVar("m21", get_m21, set_m21);
		L.RegVar("m31", get_m31, set_m31);
		L.RegVar("m02", get_m02, set_m02);
		L.RegVar("m12", get_m12, set_m12);
		L.RegVar("m22", get_m22, set_m22);
		L.RegVar("m32", get_m32, set_m32);
		L.RegVar("m03", get_m03, set_m03);
		L.RegVar("m13", get_m13, set_m13);
		L.RegVar("m23", get_m23, set_m23);
		L.RegVar("m33", get_m33, set_m33);
		// A null setter makes these read-only from Lua; zero and identity are static values, and
		// the other five are computed from the matrix they are read on.
		L.RegVar("zero", get_zero, null);
		L.RegVar("identity", get_identity, null);
		L.RegVar("lossyScale", get_lossyScale, null);
		L.RegVar("rotation", get_rotation, null);
		L.RegVar("isIdentity", get_isIdentity, null);
		L.RegVar("transpose", get_transpose, null);
		L.RegVar("inverse", get_inverse, null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a callback that native Lua code can invoke, which ahead-of-time
	/// compiled builds require for delegates handed to native code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Matrix4x4(System.IntPtr L)
	{
		try
		{
			// Number of values on the Lua stack; Matrix4x4.New(c0, c1, c2, c3) gives 4.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// With no arguments the default struct value is used, so all sixteen elements are
				// 0, which matches zero and not identity.
				UnityEngine.Matrix4x4 obj = new UnityEngine.Matrix4x4();
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else if (count == 4)
			{
				// The four Vector4 values become columns 0 to 3 in order, so New(Vector4(1,0,0,0),
				// Vector4(0,1,0,0), Vector4(0,0,1,0), Vector4(5,6,7,1)) yields identity with
				// m03=5, m13=6, m23=7.
				UnityEngine.Vector4 arg0 = LuaInterface.ToLua.ToVector4(L, 1);
				UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 2);
				UnityEngine.Vector4 arg2 = LuaInterface.ToLua.ToVector4(L, 3);
				UnityEngine.Vector4 arg3 = LuaInterface.ToLua.ToVector4(L, 4);
				UnityEngine.Matrix4x4 obj = new UnityEngine.Matrix4x4(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else
			{
				// Any other count, such as 1 or 16, raises a Lua error; there is no
				// element-by-element constructor.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Matrix4x4.New");
			}
		}
		catch (System.Exception e)
		{
			// Conversion or construction failures become a Lua error instead of escaping into
			// native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetColumn(System.IntPtr L)
	{
		try
		{
			// Exactly two values, the matrix and the index: m:GetColumn(1) satisfies this, but
			// m.GetColumn(1) passes only one value and fails.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that argument 1 is a Matrix4x4 before the cast unboxes it into
			// a local copy.
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
			// The cast truncates toward zero, so 2.9 reads column 2 and -0.5 reads column 0; valid
			// indices are 0 to 3, and an exception from any other index ends in the catch.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Column c comes back as x=m0c, y=m1c, z=m2c, w=m3c.
			UnityEngine.Vector4 o = obj.GetColumn(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// A wrong argument count or a receiver that is not a matrix arrives here as an
			// exception and becomes a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetRow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
			// Truncated the same way as in GetColumn; GetRow(1) returns m10, m11, m12, m13 as x,
			// y, z, w.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector4 o = obj.GetRow(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetColumn(System.IntPtr L)
	{
		try
		{
			// Three values: the matrix, the column index and the Vector4 to store.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// ToVector4 converts the Lua value at stack index 3 into a Unity Vector4.
			UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 3);
			// SetColumn(3, Vector4(5,6,7,1)) assigns m03, m13, m23, m33 the values 5, 6, 7, 1.
			obj.SetColumn(arg0, arg1);
			// Returns 0 because nothing is pushed for Lua to receive.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRow(System.IntPtr L)
	{
		try
		{
			// Three values: the matrix, the row index and the Vector4 holding the row.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 3);
			// SetRow(0, v) assigns m00, m01, m02, m03 the values v.x, v.y, v.z, v.w.
			obj.SetRow(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MultiplyPoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// MultiplyPoint applies the full 4x4 matrix and then divides by the resulting w, which
			// matters for projection matrices such as those from Perspective.
			UnityEngine.Vector3 o = obj.MultiplyPoint(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MultiplyPoint3x4(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// MultiplyPoint3x4 uses only the top three rows and skips the w divide; for an affine
			// matrix such as TRS output it matches MultiplyPoint with less work.
			UnityEngine.Vector3 o = obj.MultiplyPoint3x4(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MultiplyVector(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// MultiplyVector ignores the translation column: under Translate(Vector3(1,2,3)) the
			// input (0,0,0) stays (0,0,0), where MultiplyPoint would give (1,2,3).
			UnityEngine.Vector3 o = obj.MultiplyVector(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Inverse(System.IntPtr L)
	{
		try
		{
			// One argument, the matrix to invert, passed as Matrix4x4.Inverse(m); the inverse
			// property gives the same result from m.inverse.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Matrix4x4 arg0 = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
			// Inverse builds a new matrix; arg0 is not modified.
			UnityEngine.Matrix4x4 o = UnityEngine.Matrix4x4.Inverse(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Translate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			// Translate(Vector3(1,2,3)) returns identity with m03=1, m13=2, m23=3.
			UnityEngine.Matrix4x4 o = UnityEngine.Matrix4x4.Translate(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Scale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			// Scale puts the vector on the diagonal: Scale(Vector3(2,3,4)) has m00=2, m11=3,
			// m22=4, m33=1 and zeros everywhere else.
			UnityEngine.Matrix4x4 o = UnityEngine.Matrix4x4.Scale(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Rotate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// ToQuaternion reads stack index 1 as a Unity Quaternion.
			UnityEngine.Quaternion arg0 = LuaInterface.ToLua.ToQuaternion(L, 1);
			// Rotate builds a pure rotation with no translation or scale.
			UnityEngine.Matrix4x4 o = UnityEngine.Matrix4x4.Rotate(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TRS(System.IntPtr L)
	{
		try
		{
			// The arguments are position, rotation and scale, in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Quaternion arg1 = LuaInterface.ToLua.ToQuaternion(L, 2);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			// The result scales first, then rotates, then translates: TRS((1,0,0), identity,
			// (2,2,2)) sends the point (1,0,0) to (2,0,0) and then to (3,0,0).
			UnityEngine.Matrix4x4 o = UnityEngine.Matrix4x4.TRS(arg0, arg1, arg2);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTRS(System.IntPtr L)
	{
		try
		{
			// Four values, the matrix receiver plus position, rotation and scale, so m:SetTRS(p,
			// q, s) passes 4.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Quaternion arg1 = LuaInterface.ToLua.ToQuaternion(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			// SetTRS assigns all sixteen elements the values that TRS(arg0, arg1, arg2) would
			// return.
			obj.SetTRS(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Ortho(System.IntPtr L)
	{
		try
		{
			// Six numbers, left, right, bottom, top, zNear and zFar, each narrowed from a Lua
			// double to a float.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			float arg5 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			// Ortho builds an orthographic projection from the box that these six bounds describe.
			UnityEngine.Matrix4x4 o = UnityEngine.Matrix4x4.Ortho(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Perspective(System.IntPtr L)
	{
		try
		{
			// Four numbers: the vertical field of view in degrees, the aspect ratio, zNear and
			// zFar.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// The resulting bottom row is not (0,0,0,1), so points sent through this matrix need
			// MultiplyPoint rather than MultiplyPoint3x4.
			UnityEngine.Matrix4x4 o = UnityEngine.Matrix4x4.Perspective(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Multiply(System.IntPtr L)
	{
		try
		{
			// Lua passes both operands of a*b, so count is 2 whenever this runs as __mul; the
			// count test also guards direct calls.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Overloads are tried in order by checking the Lua types of arguments 1 and 2; matrix
			// times matrix is tested first.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Matrix4x4, UnityEngine.Matrix4x4>(L, 1))
			{
				UnityEngine.Matrix4x4 arg0 = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
				UnityEngine.Matrix4x4 arg1 = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Matrix4x4));
				// The product composes the two transforms: applying a*b to a point gives the same
				// result as applying b first and then a.
				UnityEngine.Matrix4x4 o = arg0 * arg1;
				LuaInterface.ToLua.PushValue(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Matrix4x4, UnityEngine.Vector4>(L, 1))
			{
				UnityEngine.Matrix4x4 arg0 = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
				UnityEngine.Vector4 arg1 = LuaInterface.ToLua.ToVector4(L, 2);
				UnityEngine.Vector4 o = arg0 * arg1;
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Any other pairing falls through to this error: a number, a Vector3, or a Vector4
				// on the left-hand side.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Matrix4x4.op_Multiply");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// __eq receives the two values being compared.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Matrix4x4 arg0 = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Matrix4x4));
			UnityEngine.Matrix4x4 arg1 = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Matrix4x4));
			// Unity's == operator for Matrix4x4 decides the result, which is pushed as a Lua
			// boolean.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m00(System.IntPtr L)
	{
		// o is declared outside the try so that the catch can pass it to toluaL_exception along
		// with the nil-index message.
		object o = null;

		try
		{
			// ToObject fetches the boxed value at stack index 1; if it is null, the unboxing cast
			// on the next line throws NullReferenceException.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float ret = obj.m00;
			// The float is widened to a Lua double, so a stored 0.1f reads back in Lua as about
			// 0.10000000149.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m00 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m00(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Argument 1 is the matrix being assigned into and argument 2 is the new value, as in
			// m.m00 = 2.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// luaL_checknumber raises a Lua error for a value that is not a number; the double is
			// then narrowed to float, so a value beyond float range becomes infinity.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m00 = arg0;
			// obj is an unboxed copy, so the assignment would be lost without this step; SetBack
			// writes the changed copy back into the Lua value at index 1.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m00 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m10(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m10 is row 1, column 0, which is the y component of column 0.
			float ret = obj.m10;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m10 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m10(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Writing m10 changes both GetRow(1).x and GetColumn(0).y.
			obj.m10 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m10 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m20(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m20 is row 2, column 0, the z component of column 0.
			float ret = obj.m20;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m20 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m20(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Writing m20 changes GetColumn(0).z and GetRow(2).x.
			obj.m20 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m20 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m30(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m30 is in the bottom row, which is (0,0,0,1) for any affine matrix such as TRS
			// output, so it reads 0 there.
			float ret = obj.m30;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m30 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m30(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// A nonzero m30 makes the matrix projective, and MultiplyPoint and MultiplyPoint3x4
			// then give different results.
			obj.m30 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m30 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m01(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m01 is row 0, column 1, the x component of column 1.
			float ret = obj.m01;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m01 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m01(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Writing m01 changes GetRow(0).y and GetColumn(1).x.
			obj.m01 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m01 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m11(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m11 is the y entry on the diagonal; Scale(Vector3(2,3,4)) reads 3 here.
			float ret = obj.m11;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m11 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m11(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Any value other than 1 makes isIdentity false.
			obj.m11 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m11 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m21(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m21 is row 2, column 1, the z component of column 1.
			float ret = obj.m21;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m21 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m21(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m21 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m21 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m31(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m31 is in the bottom row and reads 0 for affine matrices.
			float ret = obj.m31;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m31 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m31(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m31 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m31 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m02(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m02 is row 0, column 2, the x component of column 2.
			float ret = obj.m02;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m02 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m02(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m02 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m02 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m12(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m12 is row 1, column 2, the y component of column 2.
			float ret = obj.m12;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m12 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m12(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m12 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m12 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m22(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m22 is the z entry on the diagonal; Scale(Vector3(2,3,4)) reads 4 here.
			float ret = obj.m22;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m22 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m22(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m22 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m22 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m32(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m32 is in the bottom row; it is 0 for affine matrices and -1 for Perspective output.
			float ret = obj.m32;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m32 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m32(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m32 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m32 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m03(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m03 holds the x translation; Translate(Vector3(1,2,3)) reads 1 here.
			float ret = obj.m03;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m03 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m03(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Writing m03 shifts every point that MultiplyPoint transforms along x, but leaves
			// MultiplyVector results unchanged.
			obj.m03 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m03 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m13(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m13 holds the y translation, 2 for Translate(Vector3(1,2,3)).
			float ret = obj.m13;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m13 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m13(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m13 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m13 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m23(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m23 holds the z translation, 3 for Translate(Vector3(1,2,3)).
			float ret = obj.m23;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m23 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m23(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.m23 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m23 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_m33(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// m33 is the bottom-right element: 1 for affine matrices and 0 for Perspective output.
			float ret = obj.m33;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m33 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_m33(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Setting m33 to 2 on an affine matrix makes MultiplyPoint halve its result through
			// the w divide, while MultiplyPoint3x4 ignores it.
			obj.m33 = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m33 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_zero(System.IntPtr L)
	{
		try
		{
			// A static value with all sixteen elements 0, so no matrix is read from the stack.
			UnityEngine.Matrix4x4 ret = UnityEngine.Matrix4x4.zero;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_identity(System.IntPtr L)
	{
		try
		{
			// A static value with ones on the diagonal and zeros elsewhere; for this value
			// isIdentity reads true.
			UnityEngine.Matrix4x4 ret = UnityEngine.Matrix4x4.identity;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lossyScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// Derived from obj and pushed as a Vector3; for Scale(Vector3(2,3,4)) it gives
			// (2,3,4).
			UnityEngine.Vector3 ret = obj.lossyScale;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lossyScale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_rotation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// The rotation part of obj is extracted as a Quaternion; for a Translate matrix it is
			// the identity rotation.
			UnityEngine.Quaternion ret = obj.rotation;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rotation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isIdentity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// Reports whether obj equals identity, pushed as a Lua boolean.
			bool ret = obj.isIdentity;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isIdentity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_transpose(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// Rows and columns swap, so m03 of obj becomes m30 of the pushed matrix.
			UnityEngine.Matrix4x4 ret = obj.transpose;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index transpose on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_inverse(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)o;
			// Gives the same result as the static Inverse callback, reached as a property so no
			// argument count is checked.
			UnityEngine.Matrix4x4 ret = obj.inverse;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index inverse on a nil value");
		}
	}
}
