/*
 * Turns Lua functions into DOTween getter and setter delegates for strings and Unity value types,
 * and checks and pushes such delegates on the Lua stack. Each value type gets a factory, a Check
 * method and a Push method. A factory returns a shared do-nothing delegate when no Lua function is
 * given. Otherwise it wraps the function in a matching _Event object and binds the delegate to
 * that object's Call or CallWithSelf. The bool argument picks the entry point, and with true the
 * LuaTable is passed along as the receiver. The NoOp fields are filled on first use and then
 * reused.
 */
using System;
using UnityEngine;
using DG.Tweening;
using LuaInterface;

public partial class DelegateFactory {
	/// <summary>
	/// Puts a DOSetter&lt;ulong&gt; delegate on the Lua stack behind L through ToLua.Push, the same
	/// one-line pattern every Push method below follows for its own delegate type.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt64> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Builds a DOGetter&lt;string&gt; whose calls go to a Lua function. A null func gives the
	/// shared no-op getter. A non-null func is wrapped in a new
	/// DG_Tweening_Core_DOGetter_string_Event, so each call with a function yields a new wrapper
	/// and delegate. When flag is false, self is ignored and the delegate targets Call. When flag
	/// is true, self is stored with the function and the delegate targets CallWithSelf.
	/// </summary>
	public DG.Tweening.Core.DOGetter<System.String> DG_Tweening_Core_DOGetter_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		// A missing Lua function is not an error here; the caller gets a getter that returns null
		// for every read.
		if (func == null)
        {
			// Lazy creation: the first null-function request builds the delegate, and every later
			// one returns that same instance, so callers may compare it by reference.
			if (DG_Tweening_Core_DOGetter_string_NoOp == null)
			{
				DG_Tweening_Core_DOGetter_string_NoOp = new DG.Tweening.Core.DOGetter<System.String>(()=> {
					return null;
				});
			}
			return DG_Tweening_Core_DOGetter_string_NoOp;
		}
	
