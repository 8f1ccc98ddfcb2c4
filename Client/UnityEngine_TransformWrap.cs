/*
 * Binds UnityEngine.Transform into a ToLua runtime. Register builds the Lua class, derived from
 * Component, and maps Lua names to the static callbacks for Unity's Transform methods, DOTween's
 * shortcut extensions and the properties. A method callback reads its arguments from the Lua
 * stack, with the Transform at index 1. It picks an overload by argument count and, where counts
 * collide, by the types in later slots, then calls Unity or DOTween, pushes any result and returns
 * how many values it pushed. Each callback catches exceptions and hands them to ToLua as Lua
 * errors. Register must run before Lua code can use these names.
 */
using System;
using DG.Tweening;
using LuaInterface;

/// <summary>
/// Holds no instance state. Every member is static, and Register is the only public entry point;
/// the rest are callbacks that Lua reaches only through the names registered there.
/// </summary>
public class UnityEngine_TransformWrap
{
	/// <summary>
	/// Must be called with the LuaState whose scripts will use Transform. BeginClass opens the
	/// class table, every RegFunction and RegVar between it and EndClass attaches to that table,
	/// and EndClass closes it, so new registrations have to stay inside that bracket. The string in
	/// each registration is the exact name Lua code calls; a C# callback can be renamed without
	/// touching Lua as long as the string stays the same.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing Component as the base type ties this class to the Component registration, so
		// members not registered here can be resolved through the base class.
		L.BeginClass(typeof(UnityEngine.Transform), typeof(UnityEngine.Component), "Transform");
		// Each overloaded C# method gets a single Lua name, and its callback works out at call
		// time which overload is meant. Lua therefore sees SetParent as one function accepting two
		// or three arguments.
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("SetPositionAndRotation", SetPositionAndRotation);
		L.RegFunction("Translate", Translate);
		L.RegFunction("Rotate", Rotate);
		L.RegFunction("RotateAround", RotateAround);
		L.RegFunction("LookAt", LookAt);
		L.RegFunction("TransformDirection", TransformDirection);
		L.RegFunction("InverseTransformDirection", InverseTransformDirection);
		L.RegFunction("TransformVector", TransformVector);
		L.RegFunction("InverseTransformVector", InverseTransformVector);
		L.RegFunction("TransformPoint", TransformPoint);
		L.RegFunction("InverseTransformPoint", InverseTransformPoint);
		L.RegFunction("DetachChildren", DetachChildren);
		L.RegFunction("SetAsFirstSibling", SetAsFirstSibling);
		L.RegFunction("SetAsLastSibling", SetAsLastSibling);
		L.RegFunction("SetSiblingIndex", SetSiblingIndex);
		L.RegFunction("GetSiblingIndex", GetSiblingIndex);
		L.RegFunction("Find", Find);
		L.RegFunction("IsChildOf", IsChildOf);
		L.RegFunction("GetEnumerator", GetEnumerator);
		L.RegFunction("GetChild", GetChild);
		// The DO-prefixed names come from DOTween extension methods rather than from Transform.
		// They are registered on the Transform class so Lua can call them with method syntax, for
		// example t:DOMove(v, 1).
		L.RegFunction("DOTogglePause", DOTogglePause);
		L.RegFunction("DOSmoothRewind", DOSmoothRewind);
		L.RegFunction("DORewind", DORewind);
		L.RegFunction("DORestart", DORestart);
		L.RegFunction("DOPlayForward", DOPlayForward);
		L.RegFunction("DOPlayBackwards", DOPlayBackwards);
		L.RegFunction("DOPlay", DOPlay);
		L.RegFunction("DOPause", DOPause);
		L.RegFunction("DOGoto", DOGoto);
		L.RegFunction("DOFlip", DOFlip);
		L.RegFunction("DOKill", DOKill);
		L.RegFunction("DOComplete", DOComplete);
		L.RegFunction("DOBlendableScaleBy", DOBlendableScaleBy);
		L.RegFunction("DOBlendableLocalRotateBy", DOBlendableLocalRotateBy);
		L.RegFunction("DOBlendableRotateBy", DOBlendableRotateBy);
		L.RegFunction("DOBlendableLocalMoveBy", DOBlendableLocalMoveBy);
		L.RegFunction("DOBlendableMoveBy", DOBlendableMoveBy);
		L.RegFunction("DOLocalPath", DOLocalPath);
		L.RegFunction("DOPath", DOPath);
		L.RegFunction("DOLocalJump", DOLocalJump);
		L.RegFunction("DOJump", DOJump);
		L.RegFunction("DOShakeScale", DOShakeScale);
		L.RegFunction("DOShakeRotation", DOShakeRotation);
		L.RegFunction("DOShakePosition", DOShakePosition);
		L.RegFunction("DOPunchRotation", DOPunchRotation);
		L.RegFunction("DOPunchScale", DOPunchScale);
		L.RegFunction("DOPunchPosition", DOPunchPosition);
		L.RegFunction("DOLookAt", DOLookAt);
		L.RegFunction("DOScaleZ", DOScaleZ);
		L.RegFunction("DOScaleY", DOScaleY);
		L.RegFunction("DOScaleX", DOScaleX);
		L.RegFunction("DOScale", DOScale);
		L.RegFunction("DOLocalRotateQuaternion", DOLocalRotateQuaternion);
		L.RegFunction("DOLocalRotate", DOLocalRotate);
		L.RegFunction("DORotateQuaternion", DORotateQuaternion);
		L.RegFunction("DORotate", DORotate);
		L.RegFunction("DOLocalMoveZ", DOLocalMoveZ);
		L.RegFunction("DOLocalMoveY", DOLocalMoveY);
		L.RegFunction("DOLocalMoveX", DOLocalMoveX);
		L.RegFunction("DOLocalMove", DOLocalMove);
		L.RegFunction("DOMoveZ", DOMoveZ);
		L.RegFunction("DOMoveY", DOMoveY);
		L.RegFunction("DOMoveX", DOMoveX);
		L.RegFunction("DOMove", DOMove);
		// GetNodePath is a helper from Unity_Extension, registered alongside the Unity members so
		// Lua can call it as t:GetNodePath().
		L.RegFunction("GetNodePath", GetNodePath);
		// Binds Lua's equality metamethod, so a == b between two Transform userdata goes through
		// op_Equality and Unity's object comparison. Lua consults __eq only when both operands are
		// userdata or tables, so a comparison with nil never reaches it.
		L.RegFunction("__eq", op_Equality);
		// Routes tostring(t) and print(t) through ToLua's shared conversion of the wrapped C#
		// object.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter callback. Reading t.position runs get_position,
		// and assigning t.position = v runs set_position.
		L.RegVar("position", get_position, set_position);
		L.RegVar("localPosition", get_localPosition, set_localPosition);
		L.RegVar("eulerAngles", get_eulerAngles, set_eulerAngles);
		L.RegVar("localEulerAngles", get_localEulerAngles, set_localEulerAngles);
		L.RegVar("right", get_right, set_right);
		L.RegVar("up", get_up, set_up);
		L.RegVar("forward", get_forward, set_forward);
		L.RegVar("rotation", get_rotation, set_rotation);
		L.RegVar("localRotation", get_localRotation, set_localRotation);
		L.RegVar("localScale", get_localScale, set_localScale);
		L.RegVar("parent", get_parent, set_parent);
		// Passing null as the setter leaves these properties with no assignment callback.
		// worldToLocalMatrix, localToWorldMatrix, root, childCount, lossyScale and hierarchyCount
		// are the six registered this way.
		L.RegVar("worldToLocalMatrix", get_worldToLocalMatrix, null);
		L.RegVar("localToWorldMatrix", get_localToWorldMatrix, null);
		L.RegVar("root", get_root, null);
		L.RegVar("childCount", get_childCount, null);
		L.RegVar("lossyScale", get_lossyScale, null);
		// Unity sets hasChanged to true when the transform moves and never clears it by itself, so
		// Lua code that polls it through this pair has to assign false after handling a change.
		L.RegVar("hasChanged", get_hasChanged, set_hasChanged);
		// hierarchyCapacity is writable and hierarchyCount is read-only, matching Unity's own
		// properties. The setter truncates the Lua number to an int.
		L.RegVar("hierarchyCapacity", get_hierarchyCapacity, set_hierarchyCapacity);
		L.RegVar("hierarchyCount", get_hierarchyCount, null);
		// Closes the class opened by BeginClass; registrations placed after this line would not
		// attach to Transform.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code invokes directly.
	/// Ahead-of-time compiled platforms need it to produce a native entry point, so every callback
	/// registered above carries it. The returned int is the number of results left on the Lua
	/// stack; it is 0 here because SetParent returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetParent(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which is the argument count
			// including the Transform itself. For example, t:SetParent(p) yields 2 and
			// t:SetParent(p, false) yields 3.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// CheckObject checks slot 1 against Transform before the cast, so the target must
				// come first, as colon-call syntax arranges.
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform parent = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				// Unity's one-argument SetParent keeps the world position, so the child may get a
				// new localPosition to stay where it was. Pass false as a third argument to keep
				// the local values instead.
				transform.SetParent(parent);
				return 0;
			}
			if (num == 3)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform parent2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				// The check form is used for the flag, in contrast to lua_toboolean in the shake
				// callbacks, which reads a slot only after TypeChecker has already confirmed it
				// holds a boolean.
				bool worldPositionStays = LuaDLL.luaL_checkboolean(L, 3);
				transform2.SetParent(parent2, worldPositionStays);
				return 0;
			}
			// Reached when the count matches no overload, for example t:SetParent() with only the
			// target on the stack. luaL_throw raises a Lua error carrying this message, which
			// names the C# member for the Lua caller.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.SetParent");
		}
		catch (Exception e)
		{
			// Exceptions from argument checks or from Unity itself are converted into a Lua error
			// here. They surface in the calling Lua code instead of unwinding through the native
			// frame that invoked this callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly the Transform, a position and a rotation, sets both world values in one call,
	/// and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPositionAndRotation(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly three values are on the stack. Only
			// one overload exists, so no count-based dispatch is needed.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// Position comes from slot 2 as a Vector3 and rotation from slot 3 as a Quaternion.
			// The slot order is fixed, position before rotation.
			UnityEngine.Vector3 position = ToLua.ToVector3(L, 2);
			UnityEngine.Quaternion rotation = ToLua.ToQuaternion(L, 3);
			transform.SetPositionAndRotation(position, rotation);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches across six Translate overloads: a vector or three numbers, each optionally
	/// followed by either a Transform or a Space that says which axes the movement is measured in.
	/// Unity's default for the plain forms is Space.Self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Translate(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 translation = ToLua.ToVector3(L, 2);
				transform.Translate(translation);
				return 0;
			}
			// With three values, the third slot may hold either a Transform or a Space, so
			// TypeChecker inspects slot 3 before committing. The Transform branch is tried first,
			// and the first matching test wins. For example, t:Translate(v, Space.World) fails
			// this test and falls through to the Space branch below.
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 3))
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 translation2 = ToLua.ToVector3(L, 2);
				// ToObject skips a second type check because CheckTypes has already confirmed that
				// slot 3 is a Transform.
				UnityEngine.Transform relativeTo = (UnityEngine.Transform)ToLua.ToObject(L, 3);
				transform2.Translate(translation2, relativeTo);
				return 0;
			}
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Space>(L, 3))
			{
				UnityEngine.Transform transform3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 translation3 = ToLua.ToVector3(L, 2);
				UnityEngine.Space relativeTo2 = (UnityEngine.Space)ToLua.ToObject(L, 3);
				transform3.Translate(translation3, relativeTo2);
				return 0;
			}
			// Four values can only mean the target plus x, y and z numbers, so no type test is
			// needed. luaL_checknumber still rejects a non-numeric slot with a Lua error.
			if (num == 4)
			{
				UnityEngine.Transform transform4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				// Lua numbers are doubles and are narrowed to float here, so digits beyond float
				// precision, about seven significant figures, are lost.
				float x = (float)LuaDLL.luaL_checknumber(L, 2);
				float y = (float)LuaDLL.luaL_checknumber(L, 3);
				float z = (float)LuaDLL.luaL_checknumber(L, 4);
				transform4.Translate(x, y, z);
				return 0;
			}
			// Five values mirror the three-value case, with three components in place of a vector.
			// Slot 5 is tested for Transform before Space, in the same order as above.
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 5))
			{
				UnityEngine.Transform transform5 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float x2 = (float)LuaDLL.luaL_checknumber(L, 2);
				float y2 = (float)LuaDLL.luaL_checknumber(L, 3);
				float z2 = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Transform relativeTo3 = (UnityEngine.Transform)ToLua.ToObject(L, 5);
				transform5.Translate(x2, y2, z2, relativeTo3);
				return 0;
			}
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Space>(L, 5))
			{
				UnityEngine.Transform transform6 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float x3 = (float)LuaDLL.luaL_checknumber(L, 2);
				float y3 = (float)LuaDLL.luaL_checknumber(L, 3);
				float z3 = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Space relativeTo4 = (UnityEngine.Space)ToLua.ToObject(L, 5);
				transform6.Translate(x3, y3, z3, relativeTo4);
				return 0;
			}
			// Counts other than 2 to 5 end here with a Lua error. So does a third or fifth slot
			// that holds neither a Transform nor a Space.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.Translate");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Resolves six Rotate overloads: Euler angles as a vector or as three numbers, and an axis
	/// with an angle, each with or without a Space. Angles are in degrees, as Unity expects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Rotate(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 eulerAngles = ToLua.ToVector3(L, 2);
				transform.Rotate(eulerAngles);
				return 0;
			}
			// Both three-value forms start with a vector, so slot 3 decides. A number means axis
			// plus angle, and a Space means Euler angles relative to that space; the number test
			// is tried first.
			if (num == 3 && TypeChecker.CheckTypes<float>(L, 3))
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 axis = ToLua.ToVector3(L, 2);
				// lua_tonumber needs no check here because CheckTypes has already confirmed that
				// slot 3 is a number.
				float angle = (float)LuaDLL.lua_tonumber(L, 3);
				transform2.Rotate(axis, angle);
				return 0;
			}
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Space>(L, 3))
			{
				UnityEngine.Transform transform3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 eulerAngles2 = ToLua.ToVector3(L, 2);
				UnityEngine.Space relativeTo = (UnityEngine.Space)ToLua.ToObject(L, 3);
				transform3.Rotate(eulerAngles2, relativeTo);
				return 0;
			}
			// This CheckTypes call tests slots 2, 3 and 4 together, starting at index 2. It
			// separates axis-angle-space from the three-number Euler form handled next. For
			// example, t:Rotate(axisVector, 90, Space.World) matches here, while t:Rotate(0, 90,
			// 0) fails the Vector3 test on slot 2 and matches the next branch.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Vector3, float, UnityEngine.Space>(L, 2))
			{
				UnityEngine.Transform transform4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 axis2 = ToLua.ToVector3(L, 2);
				float angle2 = (float)LuaDLL.lua_tonumber(L, 3);
				UnityEngine.Space relativeTo2 = (UnityEngine.Space)ToLua.ToObject(L, 4);
				transform4.Rotate(axis2, angle2, relativeTo2);
				return 0;
			}
			if (num == 4 && TypeChecker.CheckTypes<float, float, float>(L, 2))
			{
				UnityEngine.Transform transform5 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float xAngle = (float)LuaDLL.lua_tonumber(L, 2);
				float yAngle = (float)LuaDLL.lua_tonumber(L, 3);
				float zAngle = (float)LuaDLL.lua_tonumber(L, 4);
				transform5.Rotate(xAngle, yAngle, zAngle);
				return 0;
			}
			// Only one five-value overload exists, so the slots are checked one by one rather than
			// pre-tested. A bad value raises a Lua error from whichever check fails.
			if (num == 5)
			{
				UnityEngine.Transform transform6 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float xAngle2 = (float)LuaDLL.luaL_checknumber(L, 2);
				float yAngle2 = (float)LuaDLL.luaL_checknumber(L, 3);
				float zAngle2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// CheckObject with a Type argument converts slot 5 to the Space enum and raises a
				// Lua error if the slot holds something else.
				UnityEngine.Space relativeTo3 = (UnityEngine.Space)ToLua.CheckObject(L, 5, typeof(UnityEngine.Space));
				transform6.Rotate(xAngle2, yAngle2, zAngle2, relativeTo3);
				return 0;
			}
			// Reached for counts outside 2 to 5, or for three or four values whose types match
			// none of the tested patterns.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.Rotate");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Rotates the Transform by an angle in degrees about an axis passing through a world-space
	/// point. This changes both position and rotation. Exactly four values are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RotateAround(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Vector3 point = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 axis = ToLua.ToVector3(L, 3);
			// Only the angle goes through a numeric check. Point and axis are both read as vectors
			// from slots 2 and 3 in that order, so swapping them in Lua changes the result without
			// an error.
			float angle = (float)LuaDLL.luaL_checknumber(L, 4);
			transform.RotateAround(point, axis, angle);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Turns the Transform so its forward axis points at a world position or at another Transform,
	/// optionally with an up vector. The type in slot 2 picks which kind of target is used.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LookAt(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The Vector3 test comes before the Transform test. With two values, one of them must
			// pass or the call ends in the error below.
			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 2))
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 worldPosition = ToLua.ToVector3(L, 2);
				transform.LookAt(worldPosition);
				return 0;
			}
			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.Transform>(L, 2))
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.ToObject(L, 2);
				transform2.LookAt(target);
				return 0;
			}
			// For three values, CheckTypes tests slots 2 and 3 as a pair. The up hint in slot 3
			// must be a vector in both forms, so only slot 2 differs between them.
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3>(L, 2))
			{
				UnityEngine.Transform transform3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 worldPosition2 = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 worldUp = ToLua.ToVector3(L, 3);
				transform3.LookAt(worldPosition2, worldUp);
				return 0;
			}
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Transform, UnityEngine.Vector3>(L, 2))
			{
				UnityEngine.Transform transform4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.ToObject(L, 2);
				UnityEngine.Vector3 worldUp2 = ToLua.ToVector3(L, 3);
				transform4.LookAt(target2, worldUp2);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.LookAt");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// TransformDirection maps a local direction to world space using rotation only, ignoring
	/// position and scale, so the length of the vector is preserved. The vector form and the x, y,
	/// z form are chosen by argument count alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TransformDirection(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 o = transform.TransformDirection(direction);
				// ToLua.Push puts the resulting Vector3 on the Lua stack, and the return of 1
				// tells Lua there is one result.
				ToLua.Push(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float x = (float)LuaDLL.luaL_checknumber(L, 2);
				float y = (float)LuaDLL.luaL_checknumber(L, 3);
				float z = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Vector3 o2 = transform2.TransformDirection(x, y, z);
				ToLua.Push(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.TransformDirection");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// InverseTransformDirection is the reverse mapping, from a world direction to a local one,
	/// again using rotation only. It has the same two forms, selected by argument count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InverseTransformDirection(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 o = transform.InverseTransformDirection(direction);
				ToLua.Push(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float x = (float)LuaDLL.luaL_checknumber(L, 2);
				float y = (float)LuaDLL.luaL_checknumber(L, 3);
				float z = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Vector3 o2 = transform2.InverseTransformDirection(x, y, z);
				ToLua.Push(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.InverseTransformDirection");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// TransformVector applies rotation and scale but not position, unlike TransformDirection. For
	/// example, a root Transform with a uniform scale of 2 and no rotation turns (1, 0, 0) into (2,
	/// 0, 0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TransformVector(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 vector = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 o = transform.TransformVector(vector);
				ToLua.Push(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float x = (float)LuaDLL.luaL_checknumber(L, 2);
				float y = (float)LuaDLL.luaL_checknumber(L, 3);
				float z = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Vector3 o2 = transform2.TransformVector(x, y, z);
				ToLua.Push(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.TransformVector");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// InverseTransformVector undoes TransformVector. With the same root scale of 2 and no
	/// rotation, (2, 0, 0) maps back to (1, 0, 0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InverseTransformVector(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 vector = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 o = transform.InverseTransformVector(vector);
				ToLua.Push(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float x = (float)LuaDLL.luaL_checknumber(L, 2);
				float y = (float)LuaDLL.luaL_checknumber(L, 3);
				float z = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Vector3 o2 = transform2.InverseTransformVector(x, y, z);
				ToLua.Push(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.InverseTransformVector");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// TransformPoint applies position, rotation and scale to map a local point into world space.
	/// For example, a root Transform at (5, 0, 0) with no rotation and a scale of 1 maps (1, 0, 0)
	/// to (6, 0, 0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TransformPoint(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 position = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 o = transform.TransformPoint(position);
				ToLua.Push(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float x = (float)LuaDLL.luaL_checknumber(L, 2);
				float y = (float)LuaDLL.luaL_checknumber(L, 3);
				float z = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Vector3 o2 = transform2.TransformPoint(x, y, z);
				ToLua.Push(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.TransformPoint");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// InverseTransformPoint maps a world point into local space. With the same Transform at (5, 0,
	/// 0), the world point (6, 0, 0) comes back as (1, 0, 0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InverseTransformPoint(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 position = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 o = transform.InverseTransformPoint(position);
				ToLua.Push(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float x = (float)LuaDLL.luaL_checknumber(L, 2);
				float y = (float)LuaDLL.luaL_checknumber(L, 3);
				float z = (float)LuaDLL.luaL_checknumber(L, 4);
				UnityEngine.Vector3 o2 = transform2.InverseTransformPoint(x, y, z);
				ToLua.Push(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.InverseTransformPoint");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unparents every child of the Transform. It takes only the target and pushes nothing, hence
	/// the return of 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DetachChildren(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			transform.DetachChildren();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Moves the Transform to index 0 among its siblings; for UI elements this changes draw order.
	/// Exactly one value is accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAsFirstSibling(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			transform.SetAsFirstSibling();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Moves the Transform to the last sibling position. Only the target is taken and nothing is
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAsLastSibling(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			transform.SetAsLastSibling();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSiblingIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// The index is zero-based on both sides, with no shift for Lua's usual one-based
			// counting. A fractional Lua number is truncated toward zero, so 2.9 becomes 2 and
			// -0.5 becomes 0.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			transform.SetSiblingIndex(index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSiblingIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			int siblingIndex = transform.GetSiblingIndex();
			// The zero-based sibling index is pushed as a Lua integer, so a first child yields 0,
			// not 1.
			LuaDLL.lua_pushinteger(L, siblingIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Find(IntPtr L)
	{
		try
		{
			// Slot 2 is read as a string. Unity's Find searches below the target only, and a name
			// with slashes, such as "Panel/Button", walks down the hierarchy one level per
			// segment.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			string text = ToLua.CheckString(L, 2);
			// The result of Find is pushed as the single return value. Unity returns null when no
			// child matches, so Lua code has to test the result before using it.
			UnityEngine.Transform o = transform.Find(text);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Answers whether the target sits under the given Transform. Unity counts deeper descendants
	/// and the Transform itself, so t:IsChildOf(t) yields true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsChildOf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Transform parent = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			bool b = transform.IsChildOf(parent);
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEnumerator(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// Unity's enumerator walks the direct children in sibling order. ToLua.Push hands the
			// IEnumerator object itself to Lua as the single result.
			System.Collections.IEnumerator o = transform.GetEnumerator();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// The index is zero-based and truncated to an int, as in SetSiblingIndex. An index at
			// or past childCount makes Unity throw, and the catch below turns that into a Lua
			// error. For example, with three children, t:GetChild(2) is the last one and
			// t:GetChild(3) errors.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Transform o = transform.GetChild(index);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The DOTween control calls from here through DOComplete act on the tweens whose target is
	/// this Transform. Each pushes DOTween's int count of affected tweens as a Lua integer. This
	/// one pauses playing tweens and resumes paused ones.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOTogglePause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			int num = transform.DOTogglePause();
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Smoothly rewinds this Transform's tweens instead of snapping them back to their start. It
	/// takes only the target.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOSmoothRewind(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			int num = transform.DOSmoothRewind();
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DORewind(IntPtr L)
	{
		try
		{
			// One value rewinds with DOTween's default handling of delays. A second, boolean value
			// chooses whether each tween's start delay is rewound too.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				int num2 = transform.DORewind();
				LuaDLL.lua_pushinteger(L, num2);
				return 1;
			}
			if (num == 2)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				bool includeDelay = LuaDLL.luaL_checkboolean(L, 2);
				int num3 = transform2.DORewind(includeDelay);
				LuaDLL.lua_pushinteger(L, num3);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DORewind");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DORestart(IntPtr L)
	{
		try
		{
			// Restart has the same two shapes as DORewind: the target alone, or the target plus an
			// includeDelay boolean checked in slot 2.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				int num2 = transform.DORestart();
				LuaDLL.lua_pushinteger(L, num2);
				return 1;
			}
			if (num == 2)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				bool includeDelay = LuaDLL.luaL_checkboolean(L, 2);
				int num3 = transform2.DORestart(includeDelay);
				LuaDLL.lua_pushinteger(L, num3);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DORestart");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// DOPlayForward, DOPlayBackwards, DOPlay and DOPause each take exactly the target and push the
	/// count that DOTween returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOPlayForward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			int num = transform.DOPlayForward();
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOPlayBackwards(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			int num = transform.DOPlayBackwards();
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOPlay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			int num = transform.DOPlay();
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			int num = transform.DOPause();
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// DOGoto sends the tweens to a time position in seconds, given in slot 2. With a third value
	/// of true they keep playing from there; otherwise they are left paused.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOGoto(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float to = (float)LuaDLL.luaL_checknumber(L, 2);
				int num2 = transform.DOGoto(to);
				LuaDLL.lua_pushinteger(L, num2);
				return 1;
			}
			if (num == 3)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float to2 = (float)LuaDLL.luaL_checknumber(L, 2);
				bool andPlay = LuaDLL.luaL_checkboolean(L, 3);
				int num3 = transform2.DOGoto(to2, andPlay);
				LuaDLL.lua_pushinteger(L, num3);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOGoto");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// DOFlip reverses the playing direction of the target's tweens. Exactly one value is accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOFlip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			int num = transform.DOFlip();
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// DOKill stops and removes the target's tweens. With a second value of true they are completed
	/// first, jumping to their end values, which matters when Lua relies on the final position
	/// after killing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOKill(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				int num2 = transform.DOKill();
				LuaDLL.lua_pushinteger(L, num2);
				return 1;
			}
			if (num == 2)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				bool complete = LuaDLL.luaL_checkboolean(L, 2);
				int num3 = transform2.DOKill(complete);
				LuaDLL.lua_pushinteger(L, num3);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOKill");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// DOComplete sends the tweens to their end. The optional boolean in slot 2 decides whether
	/// their callbacks fire along the way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOComplete(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				int num2 = transform.DOComplete();
				LuaDLL.lua_pushinteger(L, num2);
				return 1;
			}
			if (num == 2)
			{
				UnityEngine.Transform transform2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				bool withCallbacks = LuaDLL.luaL_checkboolean(L, 2);
				int num3 = transform2.DOComplete(withCallbacks);
				LuaDLL.lua_pushinteger(L, num3);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOComplete");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The blendable shortcuts animate by a relative amount, so several of them can run on one
	/// Transform at once and add up. This one takes exactly target, amount and duration and returns
	/// the Tweener.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOBlendableScaleBy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Vector3 by = ToLua.ToVector3(L, 2);
			float duration = (float)LuaDLL.luaL_checknumber(L, 3);
			DG.Tweening.Tweener o = target.DOBlendableScaleBy(by, duration);
			// PushObject passes the Tweener object to Lua as the single result, so the caller can
			// keep a handle to the running tween.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOBlendableLocalRotateBy(IntPtr L)
	{
		try
		{
			// Three values rotate by the given Euler amount with DOTween's default RotateMode. A
			// fourth value, converted to the RotateMode enum, chooses how the angles are
			// interpreted.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 by = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOBlendableLocalRotateBy(by, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 by2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.RotateMode mode = (DG.Tweening.RotateMode)ToLua.CheckObject(L, 4, typeof(DG.Tweening.RotateMode));
				DG.Tweening.Tweener o2 = target2.DOBlendableLocalRotateBy(by2, duration2, mode);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOBlendableLocalRotateBy");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// World-rotation counterpart of DOBlendableLocalRotateBy, with the same three- or four-value
	/// shapes and an optional RotateMode in slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOBlendableRotateBy(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 by = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOBlendableRotateBy(by, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 by2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.RotateMode mode = (DG.Tweening.RotateMode)ToLua.CheckObject(L, 4, typeof(DG.Tweening.RotateMode));
				DG.Tweening.Tweener o2 = target2.DOBlendableRotateBy(by2, duration2, mode);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOBlendableRotateBy");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOBlendableLocalMoveBy(IntPtr L)
	{
		try
		{
			// The optional fourth value enables snapping, which rounds the animated values to
			// whole numbers. It goes through the boolean check.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 by = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOBlendableLocalMoveBy(by, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 by2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool snapping = LuaDLL.luaL_checkboolean(L, 4);
				DG.Tweening.Tweener o2 = target2.DOBlendableLocalMoveBy(by2, duration2, snapping);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOBlendableLocalMoveBy");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// World-space counterpart of DOBlendableLocalMoveBy, with the same three- or four-value shapes
	/// and the snapping flag in slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOBlendableMoveBy(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 by = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOBlendableMoveBy(by, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 by2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool snapping = LuaDLL.luaL_checkboolean(L, 4);
				DG.Tweening.Tweener o2 = target2.DOBlendableMoveBy(by2, duration2, snapping);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOBlendableMoveBy");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Animates the local position along a list of waypoints. Argument counts from 3 to 7 supply
	/// progressively more of DOTween's optional parameters, and each longer form repeats the
	/// earlier reads and adds one slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOLocalPath(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				// CheckStructArray reads slot 2 as an array of Vector3 waypoints. For DOLocalPath
				// they are coordinates relative to the parent.
				UnityEngine.Vector3[] path = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> o = target.DOLocalPath(path, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3[] path2 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				// Slot 4 is a PathType enum that chooses how the waypoints are joined, such as
				// straight segments versus a curve.
				DG.Tweening.PathType pathType2 = (DG.Tweening.PathType)ToLua.CheckObject(L, 4, typeof(DG.Tweening.PathType));
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> o2 = target2.DOLocalPath(path2, duration2, pathType2);
				ToLua.PushObject(L, o2);
				return 1;
			}
			if (num == 5)
			{
				UnityEngine.Transform target3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3[] path3 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
				float duration3 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.PathType pathType3 = (DG.Tweening.PathType)ToLua.CheckObject(L, 4, typeof(DG.Tweening.PathType));
				// Slot 5 is a PathMode enum, which DOTween uses to decide how the Transform is
				// oriented as it travels the path.
				DG.Tweening.PathMode pathMode3 = (DG.Tweening.PathMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.PathMode));
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> o3 = target3.DOLocalPath(path3, duration3, pathType3, pathMode3);
				ToLua.PushObject(L, o3);
				return 1;
			}
			if (num == 6)
			{
				UnityEngine.Transform target4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3[] path4 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
				float duration4 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.PathType pathType4 = (DG.Tweening.PathType)ToLua.CheckObject(L, 4, typeof(DG.Tweening.PathType));
				DG.Tweening.PathMode pathMode4 = (DG.Tweening.PathMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.PathMode));
				// Slot 6 is the resolution, truncated to an int. DOTween uses it to subdivide
				// curved paths, so a higher number follows the curve more closely at more cost.
				int resolution4 = (int)LuaDLL.luaL_checknumber(L, 6);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> o4 = target4.DOLocalPath(path4, duration4, pathType4, pathMode4, resolution4);
				ToLua.PushObject(L, o4);
				return 1;
			}
			if (num == 7)
			{
				UnityEngine.Transform target5 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3[] path5 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
				float duration5 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.PathType pathType5 = (DG.Tweening.PathType)ToLua.CheckObject(L, 4, typeof(DG.Tweening.PathType));
				DG.Tweening.PathMode pathMode5 = (DG.Tweening.PathMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.PathMode));
				int resolution5 = (int)LuaDLL.luaL_checknumber(L, 6);
				// Slot 7 is read with CheckNullable into a Nullable Color, the color DOTween uses
				// when drawing the path in the editor.
				Nullable<UnityEngine.Color> gizmoColor = ToLua.CheckNullable<UnityEngine.Color>(L, 7);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> o5 = target5.DOLocalPath(path5, duration5, pathType5, pathMode5, resolution5, gizmoColor);
				ToLua.PushObject(L, o5);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOLocalPath");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument shapes as DOLocalPath, but the waypoints are world positions and the tween
	/// drives position rather than localPosition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOPath(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				// As in DOLocalPath, every branch reads the waypoint array from slot 2 and the
				// duration from slot 3. Only the trailing optional slots differ by count.
				UnityEngine.Vector3[] path = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> o = target.DOPath(path, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3[] path2 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.PathType pathType2 = (DG.Tweening.PathType)ToLua.CheckObject(L, 4, typeof(DG.Tweening.PathType));
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> o2 = target2.DOPath(path2, duration2, pathType2);
				ToLua.PushObject(L, o2);
				return 1;
			}
			if (num == 5)
			{
				UnityEngine.Transform target3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3[] path3 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
				float duration3 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.PathType pathType3 = (DG.Tweening.PathType)ToLua.CheckObject(L, 4, typeof(DG.Tweening.PathType));
				DG.Tweening.PathMode pathMode3 = (DG.Tweening.PathMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.PathMode));
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> o3 = target3.DOPath(path3, duration3, pathType3, pathMode3);
				ToLua.PushObject(L, o3);
				return 1;
			}
			if (num == 6)
			{
				UnityEngine.Transform target4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3[] path4 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
				float duration4 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.PathType pathType4 = (DG.Tweening.PathType)ToLua.CheckObject(L, 4, typeof(DG.Tweening.PathType));
				DG.Tweening.PathMode pathMode4 = (DG.Tweening.PathMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.PathMode));
				int resolution4 = (int)LuaDLL.luaL_checknumber(L, 6);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> o4 = target4.DOPath(path4, duration4, pathType4, pathMode4, resolution4);
				ToLua.PushObject(L, o4);
				return 1;
			}
			if (num == 7)
			{
				UnityEngine.Transform target5 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3[] path5 = ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
				float duration5 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.PathType pathType5 = (DG.Tweening.PathType)ToLua.CheckObject(L, 4, typeof(DG.Tweening.PathType));
				DG.Tweening.PathMode pathMode5 = (DG.Tweening.PathMode)ToLua.CheckObject(L, 5, typeof(DG.Tweening.PathMode));
				int resolution5 = (int)LuaDLL.luaL_checknumber(L, 6);
				Nullable<UnityEngine.Color> gizmoColor = ToLua.CheckNullable<UnityEngine.Color>(L, 7);
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> o5 = target5.DOPath(path5, duration5, pathType5, pathMode5, resolution5, gizmoColor);
				ToLua.PushObject(L, o5);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOPath");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a jump toward a local end position. Jump power sets the arc height, the jump count
	/// sets how many hops, and the duration sets the total time; a sixth, boolean value enables
	/// snapping.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOLocalJump(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 5)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue = ToLua.ToVector3(L, 2);
				float jumpPower = (float)LuaDLL.luaL_checknumber(L, 3);
				// numJumps is truncated to an int, so 2.5 jumps becomes 2.
				int numJumps = (int)LuaDLL.luaL_checknumber(L, 4);
				float duration = (float)LuaDLL.luaL_checknumber(L, 5);
				DG.Tweening.Sequence o = target.DOLocalJump(endValue, jumpPower, numJumps, duration);
				// The jump shortcuts return a Sequence rather than a Tweener. Sequence is a sealed
				// class, so it is pushed with PushSealed instead of PushObject.
				ToLua.PushSealed(L, o);
				return 1;
			}
			if (num == 6)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue2 = ToLua.ToVector3(L, 2);
				float jumpPower2 = (float)LuaDLL.luaL_checknumber(L, 3);
				int numJumps2 = (int)LuaDLL.luaL_checknumber(L, 4);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 5);
				bool snapping = LuaDLL.luaL_checkboolean(L, 6);
				DG.Tweening.Sequence o2 = target2.DOLocalJump(endValue2, jumpPower2, numJumps2, duration2, snapping);
				ToLua.PushSealed(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOLocalJump");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// World-space counterpart of DOLocalJump, with identical five- or six-value shapes and a
	/// Sequence result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOJump(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 5)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue = ToLua.ToVector3(L, 2);
				float jumpPower = (float)LuaDLL.luaL_checknumber(L, 3);
				int numJumps = (int)LuaDLL.luaL_checknumber(L, 4);
				float duration = (float)LuaDLL.luaL_checknumber(L, 5);
				DG.Tweening.Sequence o = target.DOJump(endValue, jumpPower, numJumps, duration);
				ToLua.PushSealed(L, o);
				return 1;
			}
			if (num == 6)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue2 = ToLua.ToVector3(L, 2);
				float jumpPower2 = (float)LuaDLL.luaL_checknumber(L, 3);
				int numJumps2 = (int)LuaDLL.luaL_checknumber(L, 4);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 5);
				bool snapping = LuaDLL.luaL_checkboolean(L, 6);
				DG.Tweening.Sequence o2 = target2.DOJump(endValue2, jumpPower2, numJumps2, duration2, snapping);
				ToLua.PushSealed(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOJump");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Shakes the scale. The optional strength may be a single number or a per-axis Vector3, so
	/// counts 3 to 6 each have two branches, told apart by the type in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOShakeScale(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Two values give only a duration, leaving strength, vibrato, randomness and fadeOut
			// at DOTween's defaults.
			if (num == 2)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration = (float)LuaDLL.luaL_checknumber(L, 2);
				DG.Tweening.Tweener o = target.DOShakeScale(duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			// Duration in slot 2 lies outside the range that TypeChecker tests, so every branch
			// reads it with luaL_checknumber. Only slot 3 onward is pre-tested.
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 3))
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength = ToLua.ToVector3(L, 3);
				DG.Tweening.Tweener o2 = target2.DOShakeScale(duration2, strength);
				ToLua.PushObject(L, o2);
				return 1;
			}
			if (num == 3 && TypeChecker.CheckTypes<float>(L, 3))
			{
				UnityEngine.Transform target3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration3 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength2 = (float)LuaDLL.lua_tonumber(L, 3);
				DG.Tweening.Tweener o3 = target3.DOShakeScale(duration3, strength2);
				ToLua.PushObject(L, o3);
				return 1;
			}
			// From four values on, CheckTypes tests slot 3 onward as a group, so vibrato in slot 4
			// must also be a number. It is truncated to an int and sets how many shakes happen
			// over the duration.
			if (num == 4 && TypeChecker.CheckTypes<float, int>(L, 3))
			{
				UnityEngine.Transform target4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration4 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength3 = (float)LuaDLL.lua_tonumber(L, 3);
				int vibrato4 = (int)LuaDLL.lua_tonumber(L, 4);
				DG.Tweening.Tweener o4 = target4.DOShakeScale(duration4, strength3, vibrato4);
				ToLua.PushObject(L, o4);
				return 1;
			}
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Vector3, int>(L, 3))
			{
				UnityEngine.Transform target5 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration5 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength4 = ToLua.ToVector3(L, 3);
				int vibrato5 = (int)LuaDLL.lua_tonumber(L, 4);
				DG.Tweening.Tweener o5 = target5.DOShakeScale(duration5, strength4, vibrato5);
				ToLua.PushObject(L, o5);
				return 1;
			}
			// Five values add randomness in slot 5. The float-strength and Vector3-strength forms
			// are tested in turn, and the first pattern that fits slots 3 to 5 wins.
			if (num == 5 && TypeChecker.CheckTypes<float, int, float>(L, 3))
			{
				UnityEngine.Transform target6 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration6 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength5 = (float)LuaDLL.lua_tonumber(L, 3);
				int vibrato6 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness6 = (float)LuaDLL.lua_tonumber(L, 5);
				DG.Tweening.Tweener o6 = target6.DOShakeScale(duration6, strength5, vibrato6, randomness6);
				ToLua.PushObject(L, o6);
				return 1;
			}
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Vector3, int, float>(L, 3))
			{
				UnityEngine.Transform target7 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration7 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength6 = ToLua.ToVector3(L, 3);
				int vibrato7 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness7 = (float)LuaDLL.lua_tonumber(L, 5);
				DG.Tweening.Tweener o7 = target7.DOShakeScale(duration7, strength6, vibrato7, randomness7);
				ToLua.PushObject(L, o7);
				return 1;
			}
			if (num == 6 && TypeChecker.CheckTypes<UnityEngine.Vector3, int, float, bool>(L, 3))
			{
				UnityEngine.Transform target8 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration8 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength7 = ToLua.ToVector3(L, 3);
				int vibrato8 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness8 = (float)LuaDLL.lua_tonumber(L, 5);
				// fadeOut is read with lua_toboolean because CheckTypes has already confirmed a
				// boolean in slot 6. When it is true, the shake eases off toward the end instead
				// of staying at full strength.
				bool fadeOut = LuaDLL.lua_toboolean(L, 6);
				DG.Tweening.Tweener o8 = target8.DOShakeScale(duration8, strength7, vibrato8, randomness8, fadeOut);
				ToLua.PushObject(L, o8);
				return 1;
			}
			if (num == 6 && TypeChecker.CheckTypes<float, int, float, bool>(L, 3))
			{
				UnityEngine.Transform target9 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration9 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength8 = (float)LuaDLL.lua_tonumber(L, 3);
				int vibrato9 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness9 = (float)LuaDLL.lua_tonumber(L, 5);
				bool fadeOut2 = LuaDLL.lua_toboolean(L, 6);
				DG.Tweening.Tweener o9 = target9.DOShakeScale(duration9, strength8, vibrato9, randomness9, fadeOut2);
				ToLua.PushObject(L, o9);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOShakeScale");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same overload layout as DOShakeScale, applied to rotation: counts 2 to 6, strength as a
	/// number or Vector3 in slot 3, and a fadeOut flag in the sixth slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOShakeRotation(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration = (float)LuaDLL.luaL_checknumber(L, 2);
				DG.Tweening.Tweener o = target.DOShakeRotation(duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 3))
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength = ToLua.ToVector3(L, 3);
				DG.Tweening.Tweener o2 = target2.DOShakeRotation(duration2, strength);
				ToLua.PushObject(L, o2);
				return 1;
			}
			if (num == 3 && TypeChecker.CheckTypes<float>(L, 3))
			{
				UnityEngine.Transform target3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration3 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength2 = (float)LuaDLL.lua_tonumber(L, 3);
				DG.Tweening.Tweener o3 = target3.DOShakeRotation(duration3, strength2);
				ToLua.PushObject(L, o3);
				return 1;
			}
			if (num == 4 && TypeChecker.CheckTypes<float, int>(L, 3))
			{
				UnityEngine.Transform target4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration4 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength3 = (float)LuaDLL.lua_tonumber(L, 3);
				int vibrato4 = (int)LuaDLL.lua_tonumber(L, 4);
				DG.Tweening.Tweener o4 = target4.DOShakeRotation(duration4, strength3, vibrato4);
				ToLua.PushObject(L, o4);
				return 1;
			}
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Vector3, int>(L, 3))
			{
				UnityEngine.Transform target5 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration5 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength4 = ToLua.ToVector3(L, 3);
				int vibrato5 = (int)LuaDLL.lua_tonumber(L, 4);
				DG.Tweening.Tweener o5 = target5.DOShakeRotation(duration5, strength4, vibrato5);
				ToLua.PushObject(L, o5);
				return 1;
			}
			if (num == 5 && TypeChecker.CheckTypes<float, int, float>(L, 3))
			{
				UnityEngine.Transform target6 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration6 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength5 = (float)LuaDLL.lua_tonumber(L, 3);
				int vibrato6 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness6 = (float)LuaDLL.lua_tonumber(L, 5);
				DG.Tweening.Tweener o6 = target6.DOShakeRotation(duration6, strength5, vibrato6, randomness6);
				ToLua.PushObject(L, o6);
				return 1;
			}
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Vector3, int, float>(L, 3))
			{
				UnityEngine.Transform target7 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration7 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength6 = ToLua.ToVector3(L, 3);
				int vibrato7 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness7 = (float)LuaDLL.lua_tonumber(L, 5);
				DG.Tweening.Tweener o7 = target7.DOShakeRotation(duration7, strength6, vibrato7, randomness7);
				ToLua.PushObject(L, o7);
				return 1;
			}
			if (num == 6 && TypeChecker.CheckTypes<UnityEngine.Vector3, int, float, bool>(L, 3))
			{
				UnityEngine.Transform target8 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration8 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength7 = ToLua.ToVector3(L, 3);
				int vibrato8 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness8 = (float)LuaDLL.lua_tonumber(L, 5);
				bool fadeOut = LuaDLL.lua_toboolean(L, 6);
				DG.Tweening.Tweener o8 = target8.DOShakeRotation(duration8, strength7, vibrato8, randomness8, fadeOut);
				ToLua.PushObject(L, o8);
				return 1;
			}
			if (num == 6 && TypeChecker.CheckTypes<float, int, float, bool>(L, 3))
			{
				UnityEngine.Transform target9 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration9 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength8 = (float)LuaDLL.lua_tonumber(L, 3);
				int vibrato9 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness9 = (float)LuaDLL.lua_tonumber(L, 5);
				bool fadeOut2 = LuaDLL.lua_toboolean(L, 6);
				DG.Tweening.Tweener o9 = target9.DOShakeRotation(duration9, strength8, vibrato9, randomness9, fadeOut2);
				ToLua.PushObject(L, o9);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOShakeRotation");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as the other shakes up to five values, but here the sixth slot is snapping and
	/// fadeOut moves to a seventh slot, giving counts 2 to 7. A Lua call copied from DOShakeScale
	/// with a flag in slot 6 therefore sets snapping here, not fadeOut.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOShakePosition(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration = (float)LuaDLL.luaL_checknumber(L, 2);
				DG.Tweening.Tweener o = target.DOShakePosition(duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 3))
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength = ToLua.ToVector3(L, 3);
				DG.Tweening.Tweener o2 = target2.DOShakePosition(duration2, strength);
				ToLua.PushObject(L, o2);
				return 1;
			}
			if (num == 3 && TypeChecker.CheckTypes<float>(L, 3))
			{
				UnityEngine.Transform target3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration3 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength2 = (float)LuaDLL.lua_tonumber(L, 3);
				DG.Tweening.Tweener o3 = target3.DOShakePosition(duration3, strength2);
				ToLua.PushObject(L, o3);
				return 1;
			}
			if (num == 4 && TypeChecker.CheckTypes<float, int>(L, 3))
			{
				UnityEngine.Transform target4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration4 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength3 = (float)LuaDLL.lua_tonumber(L, 3);
				int vibrato4 = (int)LuaDLL.lua_tonumber(L, 4);
				DG.Tweening.Tweener o4 = target4.DOShakePosition(duration4, strength3, vibrato4);
				ToLua.PushObject(L, o4);
				return 1;
			}
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Vector3, int>(L, 3))
			{
				UnityEngine.Transform target5 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration5 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength4 = ToLua.ToVector3(L, 3);
				int vibrato5 = (int)LuaDLL.lua_tonumber(L, 4);
				DG.Tweening.Tweener o5 = target5.DOShakePosition(duration5, strength4, vibrato5);
				ToLua.PushObject(L, o5);
				return 1;
			}
			if (num == 5 && TypeChecker.CheckTypes<float, int, float>(L, 3))
			{
				UnityEngine.Transform target6 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration6 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength5 = (float)LuaDLL.lua_tonumber(L, 3);
				int vibrato6 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness6 = (float)LuaDLL.lua_tonumber(L, 5);
				DG.Tweening.Tweener o6 = target6.DOShakePosition(duration6, strength5, vibrato6, randomness6);
				ToLua.PushObject(L, o6);
				return 1;
			}
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Vector3, int, float>(L, 3))
			{
				UnityEngine.Transform target7 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration7 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength6 = ToLua.ToVector3(L, 3);
				int vibrato7 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness7 = (float)LuaDLL.lua_tonumber(L, 5);
				DG.Tweening.Tweener o7 = target7.DOShakePosition(duration7, strength6, vibrato7, randomness7);
				ToLua.PushObject(L, o7);
				return 1;
			}
			if (num == 6 && TypeChecker.CheckTypes<UnityEngine.Vector3, int, float, bool>(L, 3))
			{
				UnityEngine.Transform target8 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration8 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength7 = ToLua.ToVector3(L, 3);
				int vibrato8 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness8 = (float)LuaDLL.lua_tonumber(L, 5);
				// For DOShakePosition, slot 6 is snapping, which rounds the shaken position to
				// whole numbers. It is not fadeOut, as it is in the scale and rotation shakes.
				bool snapping = LuaDLL.lua_toboolean(L, 6);
				DG.Tweening.Tweener o8 = target8.DOShakePosition(duration8, strength7, vibrato8, randomness8, snapping);
				ToLua.PushObject(L, o8);
				return 1;
			}
			if (num == 6 && TypeChecker.CheckTypes<float, int, float, bool>(L, 3))
			{
				UnityEngine.Transform target9 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration9 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength8 = (float)LuaDLL.lua_tonumber(L, 3);
				int vibrato9 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness9 = (float)LuaDLL.lua_tonumber(L, 5);
				bool snapping2 = LuaDLL.lua_toboolean(L, 6);
				DG.Tweening.Tweener o9 = target9.DOShakePosition(duration9, strength8, vibrato9, randomness9, snapping2);
				ToLua.PushObject(L, o9);
				return 1;
			}
			// Seven values supply both flags, snapping in slot 6 and fadeOut in slot 7, with the
			// strength type in slot 3 selecting the branch.
			if (num == 7 && TypeChecker.CheckTypes<UnityEngine.Vector3, int, float, bool, bool>(L, 3))
			{
				UnityEngine.Transform target10 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration10 = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 strength9 = ToLua.ToVector3(L, 3);
				int vibrato10 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness10 = (float)LuaDLL.lua_tonumber(L, 5);
				bool snapping3 = LuaDLL.lua_toboolean(L, 6);
				bool fadeOut = LuaDLL.lua_toboolean(L, 7);
				DG.Tweening.Tweener o10 = target10.DOShakePosition(duration10, strength9, vibrato10, randomness10, snapping3, fadeOut);
				ToLua.PushObject(L, o10);
				return 1;
			}
			if (num == 7 && TypeChecker.CheckTypes<float, int, float, bool, bool>(L, 3))
			{
				UnityEngine.Transform target11 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float duration11 = (float)LuaDLL.luaL_checknumber(L, 2);
				float strength10 = (float)LuaDLL.lua_tonumber(L, 3);
				int vibrato11 = (int)LuaDLL.lua_tonumber(L, 4);
				float randomness11 = (float)LuaDLL.lua_tonumber(L, 5);
				bool snapping4 = LuaDLL.lua_toboolean(L, 6);
				bool fadeOut2 = LuaDLL.lua_toboolean(L, 7);
				DG.Tweening.Tweener o11 = target11.DOShakePosition(duration11, strength10, vibrato11, randomness11, snapping4, fadeOut2);
				ToLua.PushObject(L, o11);
				return 1;
			}
			// Reached for counts outside 2 to 7, or when slot 3 onward matches none of the tested
			// type patterns, for example a string strength.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOShakePosition");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The punch shortcuts push the Transform toward an offset and let it spring back. Each takes a
	/// punch vector and a duration, then an optional vibrato and elasticity. Every slot is checked
	/// individually because each count has only one overload.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOPunchRotation(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 punch = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOPunchRotation(punch, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 punch2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				// vibrato is truncated to an int. Elasticity, read next in the five-value form,
				// controls how far the return swing overshoots the start.
				int vibrato2 = (int)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o2 = target2.DOPunchRotation(punch2, duration2, vibrato2);
				ToLua.PushObject(L, o2);
				return 1;
			}
			if (num == 5)
			{
				UnityEngine.Transform target3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 punch3 = ToLua.ToVector3(L, 2);
				float duration3 = (float)LuaDLL.luaL_checknumber(L, 3);
				int vibrato3 = (int)LuaDLL.luaL_checknumber(L, 4);
				float elasticity3 = (float)LuaDLL.luaL_checknumber(L, 5);
				DG.Tweening.Tweener o3 = target3.DOPunchRotation(punch3, duration3, vibrato3, elasticity3);
				ToLua.PushObject(L, o3);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOPunchRotation");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Scale counterpart of DOPunchRotation, with the same three-to-five-value shapes and checked
	/// slots.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOPunchScale(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 punch = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOPunchScale(punch, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 punch2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				int vibrato2 = (int)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o2 = target2.DOPunchScale(punch2, duration2, vibrato2);
				ToLua.PushObject(L, o2);
				return 1;
			}
			if (num == 5)
			{
				UnityEngine.Transform target3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 punch3 = ToLua.ToVector3(L, 2);
				float duration3 = (float)LuaDLL.luaL_checknumber(L, 3);
				int vibrato3 = (int)LuaDLL.luaL_checknumber(L, 4);
				float elasticity3 = (float)LuaDLL.luaL_checknumber(L, 5);
				DG.Tweening.Tweener o3 = target3.DOPunchScale(punch3, duration3, vibrato3, elasticity3);
				ToLua.PushObject(L, o3);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOPunchScale");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The position punch is the only punch with a six-value form, adding a snapping boolean after
	/// elasticity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOPunchPosition(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 punch = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOPunchPosition(punch, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 punch2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				int vibrato2 = (int)LuaDLL.luaL_checknumber(L, 4);
				DG.Tweening.Tweener o2 = target2.DOPunchPosition(punch2, duration2, vibrato2);
				ToLua.PushObject(L, o2);
				return 1;
			}
			if (num == 5)
			{
				UnityEngine.Transform target3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 punch3 = ToLua.ToVector3(L, 2);
				float duration3 = (float)LuaDLL.luaL_checknumber(L, 3);
				int vibrato3 = (int)LuaDLL.luaL_checknumber(L, 4);
				float elasticity3 = (float)LuaDLL.luaL_checknumber(L, 5);
				DG.Tweening.Tweener o3 = target3.DOPunchPosition(punch3, duration3, vibrato3, elasticity3);
				ToLua.PushObject(L, o3);
				return 1;
			}
			if (num == 6)
			{
				UnityEngine.Transform target4 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 punch4 = ToLua.ToVector3(L, 2);
				float duration4 = (float)LuaDLL.luaL_checknumber(L, 3);
				int vibrato4 = (int)LuaDLL.luaL_checknumber(L, 4);
				float elasticity4 = (float)LuaDLL.luaL_checknumber(L, 5);
				// Snapping rounds the punched position to whole numbers. It goes through the same
				// boolean check as the other optional flags.
				bool snapping4 = LuaDLL.luaL_checkboolean(L, 6);
				DG.Tweening.Tweener o4 = target4.DOPunchPosition(punch4, duration4, vibrato4, elasticity4, snapping4);
				ToLua.PushObject(L, o4);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOPunchPosition");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Tweens the rotation so the forward axis ends up facing the point in slot 2. The optional
	/// slots add an AxisConstraint enum, which limits the rotation to one axis, and an up vector.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOLookAt(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 towards = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOLookAt(towards, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 towards2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.AxisConstraint axisConstraint2 = (DG.Tweening.AxisConstraint)ToLua.CheckObject(L, 4, typeof(DG.Tweening.AxisConstraint));
				DG.Tweening.Tweener o2 = target2.DOLookAt(towards2, duration2, axisConstraint2);
				ToLua.PushObject(L, o2);
				return 1;
			}
			if (num == 5)
			{
				UnityEngine.Transform target3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 towards3 = ToLua.ToVector3(L, 2);
				float duration3 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.AxisConstraint axisConstraint3 = (DG.Tweening.AxisConstraint)ToLua.CheckObject(L, 4, typeof(DG.Tweening.AxisConstraint));
				// CheckNullable reads slot 5 into a Nullable Vector3, the up direction used while
				// turning toward the point.
				Nullable<UnityEngine.Vector3> up = ToLua.CheckNullable<UnityEngine.Vector3>(L, 5);
				DG.Tweening.Tweener o3 = target3.DOLookAt(towards3, duration3, axisConstraint3, up);
				ToLua.PushObject(L, o3);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOLookAt");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// DOScaleZ, DOScaleY and DOScaleX each animate one component of the scale to an end value over
	/// a duration. They take exactly three values and have no snapping option.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOScaleZ(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float endValue = (float)LuaDLL.luaL_checknumber(L, 2);
			float duration = (float)LuaDLL.luaL_checknumber(L, 3);
			DG.Tweening.Tweener o = target.DOScaleZ(endValue, duration);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOScaleY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float endValue = (float)LuaDLL.luaL_checknumber(L, 2);
			float duration = (float)LuaDLL.luaL_checknumber(L, 3);
			DG.Tweening.Tweener o = target.DOScaleY(endValue, duration);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOScaleX(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float endValue = (float)LuaDLL.luaL_checknumber(L, 2);
			float duration = (float)LuaDLL.luaL_checknumber(L, 3);
			DG.Tweening.Tweener o = target.DOScaleX(endValue, duration);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// DOScale accepts either a Vector3 end scale or one number applied to all three axes. Both
	/// forms have three values, so CheckTypes on slots 2 and 3 decides. For example, t:DOScale(2,
	/// 0.5) fails the Vector3 test, matches the number pair, and scales to (2, 2, 2) over half a
	/// second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOScale(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Vector3, float>(L, 2))
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.lua_tonumber(L, 3);
				DG.Tweening.Tweener o = target.DOScale(endValue, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 3 && TypeChecker.CheckTypes<float, float>(L, 2))
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue2 = (float)LuaDLL.lua_tonumber(L, 2);
				float duration2 = (float)LuaDLL.lua_tonumber(L, 3);
				DG.Tweening.Tweener o2 = target2.DOScale(endValue2, duration2);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOScale");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Rotates localRotation to a quaternion end value read from slot 2 with ToQuaternion. Exactly
	/// three values are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOLocalRotateQuaternion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Quaternion endValue = ToLua.ToQuaternion(L, 2);
			float duration = (float)LuaDLL.luaL_checknumber(L, 3);
			DG.Tweening.Tweener o = target.DOLocalRotateQuaternion(endValue, duration);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Rotates localRotation to the Euler angles in slot 2. The optional RotateMode in slot 4
	/// changes how the angles are applied, for instance whether values beyond 360 degrees produce
	/// extra full turns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOLocalRotate(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOLocalRotate(endValue, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.RotateMode mode = (DG.Tweening.RotateMode)ToLua.CheckObject(L, 4, typeof(DG.Tweening.RotateMode));
				DG.Tweening.Tweener o2 = target2.DOLocalRotate(endValue2, duration2, mode);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOLocalRotate");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// World-rotation counterpart of DOLocalRotateQuaternion, taking exactly a target, a quaternion
	/// and a duration.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DORotateQuaternion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Quaternion endValue = ToLua.ToQuaternion(L, 2);
			float duration = (float)LuaDLL.luaL_checknumber(L, 3);
			DG.Tweening.Tweener o = target.DORotateQuaternion(endValue, duration);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// World-rotation counterpart of DOLocalRotate, with the same three- or four-value shapes and
	/// the optional RotateMode in slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DORotate(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DORotate(endValue, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.RotateMode mode = (DG.Tweening.RotateMode)ToLua.CheckObject(L, 4, typeof(DG.Tweening.RotateMode));
				DG.Tweening.Tweener o2 = target2.DORotate(endValue2, duration2, mode);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DORotate");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Animates only the z of localPosition, leaving x and y untouched. A fourth, boolean value
	/// turns on snapping to whole numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOLocalMoveZ(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOLocalMoveZ(endValue, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue2 = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool snapping = LuaDLL.luaL_checkboolean(L, 4);
				DG.Tweening.Tweener o2 = target2.DOLocalMoveZ(endValue2, duration2, snapping);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOLocalMoveZ");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as DOLocalMoveZ for the y component of localPosition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOLocalMoveY(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOLocalMoveY(endValue, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue2 = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool snapping = LuaDLL.luaL_checkboolean(L, 4);
				DG.Tweening.Tweener o2 = target2.DOLocalMoveY(endValue2, duration2, snapping);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOLocalMoveY");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as DOLocalMoveZ for the x component of localPosition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOLocalMoveX(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOLocalMoveX(endValue, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue2 = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool snapping = LuaDLL.luaL_checkboolean(L, 4);
				DG.Tweening.Tweener o2 = target2.DOLocalMoveX(endValue2, duration2, snapping);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOLocalMoveX");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Animates localPosition to the Vector3 in slot 2 over the duration in slot 3. The optional
	/// boolean in slot 4 rounds the position to whole numbers as it moves.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOLocalMove(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOLocalMove(endValue, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool snapping = LuaDLL.luaL_checkboolean(L, 4);
				DG.Tweening.Tweener o2 = target2.DOLocalMove(endValue2, duration2, snapping);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOLocalMove");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// World-space counterpart of DOLocalMoveZ: only the z of position changes, with optional
	/// snapping in slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOMoveZ(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOMoveZ(endValue, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue2 = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool snapping = LuaDLL.luaL_checkboolean(L, 4);
				DG.Tweening.Tweener o2 = target2.DOMoveZ(endValue2, duration2, snapping);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOMoveZ");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// World-space counterpart of DOLocalMoveY, animating only the y of position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOMoveY(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOMoveY(endValue, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue2 = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool snapping = LuaDLL.luaL_checkboolean(L, 4);
				DG.Tweening.Tweener o2 = target2.DOMoveY(endValue2, duration2, snapping);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOMoveY");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// World-space counterpart of DOLocalMoveX, animating only the x of position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOMoveX(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOMoveX(endValue, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				float endValue2 = (float)LuaDLL.luaL_checknumber(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool snapping = LuaDLL.luaL_checkboolean(L, 4);
				DG.Tweening.Tweener o2 = target2.DOMoveX(endValue2, duration2, snapping);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOMoveX");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Animates the world position. For example, t:DOMove(v, 1) takes three values, and t:DOMove(v,
	/// 1, true) takes four and snaps to whole numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DOMove(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue = ToLua.ToVector3(L, 2);
				float duration = (float)LuaDLL.luaL_checknumber(L, 3);
				DG.Tweening.Tweener o = target.DOMove(endValue, duration);
				ToLua.PushObject(L, o);
				return 1;
			}
			if (num == 4)
			{
				UnityEngine.Transform target2 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Vector3 endValue2 = ToLua.ToVector3(L, 2);
				float duration2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool snapping = LuaDLL.luaL_checkboolean(L, 4);
				DG.Tweening.Tweener o2 = target2.DOMove(endValue2, duration2, snapping);
				ToLua.PushObject(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.DOMove");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNodePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform tr = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// Hands the Transform to Unity_Extension.GetNodePath and returns the resulting string
			// through lua_pushstring. Exactly one value is accepted.
			string s = Unity_Extension.GetNodePath(tr);
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod registered above and pushes a single Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are read without a Transform check and cast to UnityEngine.Object, so
			// any two Unity objects reaching this metamethod can be compared.
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object3 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Using == on UnityEngine.Object selects Unity's overloaded operator, which also
			// treats a destroyed object as equal to null, rather than plain reference equality.
			bool b = object2 == object3;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// All property getters share one shape. obj is declared before the try, so the catch can pass
	/// whatever slot 1 held to toluaL_exception, together with a message naming the property, when
	/// the access fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_position(IntPtr L)
	{
		object obj = null;
		try
		{
			// ToObject reads slot 1 without a type test. The cast on the next line is what rejects
			// a value that is not a Transform, by throwing into the catch.
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 position = transform.position;
			// Push converts the world position into its Lua vector form as the single result.
			ToLua.Push(L, position);
			return 1;
		}
		catch (Exception e)
		{
			// The message names this property, so a failed read points the Lua caller at the field
			// involved.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index position on a nil value");
		}
	}

	/// <summary>
	/// Local position is relative to the parent; for a root Transform it equals the world position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_localPosition(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 localPosition = transform.localPosition;
			ToLua.Push(L, localPosition);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index localPosition on a nil value");
		}
	}

	/// <summary>
	/// Unity derives eulerAngles from the stored quaternion and reports them in the 0 to 360 range,
	/// so a rotation set as -90 on an axis reads back as 270.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_eulerAngles(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 eulerAngles = transform.eulerAngles;
			ToLua.Push(L, eulerAngles);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index eulerAngles on a nil value");
		}
	}

	/// <summary>
	/// Same derivation as eulerAngles, but relative to the parent's rotation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_localEulerAngles(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 localEulerAngles = transform.localEulerAngles;
			ToLua.Push(L, localEulerAngles);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index localEulerAngles on a nil value");
		}
	}

	/// <summary>
	/// right, up and forward are world-space unit vectors for the local x, y and z axes, computed
	/// from the current rotation rather than stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_right(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 right = transform.right;
			ToLua.Push(L, right);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index right on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_up(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 up = transform.up;
			ToLua.Push(L, up);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index up on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_forward(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 forward = transform.forward;
			ToLua.Push(L, forward);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index forward on a nil value");
		}
	}

	/// <summary>
	/// Rotation is pushed as a Quaternion, the form Unity stores; it avoids the wrap-around of the
	/// Euler getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rotation(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Quaternion rotation = transform.rotation;
			ToLua.Push(L, rotation);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rotation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_localRotation(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Quaternion localRotation = transform.localRotation;
			ToLua.Push(L, localRotation);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index localRotation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_localScale(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 localScale = transform.localScale;
			ToLua.Push(L, localScale);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index localScale on a nil value");
		}
	}

	/// <summary>
	/// Unity reports null as the parent of a root Transform, and that value is pushed as the
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_parent(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Transform parent = transform.parent;
			ToLua.Push(L, parent);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index parent on a nil value");
		}
	}

	/// <summary>
	/// Matrix4x4 is pushed with PushValue, unlike the vector and quaternion getters, which use
	/// Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_worldToLocalMatrix(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Matrix4x4 worldToLocalMatrix = transform.worldToLocalMatrix;
			ToLua.PushValue(L, worldToLocalMatrix);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index worldToLocalMatrix on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_localToWorldMatrix(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Matrix4x4 localToWorldMatrix = transform.localToWorldMatrix;
			ToLua.PushValue(L, localToWorldMatrix);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index localToWorldMatrix on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_root(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Transform root = transform.root;
			ToLua.Push(L, root);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index root on a nil value");
		}
	}

	/// <summary>
	/// childCount counts direct children only. Valid indexes for GetChild run from 0 to childCount
	/// minus 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_childCount(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			int childCount = transform.childCount;
			LuaDLL.lua_pushinteger(L, childCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index childCount on a nil value");
		}
	}

	/// <summary>
	/// lossyScale is the world scale Unity approximates from the whole parent chain. It is only
	/// readable, which is why no setter was registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lossyScale(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 lossyScale = transform.lossyScale;
			ToLua.Push(L, lossyScale);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index lossyScale on a nil value");
		}
	}

	/// <summary>
	/// Reports Unity's change flag. Lua has to assign false through set_hasChanged to detect the
	/// next change.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hasChanged(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			bool hasChanged = transform.hasChanged;
			LuaDLL.lua_pushboolean(L, hasChanged);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index hasChanged on a nil value");
		}
	}

	/// <summary>
	/// Pushes the capacity Unity has reserved for this Transform's hierarchy as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hierarchyCapacity(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			int hierarchyCapacity = transform.hierarchyCapacity;
			LuaDLL.lua_pushinteger(L, hierarchyCapacity);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index hierarchyCapacity on a nil value");
		}
	}

	/// <summary>
	/// Pushes the number of transforms in this Transform's hierarchy as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hierarchyCount(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			int hierarchyCount = transform.hierarchyCount;
			LuaDLL.lua_pushinteger(L, hierarchyCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index hierarchyCount on a nil value");
		}
	}

	/// <summary>
	/// Setters mirror the getters: slot 1 is the Transform and slot 2 the new value. They return 0
	/// because an assignment leaves no result on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_position(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			// The new world position comes from slot 2, and Unity recomputes localPosition from it
			// and the parent.
			UnityEngine.Vector3 position = ToLua.ToVector3(L, 2);
			transform.position = position;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_localPosition(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 localPosition = ToLua.ToVector3(L, 2);
			transform.localPosition = localPosition;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index localPosition on a nil value");
		}
	}

	/// <summary>
	/// Unity converts the assigned angles to a quaternion, so the value read back may differ, for
	/// example 370 coming back as 10.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_eulerAngles(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 eulerAngles = ToLua.ToVector3(L, 2);
			transform.eulerAngles = eulerAngles;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index eulerAngles on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_localEulerAngles(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 localEulerAngles = ToLua.ToVector3(L, 2);
			transform.localEulerAngles = localEulerAngles;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index localEulerAngles on a nil value");
		}
	}

	/// <summary>
	/// Assigning right, up or forward rotates the whole Transform so that axis points along the
	/// vector. A later assignment to another axis can therefore undo an earlier one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_right(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 right = ToLua.ToVector3(L, 2);
			transform.right = right;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index right on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_up(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 up = ToLua.ToVector3(L, 2);
			transform.up = up;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index up on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_forward(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 forward = ToLua.ToVector3(L, 2);
			transform.forward = forward;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index forward on a nil value");
		}
	}

	/// <summary>
	/// The quaternion in slot 2 replaces the world rotation, and Unity recomputes localRotation
	/// from it and the parent's rotation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rotation(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Quaternion rotation = ToLua.ToQuaternion(L, 2);
			transform.rotation = rotation;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rotation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_localRotation(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Quaternion localRotation = ToLua.ToQuaternion(L, 2);
			transform.localRotation = localRotation;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index localRotation on a nil value");
		}
	}

	/// <summary>
	/// Local scale is applied relative to the parent; lossyScale reflects the combined result
	/// afterwards.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_localScale(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			UnityEngine.Vector3 localScale = ToLua.ToVector3(L, 2);
			transform.localScale = localScale;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index localScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_parent(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			// Unlike the value setters, the new parent is read with CheckObject, so slot 2 is
			// type-checked as a Transform before the assignment. Assigning parent keeps the world
			// position, as the one-argument SetParent does.
			UnityEngine.Transform parent = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			transform.parent = parent;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index parent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_hasChanged(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			// Assigning false here is how Lua clears Unity's change flag after it has reacted to a
			// change.
			bool hasChanged = LuaDLL.luaL_checkboolean(L, 2);
			transform.hasChanged = hasChanged;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index hasChanged on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_hierarchyCapacity(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Transform transform = (UnityEngine.Transform)obj;
			// The Lua number is truncated toward zero before it is assigned, so 10.9 sets a
			// capacity of 10.
			int hierarchyCapacity = (int)LuaDLL.luaL_checknumber(L, 2);
			transform.hierarchyCapacity = hierarchyCapacity;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index hierarchyCapacity on a nil value");
		}
	}
}