		// Only the flag picks the binding; a null self with flag true still goes down the
		// CallWithSelf path.
		if (!flag)
        {
			// This wrapper holds only the function, so Call runs it without a receiver argument.
			DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
			DG.Tweening.Core.DOGetter<System.String> result = new DG.Tweening.Core.DOGetter<System.String>(target.Call);
			// result.Method is the MethodInfo of target.Call. It is written back onto the wrapper
			// only after the delegate exists, because the wrapper cannot know which of its two
			// entry points was bound before then.
			target.method = result.Method;
			return result;
		}
		else
        {
		    // This wrapper keeps both func and self, so CallWithSelf can hand the table to the Lua
		    // function as its receiver.
		    DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func, self);
			// Binding CallWithSelf rather than Call is the only difference from the branch above,
			// and the MethodInfo written next reflects that choice.
			DG.Tweening.Core.DOGetter<System.String> result = new DG.Tweening.Core.DOGetter<System.String>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Asks TypeChecker whether the Lua value at stack index pos can serve as a
	/// DOGetter&lt;string&gt;. The answer is used to pick an overload before any conversion is
	/// tried.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.String>), L, pos);
	}

	/// <summary>
	/// Pushes an existing DOGetter&lt;string&gt; onto the Lua stack so Lua code can hold and call
	/// it.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DG.Tweening.Core.DOGetter<System.String> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Same flow as the string getter, but for DOSetter&lt;string&gt;: the Lua function receives
	/// each new string value and its result is discarded.
	/// </summary>
	public DG.Tweening.Core.DOSetter<System.String> DG_Tweening_Core_DOSetter_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			// The no-op setter takes the new value and drops it, so a tween driving it has no
			// visible effect.
			if (DG_Tweening_Core_DOSetter_string_NoOp == null)
			{
				DG_Tweening_Core_DOSetter_string_NoOp = new DG.Tweening.Core.DOSetter<System.String>((String pNewValue)=> {
					return;
				});
			}
			return DG_Tweening_Core_DOSetter_string_NoOp;
		}
	
		// With flag false, the Lua function is called with the new value alone, with no table
		// passed as receiver.
		if (!flag)
        {
			DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
			DG.Tweening.Core.DOSetter<System.String> result = new DG.Tweening.Core.DOSetter<System.String>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    // With flag true, the stored table goes to the Lua function along with the new value
		    // through CallWithSelf.
		    DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func, self);
			DG.Tweening.Core.DOSetter<System.String> result = new DG.Tweening.Core.DOSetter<System.String>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Type test for DOSetter&lt;string&gt; at stack index pos, the counterpart of the getter check
	/// above.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.String>), L, pos);
	}

	/// <summary>
	/// Pushes the string setter delegate onto the Lua stack L.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DG.Tweening.Core.DOSetter<System.String> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOGetter&lt;Vector2&gt;; the null, flag false and flag true cases work as in the
	/// string getter.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOGetter_UnityEngine_Vector2_NoOp == null)
			{
				// Vector2 is a struct, so the no-op getter returns its default value (0, 0) rather
				// than null.
				DG_Tweening_Core_DOGetter_UnityEngine_Vector2_NoOp = new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(()=> {
					return new UnityEngine.Vector2();
				});
			}
			return DG_Tweening_Core_DOGetter_UnityEngine_Vector2_NoOp;
		}
	
		if (!flag)
        {
			// A new wrapper per call means two tweens built from the same Lua function still get
			// separate delegates.
			DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    // Receiver form: the table given as self travels with the function inside the wrapper.
		    DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Checks that stack slot pos holds something usable as a DOGetter&lt;Vector2&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), L, pos);
	}

	/// <summary>
	/// Pushes the Vector2 getter onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOSetter&lt;Vector2&gt;; the Lua function is handed each new Vector2 the tween
	/// computes.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOSetter_UnityEngine_Vector2_NoOp == null)
			{
				// Swallows every value; a tween writing (3, 4) through it changes nothing.
				DG_Tweening_Core_DOSetter_UnityEngine_Vector2_NoOp = new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>((UnityEngine.Vector2 pNewValue)=> {
					return;
				});
			}
			return DG_Tweening_Core_DOSetter_UnityEngine_Vector2_NoOp;
		}
	
		if (!flag)
        {
			// Without a receiver, only the function is stored and Call is bound.
			DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Type test for DOSetter&lt;Vector2&gt; at stack index pos.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), L, pos);
	}

	/// <summary>
	/// Pushes the Vector2 setter delegate onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOGetter&lt;Vector3&gt;, following the same three cases as the other getters.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOGetter_UnityEngine_Vector3_NoOp == null)
			{
				// The default Vector3 is (0, 0, 0), which is what a tween reading through this
				// no-op getter starts from.
				DG_Tweening_Core_DOGetter_UnityEngine_Vector3_NoOp = new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(()=> {
					return new UnityEngine.Vector3();
				});
			}
			return DG_Tweening_Core_DOGetter_UnityEngine_Vector3_NoOp;
		}
	
		if (!flag)
        {
			DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(target.Call);
			// Writing the bound MethodInfo back keeps the wrapper's method field matched to Call
			// on this path.
			target.method = result.Method;
			return result;
		}
		else
        {
		    DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Checks stack slot pos against DOGetter&lt;Vector3&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos);
	}

	/// <summary>
	/// Pushes the Vector3 getter onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOSetter&lt;Vector3&gt;; each tween step passes the new Vector3 to the Lua
	/// function.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOSetter_UnityEngine_Vector3_NoOp == null)
			{
				// The no-op setter ignores the value, so Lua code can pass nil without causing an
				// error here.
				DG_Tweening_Core_DOSetter_UnityEngine_Vector3_NoOp = new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>((UnityEngine.Vector3 pNewValue)=> {
					return;
				});
			}
			return DG_Tweening_Core_DOSetter_UnityEngine_Vector3_NoOp;
		}
	
		if (!flag)
        {
			DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    // The receiver form: self is stored and CallWithSelf is bound.
		    DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Type test for DOSetter&lt;Vector3&gt; at stack index pos.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
	}

	/// <summary>
	/// Pushes the Vector3 setter delegate onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOGetter&lt;Vector4&gt;, with the same null handling and flag choice as above.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOGetter_UnityEngine_Vector4_NoOp == null)
			{
				// Returns the default Vector4, all four components 0.
				DG_Tweening_Core_DOGetter_UnityEngine_Vector4_NoOp = new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(()=> {
					return new UnityEngine.Vector4();
				});
			}
			return DG_Tweening_Core_DOGetter_UnityEngine_Vector4_NoOp;
		}
	
		if (!flag)
        {
			DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    // Passing flag true with a table gives a delegate bound to CallWithSelf.
		    DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Checks stack slot pos against DOGetter&lt;Vector4&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), L, pos);
	}

	/// <summary>
	/// Pushes the Vector4 getter onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOSetter&lt;Vector4&gt;; the Lua function gets each new Vector4.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOSetter_UnityEngine_Vector4_NoOp == null)
			{
				// Drops every Vector4 written through it.
				DG_Tweening_Core_DOSetter_UnityEngine_Vector4_NoOp = new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>((UnityEngine.Vector4 pNewValue)=> {
					return;
				});
			}
			return DG_Tweening_Core_DOSetter_UnityEngine_Vector4_NoOp;
		}
	
		if (!flag)
        {
			DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Type test for DOSetter&lt;Vector4&gt; at stack index pos.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), L, pos);
	}

	/// <summary>
	/// Pushes the Vector4 setter delegate onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOGetter&lt;Quaternion&gt;, following the same pattern as the vector getters.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_NoOp == null)
			{
				// The parameterless Quaternion constructor gives x, y, z and w all 0, not the
				// identity rotation with w = 1, so the no-op value is not a usable rotation.
				DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_NoOp = new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(()=> {
					return new UnityEngine.Quaternion();
				});
			}
			return DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_NoOp;
		}
	
		if (!flag)
        {
			DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    // The receiver form: self is stored and CallWithSelf is bound.
		    DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Checks stack slot pos against DOGetter&lt;Quaternion&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), L, pos);
	}

	/// <summary>
	/// Pushes the Quaternion getter onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOSetter&lt;Quaternion&gt;; each rotation step goes to the Lua function.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_NoOp == null)
			{
				// Ignores every rotation written through it.
				DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_NoOp = new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>((UnityEngine.Quaternion pNewValue)=> {
					return;
				});
			}
			return DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_NoOp;
		}
	
		if (!flag)
        {
			DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Type test for DOSetter&lt;Quaternion&gt; at stack index pos.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), L, pos);
	}

	/// <summary>
	/// Pushes the Quaternion setter delegate onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOGetter&lt;Color&gt;, with the same three cases as the other getters.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOGetter_UnityEngine_Color_NoOp == null)
			{
				// The default Color has r, g, b and a all 0, which is black and fully transparent.
				DG_Tweening_Core_DOGetter_UnityEngine_Color_NoOp = new DG.Tweening.Core.DOGetter<UnityEngine.Color>(()=> {
					return new UnityEngine.Color();
				});
			}
			return DG_Tweening_Core_DOGetter_UnityEngine_Color_NoOp;
		}
	
		if (!flag)
        {
			// Without a receiver, only the function is stored and Call is bound.
			DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Color> result = new DG.Tweening.Core.DOGetter<UnityEngine.Color>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Color> result = new DG.Tweening.Core.DOGetter<UnityEngine.Color>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Checks stack slot pos against DOGetter&lt;Color&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), L, pos);
	}

	/// <summary>
	/// Pushes the Color getter onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOSetter&lt;Color&gt;; the Lua function receives each blended colour.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOSetter_UnityEngine_Color_NoOp == null)
			{
				// Discards each colour written through it.
				DG_Tweening_Core_DOSetter_UnityEngine_Color_NoOp = new DG.Tweening.Core.DOSetter<UnityEngine.Color>((UnityEngine.Color pNewValue)=> {
					return;
				});
			}
			return DG_Tweening_Core_DOSetter_UnityEngine_Color_NoOp;
		}
	
		if (!flag)
        {
			DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Color> result = new DG.Tweening.Core.DOSetter<UnityEngine.Color>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Color> result = new DG.Tweening.Core.DOSetter<UnityEngine.Color>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Type test for DOSetter&lt;Color&gt; at stack index pos.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), L, pos);
	}

	/// <summary>
	/// Pushes the Color setter delegate onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOGetter&lt;Rect&gt;, following the same pattern.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOGetter_UnityEngine_Rect_NoOp == null)
			{
				// The default Rect has x, y, width and height all 0.
				DG_Tweening_Core_DOGetter_UnityEngine_Rect_NoOp = new DG.Tweening.Core.DOGetter<UnityEngine.Rect>(()=> {
					return new UnityEngine.Rect();
				});
			}
			return DG_Tweening_Core_DOGetter_UnityEngine_Rect_NoOp;
		}
	
		if (!flag)
        {
			DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Rect> result = new DG.Tweening.Core.DOGetter<UnityEngine.Rect>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    // The receiver form: self is stored and CallWithSelf is bound.
		    DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Rect> result = new DG.Tweening.Core.DOGetter<UnityEngine.Rect>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Checks stack slot pos against DOGetter&lt;Rect&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), L, pos);
	}

	/// <summary>
	/// Pushes the Rect getter onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOSetter&lt;Rect&gt;; the Lua function gets each new Rect.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOSetter_UnityEngine_Rect_NoOp == null)
			{
				// Ignores every Rect written through it.
				DG_Tweening_Core_DOSetter_UnityEngine_Rect_NoOp = new DG.Tweening.Core.DOSetter<UnityEngine.Rect>((UnityEngine.Rect pNewValue)=> {
					return;
				});
			}
			return DG_Tweening_Core_DOSetter_UnityEngine_Rect_NoOp;
		}
	
		if (!flag)
        {
			DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Rect> result = new DG.Tweening.Core.DOSetter<UnityEngine.Rect>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Rect> result = new DG.Tweening.Core.DOSetter<UnityEngine.Rect>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Type test for DOSetter&lt;Rect&gt; at stack index pos.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), L, pos);
	}

	/// <summary>
	/// Pushes the Rect setter delegate onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o) {
		LuaInterface.ToLua.Push(L, o);
	}

	/// <summary>
	/// Factory for DOGetter&lt;RectOffset&gt;, with the same null handling and flag choice as the
	/// others.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
		if (func == null)
        {
			if (DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_NoOp == null)
			{
				// RectOffset is a class, not a struct, so like the string getter this no-op
				// returns null rather than a zeroed value; code reading through it must allow for
				// null.
				DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_NoOp = new DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>(()=> {
					return null;
				});
			}
			return DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_NoOp;
		}
	
		if (!flag)
        {
			DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result = new DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>(target.Call);
			target.method = result.Method;
			return result;
		}
		else
        {
		    // The receiver form: self is stored and CallWithSelf is bound.
		    DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result = new DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>(target.CallWithSelf);
			target.method = result.Method;
			return result;
	   }
	}

	/// <summary>
	/// Checks stack slot pos against DOGetter&lt;RectOffset&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos);
	}

	/// <summary>
	/// Pushes the RectOffset getter delegate onto the Lua stack.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o) {
		LuaInterface.ToLua.Push(L, o);
	}
}
