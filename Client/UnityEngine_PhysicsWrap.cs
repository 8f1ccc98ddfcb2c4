/*
 * Exposes UnityEngine.Physics to Lua as a static library named "Physics". Register installs each
 * wrapped method and property in a Lua state. At call time each wrapper reads its arguments from
 * the Lua stack, calls the matching Physics overload and pushes the results back. Overloads are
 * chosen first by argument count and then by runtime type checks, tried in the order written, so
 * the first branch that matches wins. An out parameter is requested from Lua by passing a
 * placeholder in its slot; the wrapper skips that slot and returns the out value as an extra
 * result.
 */
using System;
using LuaInterface;

public class UnityEngine_PhysicsWrap
{
	/// <summary>
	/// Cached delegates, one per wrapped method. Register creates each one only while it is still
	/// null, so registering into a second LuaState reuses the same delegate object. The static
	/// reference keeps every delegate reachable while the class is loaded.
	/// </summary>
	private static LuaInterface.LuaCSFunction raycastFunction;
	private static LuaInterface.LuaCSFunction raycastAllFunction;
	private static LuaInterface.LuaCSFunction linecastFunction;
	private static LuaInterface.LuaCSFunction overlapSphereFunction;
	private static LuaInterface.LuaCSFunction overlapCapsuleFunction;
	private static LuaInterface.LuaCSFunction capsuleCastFunction;
	private static LuaInterface.LuaCSFunction sphereCastFunction;
	private static LuaInterface.LuaCSFunction sphereCastAllFunction;
	private static LuaInterface.LuaCSFunction checkSphereFunction;
	private static LuaInterface.LuaCSFunction checkCapsuleFunction;
	private static LuaInterface.LuaCSFunction checkBoxFunction;
	private static LuaInterface.LuaCSFunction overlapBoxFunction;
	private static LuaInterface.LuaCSFunction boxCastAllFunction;
	private static LuaInterface.LuaCSFunction boxCastFunction;
	private static LuaInterface.LuaCSFunction computePenetrationFunction;
	private static LuaInterface.LuaCSFunction closestPointFunction;
	private static LuaInterface.LuaCSFunction simulateFunction;
	private static LuaInterface.LuaCSFunction syncTransformsFunction;
	private static LuaInterface.LuaCSFunction rebuildBroadphaseRegionsFunction;
	/// <summary>
	/// Property accessors come in getter and setter pairs, seven pairs in all, and each pair is
	/// registered together as one Lua variable.
	/// </summary>
	private static LuaInterface.LuaCSFunction queriesHitTriggersGetter;
	private static LuaInterface.LuaCSFunction queriesHitTriggersSetter;
	private static LuaInterface.LuaCSFunction queriesHitBackfacesGetter;
	private static LuaInterface.LuaCSFunction queriesHitBackfacesSetter;
	private static LuaInterface.LuaCSFunction interCollisionDistanceGetter;
	private static LuaInterface.LuaCSFunction interCollisionDistanceSetter;
	private static LuaInterface.LuaCSFunction interCollisionStiffnessGetter;
	private static LuaInterface.LuaCSFunction interCollisionStiffnessSetter;
	private static LuaInterface.LuaCSFunction interCollisionSettingsToggleGetter;
	private static LuaInterface.LuaCSFunction interCollisionSettingsToggleSetter;
	private static LuaInterface.LuaCSFunction autoSimulationGetter;
	private static LuaInterface.LuaCSFunction autoSimulationSetter;
	private static LuaInterface.LuaCSFunction autoSyncTransformsGetter;
	private static LuaInterface.LuaCSFunction autoSyncTransformsSetter;

	/// <summary>
	/// Holds no state. Every member that Lua reaches is static, and Register never creates an
	/// instance.
	/// </summary>
	public UnityEngine_PhysicsWrap ()
	{
	}

	/// <summary>
	/// Fills the Physics table in the given Lua state. Each wrapper gets a LuaCSFunction delegate
	/// on first use and is registered under its C# name. The properties are then registered as
	/// variables with paired accessors. Scripts in a state can only reach Physics after this has
	/// run on that state.
	/// </summary>
	public static void Register (LuaInterface.LuaState L)
	{
		// Opens the library scope. Every RegFunction and RegVar call below attaches to the Physics
		// table, so each registration has to stay between this call and EndStaticLibs.
		L.BeginStaticLibs ("Physics");

		// Lazy creation keeps one delegate per method across all states. The same
		// check-then-register pattern repeats for every method below.
		if (UnityEngine_PhysicsWrap.raycastFunction == null) {
			UnityEngine_PhysicsWrap.raycastFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.Raycast);
		}

		// The first argument is the name Lua sees, so scripts call Physics.Raycast. Changing the
		// string changes the script-facing name without touching the wrapper.
		L.RegFunction ("Raycast", UnityEngine_PhysicsWrap.raycastFunction);

		if (UnityEngine_PhysicsWrap.raycastAllFunction == null) {
			UnityEngine_PhysicsWrap.raycastAllFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.RaycastAll);
		}

		L.RegFunction ("RaycastAll", UnityEngine_PhysicsWrap.raycastAllFunction);

		if (UnityEngine_PhysicsWrap.linecastFunction == null) {
			UnityEngine_PhysicsWrap.linecastFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.Linecast);
		}

		L.RegFunction ("Linecast", UnityEngine_PhysicsWrap.linecastFunction);

		if (UnityEngine_PhysicsWrap.overlapSphereFunction == null) {
			UnityEngine_PhysicsWrap.overlapSphereFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.OverlapSphere);
		}

		L.RegFunction ("OverlapSphere", UnityEngine_PhysicsWrap.overlapSphereFunction);

		if (UnityEngine_PhysicsWrap.overlapCapsuleFunction == null) {
			UnityEngine_PhysicsWrap.overlapCapsuleFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.OverlapCapsule);
		}

		L.RegFunction ("OverlapCapsule", UnityEngine_PhysicsWrap.overlapCapsuleFunction);

		if (UnityEngine_PhysicsWrap.capsuleCastFunction == null) {
			UnityEngine_PhysicsWrap.capsuleCastFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.CapsuleCast);
		}

		L.RegFunction ("CapsuleCast", UnityEngine_PhysicsWrap.capsuleCastFunction);

		if (UnityEngine_PhysicsWrap.sphereCastFunction == null) {
			UnityEngine_PhysicsWrap.sphereCastFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.SphereCast);
		}

		L.RegFunction ("SphereCast", UnityEngine_PhysicsWrap.sphereCastFunction);

		if (UnityEngine_PhysicsWrap.sphereCastAllFunction == null) {
			UnityEngine_PhysicsWrap.sphereCastAllFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.SphereCastAll);
		}

		L.RegFunction ("SphereCastAll", UnityEngine_PhysicsWrap.sphereCastAllFunction);

		if (UnityEngine_PhysicsWrap.checkSphereFunction == null) {
			UnityEngine_PhysicsWrap.checkSphereFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.CheckSphere);
		}

		L.RegFunction ("CheckSphere", UnityEngine_PhysicsWrap.checkSphereFunction);

		if (UnityEngine_PhysicsWrap.checkCapsuleFunction == null) {
			UnityEngine_PhysicsWrap.checkCapsuleFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.CheckCapsule);
		}

		L.RegFunction ("CheckCapsule", UnityEngine_PhysicsWrap.checkCapsuleFunction);

		if (UnityEngine_PhysicsWrap.checkBoxFunction == null) {
			UnityEngine_PhysicsWrap.checkBoxFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.CheckBox);
		}

		L.RegFunction ("CheckBox", UnityEngine_PhysicsWrap.checkBoxFunction);

		if (UnityEngine_PhysicsWrap.overlapBoxFunction == null) {
			UnityEngine_PhysicsWrap.overlapBoxFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.OverlapBox);
		}

		L.RegFunction ("OverlapBox", UnityEngine_PhysicsWrap.overlapBoxFunction);

		if (UnityEngine_PhysicsWrap.boxCastAllFunction == null) {
			UnityEngine_PhysicsWrap.boxCastAllFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.BoxCastAll);
		}

		L.RegFunction ("BoxCastAll", UnityEngine_PhysicsWrap.boxCastAllFunction);

		if (UnityEngine_PhysicsWrap.boxCastFunction == null) {
			UnityEngine_PhysicsWrap.boxCastFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.BoxCast);
		}

		L.RegFunction ("BoxCast", UnityEngine_PhysicsWrap.boxCastFunction);

		if (UnityEngine_PhysicsWrap.computePenetrationFunction == null) {
			UnityEngine_PhysicsWrap.computePenetrationFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.ComputePenetration);
		}

		L.RegFunction ("ComputePenetration", UnityEngine_PhysicsWrap.computePenetrationFunction);

		if (UnityEngine_PhysicsWrap.closestPointFunction == null) {
			UnityEngine_PhysicsWrap.closestPointFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.ClosestPoint);
		}

		L.RegFunction ("ClosestPoint", UnityEngine_PhysicsWrap.closestPointFunction);

		// Simulate is exposed like the queries, so scripts can step physics manually alongside the
		// autoSimulation property registered further down.
		if (UnityEngine_PhysicsWrap.simulateFunction == null) {
			UnityEngine_PhysicsWrap.simulateFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.Simulate);
		}

		L.RegFunction ("Simulate", UnityEngine_PhysicsWrap.simulateFunction);

		if (UnityEngine_PhysicsWrap.syncTransformsFunction == null) {
			UnityEngine_PhysicsWrap.syncTransformsFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.SyncTransforms);
		}

		L.RegFunction ("SyncTransforms", UnityEngine_PhysicsWrap.syncTransformsFunction);

		if (UnityEngine_PhysicsWrap.rebuildBroadphaseRegionsFunction == null) {
			UnityEngine_PhysicsWrap.rebuildBroadphaseRegionsFunction = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.RebuildBroadphaseRegions);
		}

		L.RegFunction ("RebuildBroadphaseRegions", UnityEngine_PhysicsWrap.rebuildBroadphaseRegionsFunction);

		// A property needs both delegates before RegVar runs, so both null checks come first.
		if (UnityEngine_PhysicsWrap.queriesHitTriggersGetter == null) {
			UnityEngine_PhysicsWrap.queriesHitTriggersGetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.get_queriesHitTriggers);
		}

		if (UnityEngine_PhysicsWrap.queriesHitTriggersSetter == null) {
			UnityEngine_PhysicsWrap.queriesHitTriggersSetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.set_queriesHitTriggers);
		}

		// In Lua, reading Physics.queriesHitTriggers invokes the getter and assigning to it
		// invokes the setter. Each RegVar below pairs its accessors the same way.
		L.RegVar ("queriesHitTriggers", UnityEngine_PhysicsWrap.queriesHitTriggersGetter, UnityEngine_PhysicsWrap.queriesHitTriggersSetter);

		if (UnityEngine_PhysicsWrap.queriesHitBackfacesGetter == null) {
			UnityEngine_PhysicsWrap.queriesHitBackfacesGetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.get_queriesHitBackfaces);
		}

		if (UnityEngine_PhysicsWrap.queriesHitBackfacesSetter == null) {
			UnityEngine_PhysicsWrap.queriesHitBackfacesSetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.set_queriesHitBackfaces);
		}

		L.RegVar ("queriesHitBackfaces", UnityEngine_PhysicsWrap.queriesHitBackfacesGetter, UnityEngine_PhysicsWrap.queriesHitBackfacesSetter);

		if (UnityEngine_PhysicsWrap.interCollisionDistanceGetter == null) {
			UnityEngine_PhysicsWrap.interCollisionDistanceGetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.get_interCollisionDistance);
		}

		if (UnityEngine_PhysicsWrap.interCollisionDistanceSetter == null) {
			UnityEngine_PhysicsWrap.interCollisionDistanceSetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.set_interCollisionDistance);
		}

		L.RegVar ("interCollisionDistance", UnityEngine_PhysicsWrap.interCollisionDistanceGetter, UnityEngine_PhysicsWrap.interCollisionDistanceSetter);

		if (UnityEngine_PhysicsWrap.interCollisionStiffnessGetter == null) {
			UnityEngine_PhysicsWrap.interCollisionStiffnessGetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.get_interCollisionStiffness);
		}

		if (UnityEngine_PhysicsWrap.interCollisionStiffnessSetter == null) {
			UnityEngine_PhysicsWrap.interCollisionStiffnessSetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.set_interCollisionStiffness);
		}

		L.RegVar ("interCollisionStiffness", UnityEngine_PhysicsWrap.interCollisionStiffnessGetter, UnityEngine_PhysicsWrap.interCollisionStiffnessSetter);

		if (UnityEngine_PhysicsWrap.interCollisionSettingsToggleGetter == null) {
			UnityEngine_PhysicsWrap.interCollisionSettingsToggleGetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.get_interCollisionSettingsToggle);
		}

		if (UnityEngine_PhysicsWrap.interCollisionSettingsToggleSetter == null) {
			UnityEngine_PhysicsWrap.interCollisionSettingsToggleSetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.set_interCollisionSettingsToggle);
		}

		L.RegVar ("interCollisionSettingsToggle", UnityEngine_PhysicsWrap.interCollisionSettingsToggleGetter, UnityEngine_PhysicsWrap.interCollisionSettingsToggleSetter);

		if (UnityEngine_PhysicsWrap.autoSimulationGetter == null) {
			UnityEngine_PhysicsWrap.autoSimulationGetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.get_autoSimulation);
		}

		if (UnityEngine_PhysicsWrap.autoSimulationSetter == null) {
			UnityEngine_PhysicsWrap.autoSimulationSetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.set_autoSimulation);
		}

		// Pairs the flag that decides whether physics steps on its own with the Simulate function
		// registered above.
		L.RegVar ("autoSimulation", UnityEngine_PhysicsWrap.autoSimulationGetter, UnityEngine_PhysicsWrap.autoSimulationSetter);

		if (UnityEngine_PhysicsWrap.autoSyncTransformsGetter == null) {
			UnityEngine_PhysicsWrap.autoSyncTransformsGetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.get_autoSyncTransforms);
		}

		if (UnityEngine_PhysicsWrap.autoSyncTransformsSetter == null) {
			UnityEngine_PhysicsWrap.autoSyncTransformsSetter = new LuaInterface.LuaCSFunction (UnityEngine_PhysicsWrap.set_autoSyncTransforms);
		}

		L.RegVar ("autoSyncTransforms", UnityEngine_PhysicsWrap.autoSyncTransformsGetter, UnityEngine_PhysicsWrap.autoSyncTransformsSetter);
		// Closes the scope opened by BeginStaticLibs and pairs with that call. It has to follow
		// the last registration.
		L.EndStaticLibs ();
	}

	/// <summary>
	/// Dispatches Lua calls to the Physics.Raycast overloads. It matches the argument count first,
	/// then takes the first type check that passes. It returns one value (the hit flag), or two
	/// when an out placeholder was passed: the flag, then the RaycastHit, or nil on a miss.
	/// Example: Physics.Raycast(ray, out) returns false, nil when nothing is hit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Raycast(IntPtr L)
	{
		int result;

		try {
			// Holds the number of arguments on the stack. Every branch compares against it, so a
			// call with seven or more arguments matches none and reaches the error at the end.
			int num = LuaDLL.lua_gettop (L);

			// A lone argument is read as a Ray without any type check, because only one
			// one-argument form is handled.
			if (num == 1) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				bool pushboolean = UnityEngine.Physics.Raycast (ray);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// The placeholder in slot 2 is matched only by type and never read; the hit comes back
			// as a second result. This branch is tested before the two-vector and (Ray, float)
			// forms, which take the same number of arguments.
			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.Ray, LuaOut<UnityEngine.RaycastHit>> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				UnityEngine.RaycastHit raycastHit;
				bool pushboolean = UnityEngine.Physics.Raycast (ray, out raycastHit);
				LuaDLL.lua_pushboolean (L, pushboolean);

				// On a miss the second result is nil rather than an empty RaycastHit, so Lua code
				// can test it directly for truth.
				if (pushboolean) {
					ToLua.Push (L, raycastHit);
				} else {
					LuaDLL.lua_pushnil (L);
				}

				return 2;
			}

			// Two vectors are read as origin and direction. No distance, mask or trigger mode is
			// passed, so Physics applies its own defaults.
			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				bool pushboolean = UnityEngine.Physics.Raycast (origin, direction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// A number in slot 2 becomes the maximum distance. The unchecked lua_tonumber is
			// enough because CheckTypes has already matched a float in that slot.
			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.Ray, float> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 2);
				bool pushboolean = UnityEngine.Physics.Raycast (ray, maxDistance);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// The layer mask in slot 3 is truncated to int by the cast. For example, 256.0 (layer
			// 8, 1 << 8) stays 256, while a fractional 2.7 would become 2.
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Ray, float, int> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 2);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 3);
				bool pushboolean = UnityEngine.Physics.Raycast (ray, maxDistance, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// The placeholder in slot 3 is skipped. Origin and direction come from slots 1 and 2,
			// and the hit or nil is pushed after the flag.
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3, LuaOut<UnityEngine.RaycastHit>> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				UnityEngine.RaycastHit raycastHit2;
				bool pushboolean = UnityEngine.Physics.Raycast (origin, direction, out raycastHit2);
				LuaDLL.lua_pushboolean (L, pushboolean);

				if (pushboolean) {
					ToLua.Push (L, raycastHit2);
				} else {
					LuaDLL.lua_pushnil (L);
				}

				return 2;
			}

			// Same count as the branch above, but slot 3 must be a number here and is used as the
			// maximum distance. It is tried only after the out form fails its check.
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3, float> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				bool pushboolean = UnityEngine.Physics.Raycast (origin, direction, maxDistance);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// A Ray with the placeholder in slot 2, so the distance comes from slot 3 rather than
			// slot 2 as in the plain (Ray, float) form.
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Ray, LuaOut<UnityEngine.RaycastHit>, float> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				UnityEngine.RaycastHit raycastHit3;
				bool pushboolean = UnityEngine.Physics.Raycast (ray, out raycastHit3, maxDistance);
				LuaDLL.lua_pushboolean (L, pushboolean);

				if (pushboolean) {
					ToLua.Push (L, raycastHit3);
				} else {
					LuaDLL.lua_pushnil (L);
				}

				return 2;
			}

			// The trigger mode in slot 4 is unboxed straight from what ToObject returns.
			// CheckTypes has already confirmed the enum type, so the cast matches.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Ray, float, int, UnityEngine.QueryTriggerInteraction> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 2);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 3);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.ToObject (L, 4);
				bool pushboolean = UnityEngine.Physics.Raycast (ray, maxDistance, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// All four slots hold plain values, so reading is positional: distance from slot 3,
			// mask from slot 4.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3, float, int> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 4);
				bool pushboolean = UnityEngine.Physics.Raycast (origin, direction, maxDistance, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// Slot 3 is the placeholder, which moves the distance to slot 4. Physics.Raycast(o, d,
			// out, 50) gives maxDistance 50 and returns the flag plus the hit or nil.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3, LuaOut<UnityEngine.RaycastHit>, float> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				UnityEngine.RaycastHit raycastHit4;
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 4);
				bool pushboolean = UnityEngine.Physics.Raycast (origin, direction, out raycastHit4, maxDistance);
				LuaDLL.lua_pushboolean (L, pushboolean);

				if (pushboolean) {
					ToLua.Push (L, raycastHit4);
				} else {
					LuaDLL.lua_pushnil (L);
				}

				return 2;
			}

			// Ray form with the placeholder in slot 2: distance in slot 3, mask in slot 4.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Ray, LuaOut<UnityEngine.RaycastHit>, float, int> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				UnityEngine.RaycastHit raycastHit5;
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 4);
				bool pushboolean = UnityEngine.Physics.Raycast (ray, out raycastHit5, maxDistance, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);

				if (pushboolean) {
					ToLua.Push (L, raycastHit5);
				} else {
					LuaDLL.lua_pushnil (L);
				}

				return 2;
			}

			// Five plain values form the full origin and direction call without an out hit. It is
			// tested before the five-argument out forms below.
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3, float, int, UnityEngine.QueryTriggerInteraction> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 4);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.ToObject (L, 5);
				bool pushboolean = UnityEngine.Physics.Raycast (origin, direction, maxDistance, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// Trace: Physics.Raycast(o, d, out, 100, 256) lands here. Slot 3 is skipped,
			// maxDistance is 100 from slot 4, layerMask is 256 from slot 5, and two results come
			// back.
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3, LuaOut<UnityEngine.RaycastHit>, float, int> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				UnityEngine.RaycastHit raycastHit6;
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 4);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 5);
				bool pushboolean = UnityEngine.Physics.Raycast (origin, direction, out raycastHit6, maxDistance, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);

				if (pushboolean) {
					ToLua.Push (L, raycastHit6);
				} else {
					LuaDLL.lua_pushnil (L);
				}

				return 2;
			}

			// Ray form carrying every option: placeholder in slot 2, then distance, mask and
			// trigger mode in slots 3 to 5.
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Ray, LuaOut<UnityEngine.RaycastHit>, float, int, UnityEngine.QueryTriggerInteraction> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				UnityEngine.RaycastHit raycastHit7;
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 4);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.ToObject (L, 5);
				bool pushboolean = UnityEngine.Physics.Raycast (ray, out raycastHit7, maxDistance, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				if (pushboolean) {
					ToLua.Push (L, raycastHit7);
				} else {
					LuaDLL.lua_pushnil (L);
				}

				return 2;
			}

			// Only one six-argument form is handled, so no CheckTypes runs first. Instead, the
			// checked readers raise a Lua argument error when distance, mask or trigger mode has
			// the wrong type.
			if (num == 6) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				UnityEngine.RaycastHit raycastHit8;
				float maxDistance = (float)LuaDLL.luaL_checknumber (L, 4);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 5);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 6, typeof(UnityEngine.QueryTriggerInteraction));
				bool pushboolean = UnityEngine.Physics.Raycast (origin, direction, out raycastHit8, maxDistance, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				if (pushboolean) {
					ToLua.Push (L, raycastHit8);
				} else {
					LuaDLL.lua_pushnil (L);
				}

				return 2;
			}

			// Reached when the count matches no branch or no type check passes. luaL_throw raises
			// a Lua error carrying this message, and its return value becomes the result.
			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.Raycast");
		}

		catch (Exception e) {
			// Any C# exception from the conversions or from Physics itself is caught here and
			// handed to toluaL_exception, which reports it to Lua as an error.
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.RaycastAll. Every form returns one value: the RaycastHit array, pushed by
	/// ToLua.Push. There is no out-hit form, so no placeholder checks appear, and the Ray and
	/// vector forms are told apart by type checks on slot 1 onward.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RaycastAll(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			// A single argument is read as a Ray without checking, as in Raycast.
			if (num == 1) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				UnityEngine.RaycastHit[] array = UnityEngine.Physics.RaycastAll (ray);
				ToLua.Push (L, array);

				return 1;
			}

			// With two arguments the two-vector form is tried before (Ray, float). If slot 1 fails
			// the Vector3 check, the Ray form below gets its turn.
			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				UnityEngine.RaycastHit[] array2 = UnityEngine.Physics.RaycastAll (origin, direction);
				ToLua.Push (L, array2);

				return 1;
			}

			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.Ray, float> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 2);
				UnityEngine.RaycastHit[] array3 = UnityEngine.Physics.RaycastAll (ray, maxDistance);
				ToLua.Push (L, array3);

				return 1;
			}

			// With three arguments the vector-and-distance form is tried first. The Ray form below
			// handles calls whose slot 1 fails the Vector3 check.
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3, float> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				UnityEngine.RaycastHit[] array4 = UnityEngine.Physics.RaycastAll (origin, direction, maxDistance);
				ToLua.Push (L, array4);

				return 1;
			}

			// The distance and mask are read unchecked because the type check has already matched
			// float and int for slots 2 and 3.
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Ray, float, int> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 2);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 3);
				UnityEngine.RaycastHit[] array5 = UnityEngine.Physics.RaycastAll (ray, maxDistance, layerMask);
				ToLua.Push (L, array5);

				return 1;
			}

			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Vector3, float, int> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 4);
				UnityEngine.RaycastHit[] array6 = UnityEngine.Physics.RaycastAll (origin, direction, maxDistance, layerMask);
				ToLua.Push (L, array6);

				return 1;
			}

			// Ray form with a trigger mode, unboxed from slot 4 after the type check.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Ray, float, int, UnityEngine.QueryTriggerInteraction> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 2);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 3);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.ToObject (L, 4);
				UnityEngine.RaycastHit[] array7 = UnityEngine.Physics.RaycastAll (ray, maxDistance, layerMask, queryTriggerInteraction);
				ToLua.Push (L, array7);

				return 1;
			}

			// Five arguments fit only the full vector form, so checked readers replace a prior
			// type check.
			if (num == 5) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 2);
				float maxDistance = (float)LuaDLL.luaL_checknumber (L, 3);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 4);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 5, typeof(UnityEngine.QueryTriggerInteraction));
				UnityEngine.RaycastHit[] array8 = UnityEngine.Physics.RaycastAll (origin, direction, maxDistance, layerMask, queryTriggerInteraction);
				ToLua.Push (L, array8);

				return 1;
			}

			// Any other count, or a failed check at two to four arguments, ends here with a Lua
			// error.
			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.RaycastAll");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.Linecast between two points. Slots 1 and 2 are always the start and end
	/// vectors, read without checks, so the branches are told apart only by slot 3 onward. Unlike
	/// Raycast, the out forms push the RaycastHit whether or not anything was hit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Linecast(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			// Two arguments are read as start and end without a type check.
			if (num == 2) {
				UnityEngine.Vector3 start = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 end = ToLua.ToVector3 (L, 2);
				bool pushboolean = UnityEngine.Physics.Linecast (start, end);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// Only slot 3 is checked. It must be the out placeholder, which is then skipped.
			if (num == 3 && TypeChecker.CheckTypes<LuaOut<UnityEngine.RaycastHit>> (L, 3)) {
				UnityEngine.Vector3 start = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 end = ToLua.ToVector3 (L, 2);
				UnityEngine.RaycastHit raycastHit;
				bool pushboolean = UnityEngine.Physics.Linecast (start, end, out raycastHit);
				LuaDLL.lua_pushboolean (L, pushboolean);
				// Pushed whether or not anything was hit, so a miss returns false together with a
				// hit structure rather than nil.
				ToLua.Push (L, raycastHit);

				return 2;
			}

			// A number in slot 3 is read as the layer mask and truncated to int.
			if (num == 3 && TypeChecker.CheckTypes<int> (L, 3)) {
				UnityEngine.Vector3 start = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 end = ToLua.ToVector3 (L, 2);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 3);
				bool pushboolean = UnityEngine.Physics.Linecast (start, end, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// The placeholder in slot 3 moves the mask to slot 4. Two results are returned.
			if (num == 4 && TypeChecker.CheckTypes<LuaOut<UnityEngine.RaycastHit>, int> (L, 3)) {
				UnityEngine.Vector3 start = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 end = ToLua.ToVector3 (L, 2);
				UnityEngine.RaycastHit raycastHit2;
				int layerMask = (int)LuaDLL.lua_tonumber (L, 4);
				bool pushboolean = UnityEngine.Physics.Linecast (start, end, out raycastHit2, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit2);

				return 2;
			}

			// Mask in slot 3 and trigger mode in slot 4, with no out hit. This is tried after the
			// out form above fails its check.
			if (num == 4 && TypeChecker.CheckTypes<int, UnityEngine.QueryTriggerInteraction> (L, 3)) {
				UnityEngine.Vector3 start = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 end = ToLua.ToVector3 (L, 2);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 3);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.ToObject (L, 4);
				bool pushboolean = UnityEngine.Physics.Linecast (start, end, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// Five arguments fit only the full out form. Slot 3 is skipped, and the mask and
			// trigger mode use checked readers.
			if (num == 5) {
				UnityEngine.Vector3 start = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 end = ToLua.ToVector3 (L, 2);
				UnityEngine.RaycastHit raycastHit3;
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 4);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 5, typeof(UnityEngine.QueryTriggerInteraction));
				bool pushboolean = UnityEngine.Physics.Linecast (start, end, out raycastHit3, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit3);

				return 2;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.Linecast");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.OverlapSphere. Each argument count maps to exactly one form, so no type checks
	/// are needed; the checked readers raise Lua errors for a bad radius, mask or trigger mode. One
	/// value comes back: the array of colliders.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OverlapSphere(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			if (num == 2) {
				UnityEngine.Vector3 position = ToLua.ToVector3 (L, 1);
				// The radius is read with luaL_checknumber, so nil or a non-numeric radius raises
				// a Lua error instead of silently becoming 0 as lua_tonumber would return.
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				UnityEngine.Collider[] array = UnityEngine.Physics.OverlapSphere (position, radius);
				ToLua.Push (L, array);

				return 1;
			}

			if (num == 3) {
				UnityEngine.Vector3 position = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				// The mask is truncated to int: 1 << 3 = 8 arrives as 8.
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 3);
				UnityEngine.Collider[] array2 = UnityEngine.Physics.OverlapSphere (position, radius, layerMask);
				ToLua.Push (L, array2);

				return 1;
			}

			if (num == 4) {
				UnityEngine.Vector3 position = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 3);
				// CheckObject confirms slot 4 holds a QueryTriggerInteraction before the unboxing
				// cast, raising a Lua error otherwise.
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 4, typeof(UnityEngine.QueryTriggerInteraction));
				UnityEngine.Collider[] array3 = UnityEngine.Physics.OverlapSphere (position, radius, layerMask, queryTriggerInteraction);
				ToLua.Push (L, array3);

				return 1;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.OverlapSphere");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.OverlapCapsule, with the capsule given by two points and a radius. Three to
	/// five arguments each map to one form, read positionally, and the collider array is returned
	/// as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OverlapCapsule(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			if (num == 3) {
				UnityEngine.Vector3 point0 = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 point1 = ToLua.ToVector3 (L, 2);
				// The radius is checked. The two points before it are read with ToVector3 without
				// a check.
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				UnityEngine.Collider[] array = UnityEngine.Physics.OverlapCapsule (point0, point1, radius);
				ToLua.Push (L, array);

				return 1;
			}

			if (num == 4) {
				UnityEngine.Vector3 point0 = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 point1 = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				// The layer mask is truncated to int: 1 << 9 = 512 passes through as 512.
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 4);
				UnityEngine.Collider[] array2 = UnityEngine.Physics.OverlapCapsule (point0, point1, radius, layerMask);
				ToLua.Push (L, array2);

				return 1;
			}

			if (num == 5) {
				UnityEngine.Vector3 point0 = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 point1 = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 4);
				// The trigger mode is verified by type before the cast, so a wrong value becomes a
				// Lua error rather than an invalid cast inside the query.
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 5, typeof(UnityEngine.QueryTriggerInteraction));
				UnityEngine.Collider[] array3 = UnityEngine.Physics.OverlapCapsule (point0, point1, radius, layerMask, queryTriggerInteraction);
				ToLua.Push (L, array3);

				return 1;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.OverlapCapsule");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.CapsuleCast. Slots 1 to 4 always hold the two points, the radius and the
	/// direction, read the same way in every branch; only slot 5 onward decides the form. Out forms
	/// return two values, the flag and the RaycastHit, which is pushed even on a miss.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CapsuleCast(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			// Four arguments give a sweep with no distance, mask or out hit.
			if (num == 4) {
				UnityEngine.Vector3 point1 = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 point2 = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 4);
				bool pushboolean = UnityEngine.Physics.CapsuleCast (point1, point2, radius, direction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// Slot 5 is either the placeholder or a distance. The placeholder test runs first,
			// checking only that slot.
			if (num == 5 && TypeChecker.CheckTypes<LuaOut<UnityEngine.RaycastHit>> (L, 5)) {
				UnityEngine.Vector3 point1 = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 point2 = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 4);
				UnityEngine.RaycastHit raycastHit;
				bool pushboolean = UnityEngine.Physics.CapsuleCast (point1, point2, radius, direction, out raycastHit);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit);

				return 2;
			}

			// A number in slot 5 is the maximum distance. The radius keeps its checked read while
			// the distance uses the unchecked one.
			if (num == 5 && TypeChecker.CheckTypes<float> (L, 5)) {
				UnityEngine.Vector3 point1 = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 point2 = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 4);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 5);
				bool pushboolean = UnityEngine.Physics.CapsuleCast (point1, point2, radius, direction, maxDistance);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// The placeholder in slot 5 moves the distance to slot 6.
			if (num == 6 && TypeChecker.CheckTypes<LuaOut<UnityEngine.RaycastHit>, float> (L, 5)) {
				UnityEngine.Vector3 point1 = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 point2 = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 4);
				UnityEngine.RaycastHit raycastHit2;
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 6);
				bool pushboolean = UnityEngine.Physics.CapsuleCast (point1, point2, radius, direction, out raycastHit2, maxDistance);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit2);

				return 2;
			}

			// Distance and mask in slots 5 and 6, with no out hit.
			if (num == 6 && TypeChecker.CheckTypes<float, int> (L, 5)) {
				UnityEngine.Vector3 point1 = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 point2 = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 4);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 5);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 6);
				bool pushboolean = UnityEngine.Physics.CapsuleCast (point1, point2, radius, direction, maxDistance, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// With seven arguments the plain (distance, mask, trigger) form is tested before the
			// out form. Both check the three slots starting at 5.
			if (num == 7 && TypeChecker.CheckTypes<float, int, UnityEngine.QueryTriggerInteraction> (L, 5)) {
				UnityEngine.Vector3 point1 = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 point2 = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 4);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 5);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 6);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.ToObject (L, 7);
				bool pushboolean = UnityEngine.Physics.CapsuleCast (point1, point2, radius, direction, maxDistance, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// Placeholder in slot 5, distance in 6, mask in 7. Returns the flag and the hit.
			if (num == 7 && TypeChecker.CheckTypes<LuaOut<UnityEngine.RaycastHit>, float, int> (L, 5)) {
				UnityEngine.Vector3 point1 = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 point2 = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 4);
				UnityEngine.RaycastHit raycastHit3;
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 6);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 7);
				bool pushboolean = UnityEngine.Physics.CapsuleCast (point1, point2, radius, direction, out raycastHit3, maxDistance, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit3);

				return 2;
			}

			// Eight arguments fit only the full out form. Slot 5 is skipped and slots 6 to 8 use
			// checked readers.
			if (num == 8) {
				UnityEngine.Vector3 point1 = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 point2 = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 4);
				UnityEngine.RaycastHit raycastHit4;
				float maxDistance = (float)LuaDLL.luaL_checknumber (L, 6);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 7);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 8, typeof(UnityEngine.QueryTriggerInteraction));
				bool pushboolean = UnityEngine.Physics.CapsuleCast (point1, point2, radius, direction, out raycastHit4, maxDistance, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit4);

				return 2;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.CapsuleCast");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.SphereCast in its Ray-based and origin-based forms. A Ray call starts (ray,
	/// radius, ...), so its placeholder sits in slot 3. An origin call starts (origin, radius,
	/// direction, ...), so its placeholder sits in slot 4. Out forms return the flag and the hit,
	/// and the hit is pushed on a miss too.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SphereCast(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			// Two arguments can only be a Ray and a radius, so neither is type-checked beyond the
			// radius read.
			if (num == 2) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				bool pushboolean = UnityEngine.Physics.SphereCast (ray, radius);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// With three arguments the third is either a distance or the placeholder. Only slot 3
			// is checked, and slot 1 is taken as a Ray in both cases.
			if (num == 3 && TypeChecker.CheckTypes<float> (L, 3)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				bool pushboolean = UnityEngine.Physics.SphereCast (ray, radius, maxDistance);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			if (num == 3 && TypeChecker.CheckTypes<LuaOut<UnityEngine.RaycastHit>> (L, 3)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				UnityEngine.RaycastHit raycastHit;
				bool pushboolean = UnityEngine.Physics.SphereCast (ray, radius, out raycastHit);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit);

				return 2;
			}

			// Four arguments that start with a Vector3 and end with a placeholder form the origin
			// sweep with an out hit. This is checked first among the four-argument forms.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Vector3, float, UnityEngine.Vector3, LuaOut<UnityEngine.RaycastHit>> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.RaycastHit raycastHit2;
				bool pushboolean = UnityEngine.Physics.SphereCast (origin, radius, direction, out raycastHit2);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit2);

				return 2;
			}

			// Ray, radius, distance and mask, all plain values read positionally.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Ray, float, float, int> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 4);
				bool pushboolean = UnityEngine.Physics.SphereCast (ray, radius, maxDistance, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// Ray form with the placeholder in slot 3, which moves the distance to slot 4.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Ray, float, LuaOut<UnityEngine.RaycastHit>, float> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				UnityEngine.RaycastHit raycastHit3;
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 4);
				bool pushboolean = UnityEngine.Physics.SphereCast (ray, radius, out raycastHit3, maxDistance);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit3);

				return 2;
			}

			// Ray form with the placeholder in slot 3: distance in slot 4, mask in slot 5.
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Ray, float, LuaOut<UnityEngine.RaycastHit>, float, int> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				UnityEngine.RaycastHit raycastHit4;
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 4);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 5);
				bool pushboolean = UnityEngine.Physics.SphereCast (ray, radius, out raycastHit4, maxDistance, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit4);

				return 2;
			}

			// Ray form with no out hit and every option; the trigger mode comes from slot 5.
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Ray, float, float, int, UnityEngine.QueryTriggerInteraction> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 4);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.ToObject (L, 5);
				bool pushboolean = UnityEngine.Physics.SphereCast (ray, radius, maxDistance, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// Origin form with the placeholder in slot 4, so the distance is read from slot 5.
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Vector3, float, UnityEngine.Vector3, LuaOut<UnityEngine.RaycastHit>, float> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.RaycastHit raycastHit5;
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 5);
				bool pushboolean = UnityEngine.Physics.SphereCast (origin, radius, direction, out raycastHit5, maxDistance);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit5);

				return 2;
			}

			// Six arguments here are the origin form with distance and mask. The Ray form below is
			// tried only if slot 1 fails the Vector3 check.
			if (num == 6 && TypeChecker.CheckTypes<UnityEngine.Vector3, float, UnityEngine.Vector3, LuaOut<UnityEngine.RaycastHit>, float, int> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.RaycastHit raycastHit6;
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 5);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 6);
				bool pushboolean = UnityEngine.Physics.SphereCast (origin, radius, direction, out raycastHit6, maxDistance, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit6);

				return 2;
			}

			// Ray form with every option: placeholder in slot 3, then distance, mask and trigger
			// mode in slots 4 to 6.
			if (num == 6 && TypeChecker.CheckTypes<UnityEngine.Ray, float, LuaOut<UnityEngine.RaycastHit>, float, int, UnityEngine.QueryTriggerInteraction> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				UnityEngine.RaycastHit raycastHit7;
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 4);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 5);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.ToObject (L, 6);
				bool pushboolean = UnityEngine.Physics.SphereCast (ray, radius, out raycastHit7, maxDistance, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit7);

				return 2;
			}

			// Seven arguments fit only the origin form with every option, so checked readers stand
			// in for a type check. Slot 4 is skipped.
			if (num == 7) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.RaycastHit raycastHit8;
				float maxDistance = (float)LuaDLL.luaL_checknumber (L, 5);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 6);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 7, typeof(UnityEngine.QueryTriggerInteraction));
				bool pushboolean = UnityEngine.Physics.SphereCast (origin, radius, direction, out raycastHit8, maxDistance, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit8);

				return 2;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.SphereCast");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.SphereCastAll. Like SphereCast, slot 1 holds either a Ray or an origin vector.
	/// There are no out forms, and every call returns the hit array as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SphereCastAll(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			// Two arguments are read as a Ray and a radius without a type check.
			if (num == 2) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				UnityEngine.RaycastHit[] array = UnityEngine.Physics.SphereCastAll (ray, radius);
				ToLua.Push (L, array);

				return 1;
			}

			// Three arguments: (ray, radius, distance) is tried before (origin, radius,
			// direction).
			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Ray, float, float> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				UnityEngine.RaycastHit[] array2 = UnityEngine.Physics.SphereCastAll (ray, radius, maxDistance);
				ToLua.Push (L, array2);

				return 1;
			}

			if (num == 3 && TypeChecker.CheckTypes<UnityEngine.Vector3, float, UnityEngine.Vector3> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.RaycastHit[] array3 = UnityEngine.Physics.SphereCastAll (origin, radius, direction);
				ToLua.Push (L, array3);

				return 1;
			}

			// Ray form with distance and mask, tried before the origin form of the same length.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Ray, float, float, int> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 4);
				UnityEngine.RaycastHit[] array4 = UnityEngine.Physics.SphereCastAll (ray, radius, maxDistance, layerMask);
				ToLua.Push (L, array4);

				return 1;
			}

			// Origin form: direction in slot 3, distance in slot 4.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Vector3, float, UnityEngine.Vector3, float> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 4);
				UnityEngine.RaycastHit[] array5 = UnityEngine.Physics.SphereCastAll (origin, radius, direction, maxDistance);
				ToLua.Push (L, array5);

				return 1;
			}

			// Origin form with a mask in slot 5, tried before the Ray form with a trigger mode.
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Vector3, float, UnityEngine.Vector3, float, int> (L, 1)) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 4);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 5);
				UnityEngine.RaycastHit[] array6 = UnityEngine.Physics.SphereCastAll (origin, radius, direction, maxDistance, layerMask);
				ToLua.Push (L, array6);

				return 1;
			}

			// Ray form with every option; the trigger mode is unboxed from slot 5.
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Ray, float, float, int, UnityEngine.QueryTriggerInteraction> (L, 1)) {
				UnityEngine.Ray ray = ToLua.ToRay (L, 1);
				float radius = (float)LuaDLL.lua_tonumber (L, 2);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 3);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 4);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.ToObject (L, 5);
				UnityEngine.RaycastHit[] array7 = UnityEngine.Physics.SphereCastAll (ray, radius, maxDistance, layerMask, queryTriggerInteraction);
				ToLua.Push (L, array7);

				return 1;
			}

			// Six arguments fit only the full origin form, read with checked functions.
			if (num == 6) {
				UnityEngine.Vector3 origin = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				float maxDistance = (float)LuaDLL.luaL_checknumber (L, 4);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 5);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 6, typeof(UnityEngine.QueryTriggerInteraction));
				UnityEngine.RaycastHit[] array8 = UnityEngine.Physics.SphereCastAll (origin, radius, direction, maxDistance, layerMask, queryTriggerInteraction);
				ToLua.Push (L, array8);

				return 1;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.SphereCastAll");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.CheckSphere and returns its single boolean. Two to four arguments each map to
	/// one form, read positionally with checked readers for the radius, mask and trigger mode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckSphere(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			if (num == 2) {
				UnityEngine.Vector3 position = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				bool pushboolean = UnityEngine.Physics.CheckSphere (position, radius);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			if (num == 3) {
				UnityEngine.Vector3 position = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				// The mask is truncated to int, so 1 << 4 = 16 stays 16.
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 3);
				bool pushboolean = UnityEngine.Physics.CheckSphere (position, radius, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			if (num == 4) {
				UnityEngine.Vector3 position = ToLua.ToVector3 (L, 1);
				float radius = (float)LuaDLL.luaL_checknumber (L, 2);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 3);
				// CheckObject verifies the enum type before the unboxing cast and raises a Lua
				// error otherwise.
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 4, typeof(UnityEngine.QueryTriggerInteraction));
				bool pushboolean = UnityEngine.Physics.CheckSphere (position, radius, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.CheckSphere");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.CheckCapsule with the same shape as CheckSphere, but the capsule is given by
	/// start, end and radius. Three to five arguments each map to one form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckCapsule(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			if (num == 3) {
				UnityEngine.Vector3 start = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 end = ToLua.ToVector3 (L, 2);
				// The radius is checked, while the two end points are read with ToVector3 without
				// a check.
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				bool pushboolean = UnityEngine.Physics.CheckCapsule (start, end, radius);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			if (num == 4) {
				UnityEngine.Vector3 start = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 end = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 4);
				bool pushboolean = UnityEngine.Physics.CheckCapsule (start, end, radius, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			if (num == 5) {
				UnityEngine.Vector3 start = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 end = ToLua.ToVector3 (L, 2);
				float radius = (float)LuaDLL.luaL_checknumber (L, 3);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 4);
				// The trigger mode is verified before the cast, so a wrong value becomes a Lua
				// error.
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 5, typeof(UnityEngine.QueryTriggerInteraction));
				bool pushboolean = UnityEngine.Physics.CheckCapsule (start, end, radius, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.CheckCapsule");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.CheckBox for a box given by centre and half extents. Each further argument
	/// adds one trailing parameter in a fixed order: orientation, then mask, then trigger mode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckBox(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			if (num == 2) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				// Without slot 3, no orientation is passed, and Physics applies its own default.
				bool pushboolean = UnityEngine.Physics.CheckBox (center, halfExtents);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			if (num == 3) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				// The orientation is read with ToQuaternion without a check. Only the mask and
				// trigger mode use checked readers.
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 3);
				bool pushboolean = UnityEngine.Physics.CheckBox (center, halfExtents, orientation);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			if (num == 4) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 3);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 4);
				bool pushboolean = UnityEngine.Physics.CheckBox (center, halfExtents, orientation, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			if (num == 5) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 3);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 4);
				// Verified by type before the cast, as in the other overlap checks.
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 5, typeof(UnityEngine.QueryTriggerInteraction));
				bool pushboolean = UnityEngine.Physics.CheckBox (center, halfExtents, orientation, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.CheckBox");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.OverlapBox. Its argument layout matches CheckBox, but it returns the array of
	/// colliders inside the box instead of a flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OverlapBox(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			if (num == 2) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Collider[] array = UnityEngine.Physics.OverlapBox (center, halfExtents);
				ToLua.Push (L, array);

				return 1;
			}

			if (num == 3) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 3);
				UnityEngine.Collider[] array2 = UnityEngine.Physics.OverlapBox (center, halfExtents, orientation);
				ToLua.Push (L, array2);

				return 1;
			}

			if (num == 4) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 3);
				// The mask is truncated to int before the query.
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 4);
				UnityEngine.Collider[] array3 = UnityEngine.Physics.OverlapBox (center, halfExtents, orientation, layerMask);
				ToLua.Push (L, array3);

				return 1;
			}

			if (num == 5) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 3);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 4);
				// The trigger mode is verified before the unboxing cast.
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 5, typeof(UnityEngine.QueryTriggerInteraction));
				UnityEngine.Collider[] array4 = UnityEngine.Physics.OverlapBox (center, halfExtents, orientation, layerMask, queryTriggerInteraction);
				ToLua.Push (L, array4);

				return 1;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.OverlapBox");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.BoxCastAll. Centre, half extents and direction fill slots 1 to 3. Each further
	/// argument adds one trailing parameter in order: orientation, distance, mask, trigger mode.
	/// The hit array is returned as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BoxCastAll(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			if (num == 3) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.RaycastHit[] array = UnityEngine.Physics.BoxCastAll (center, halfExtents, direction);
				ToLua.Push (L, array);

				return 1;
			}

			if (num == 4) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 4);
				UnityEngine.RaycastHit[] array2 = UnityEngine.Physics.BoxCastAll (center, halfExtents, direction, orientation);
				ToLua.Push (L, array2);

				return 1;
			}

			if (num == 5) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 4);
				// The distance uses a checked read, so a non-numeric value raises a Lua error.
				float maxDistance = (float)LuaDLL.luaL_checknumber (L, 5);
				UnityEngine.RaycastHit[] array3 = UnityEngine.Physics.BoxCastAll (center, halfExtents, direction, orientation, maxDistance);
				ToLua.Push (L, array3);

				return 1;
			}

			if (num == 6) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 4);
				float maxDistance = (float)LuaDLL.luaL_checknumber (L, 5);
				// The mask is truncated to int: 1 << 10 = 1024 arrives as 1024.
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 6);
				UnityEngine.RaycastHit[] array4 = UnityEngine.Physics.BoxCastAll (center, halfExtents, direction, orientation, maxDistance, layerMask);
				ToLua.Push (L, array4);

				return 1;
			}

			if (num == 7) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 4);
				float maxDistance = (float)LuaDLL.luaL_checknumber (L, 5);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 6);
				// The trigger mode is verified by type before the cast.
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 7, typeof(UnityEngine.QueryTriggerInteraction));
				UnityEngine.RaycastHit[] array5 = UnityEngine.Physics.BoxCastAll (center, halfExtents, direction, orientation, maxDistance, layerMask, queryTriggerInteraction);
				ToLua.Push (L, array5);

				return 1;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.BoxCastAll");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.BoxCast. Slots 1 to 3 are centre, half extents and direction in every branch.
	/// In the out forms the placeholder sits at slot 4, ahead of the orientation, which shifts
	/// orientation, distance and mask one slot to the right. Out forms push the hit even on a miss.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BoxCast(IntPtr L)
	{
		int result;

		try {
			int num = LuaDLL.lua_gettop (L);

			// Three arguments give a sweep with no orientation, distance or out hit.
			if (num == 3) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				bool pushboolean = UnityEngine.Physics.BoxCast (center, halfExtents, direction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// With four arguments the placeholder check on slot 4 runs before the quaternion
			// check.
			if (num == 4 && TypeChecker.CheckTypes<LuaOut<UnityEngine.RaycastHit>> (L, 4)) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.RaycastHit raycastHit;
				bool pushboolean = UnityEngine.Physics.BoxCast (center, halfExtents, direction, out raycastHit);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit);

				return 2;
			}

			// A quaternion in slot 4 is the orientation, with no out hit.
			if (num == 4 && TypeChecker.CheckTypes<UnityEngine.Quaternion> (L, 4)) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 4);
				bool pushboolean = UnityEngine.Physics.BoxCast (center, halfExtents, direction, orientation);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// Orientation in slot 4 and distance in slot 5. This is tried before the out form with
			// the same count.
			if (num == 5 && TypeChecker.CheckTypes<UnityEngine.Quaternion, float> (L, 4)) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 4);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 5);
				bool pushboolean = UnityEngine.Physics.BoxCast (center, halfExtents, direction, orientation, maxDistance);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// Trace: BoxCast(c, h, d, out, rot) lands here. Slot 4 is skipped and the orientation
			// comes from slot 5.
			if (num == 5 && TypeChecker.CheckTypes<LuaOut<UnityEngine.RaycastHit>, UnityEngine.Quaternion> (L, 4)) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.RaycastHit raycastHit2;
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 5);
				bool pushboolean = UnityEngine.Physics.BoxCast (center, halfExtents, direction, out raycastHit2, orientation);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit2);

				return 2;
			}

			// Placeholder in slot 4, orientation in 5, distance in 6. Returns the flag and the
			// hit.
			if (num == 6 && TypeChecker.CheckTypes<LuaOut<UnityEngine.RaycastHit>, UnityEngine.Quaternion, float> (L, 4)) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.RaycastHit raycastHit3;
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 5);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 6);
				bool pushboolean = UnityEngine.Physics.BoxCast (center, halfExtents, direction, out raycastHit3, orientation, maxDistance);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit3);

				return 2;
			}

			// Orientation, distance and mask in slots 4 to 6, with no out hit.
			if (num == 6 && TypeChecker.CheckTypes<UnityEngine.Quaternion, float, int> (L, 4)) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 4);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 5);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 6);
				bool pushboolean = UnityEngine.Physics.BoxCast (center, halfExtents, direction, orientation, maxDistance, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// With seven arguments the plain form with a trigger mode is tried before the out form
			// with a mask.
			if (num == 7 && TypeChecker.CheckTypes<UnityEngine.Quaternion, float, int, UnityEngine.QueryTriggerInteraction> (L, 4)) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 4);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 5);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 6);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.ToObject (L, 7);
				bool pushboolean = UnityEngine.Physics.BoxCast (center, halfExtents, direction, orientation, maxDistance, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);

				return 1;
			}

			// Placeholder in slot 4, so orientation, distance and mask come from slots 5 to 7.
			if (num == 7 && TypeChecker.CheckTypes<LuaOut<UnityEngine.RaycastHit>, UnityEngine.Quaternion, float, int> (L, 4)) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.RaycastHit raycastHit4;
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 5);
				float maxDistance = (float)LuaDLL.lua_tonumber (L, 6);
				int layerMask = (int)LuaDLL.lua_tonumber (L, 7);
				bool pushboolean = UnityEngine.Physics.BoxCast (center, halfExtents, direction, out raycastHit4, orientation, maxDistance, layerMask);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit4);

				return 2;
			}

			// Eight arguments fit only the full out form. Slot 4 is skipped, and distance, mask
			// and trigger mode use checked readers.
			if (num == 8) {
				UnityEngine.Vector3 center = ToLua.ToVector3 (L, 1);
				UnityEngine.Vector3 halfExtents = ToLua.ToVector3 (L, 2);
				UnityEngine.Vector3 direction = ToLua.ToVector3 (L, 3);
				UnityEngine.RaycastHit raycastHit5;
				UnityEngine.Quaternion orientation = ToLua.ToQuaternion (L, 5);
				float maxDistance = (float)LuaDLL.luaL_checknumber (L, 6);
				int layerMask = (int)LuaDLL.luaL_checknumber (L, 7);
				UnityEngine.QueryTriggerInteraction queryTriggerInteraction = (UnityEngine.QueryTriggerInteraction)ToLua.CheckObject (L, 8, typeof(UnityEngine.QueryTriggerInteraction));
				bool pushboolean = UnityEngine.Physics.BoxCast (center, halfExtents, direction, out raycastHit5, orientation, maxDistance, layerMask, queryTriggerInteraction);
				LuaDLL.lua_pushboolean (L, pushboolean);
				ToLua.Push (L, raycastHit5);

				return 2;
			}

			result = LuaDLL.luaL_throw (L, "invalid arguments to method: UnityEngine.Physics.BoxCast");
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.ComputePenetration for two colliders, each placed at a given position and
	/// rotation. Exactly eight arguments are required: the six inputs plus placeholders in slots 7
	/// and 8 for the out direction and distance, which are never read. It returns three values: the
	/// overlap flag, the direction and the distance as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ComputePenetration(IntPtr L)
	{
		int result;

		try {
			// Any other count raises a Lua error here, before any slot is read.
			ToLua.CheckArgsCount (L, 8);
			// CheckObject<Collider> raises a Lua error if slot 1 is not a Collider. Slot 4 is
			// checked the same way.
			UnityEngine.Collider colliderA = (UnityEngine.Collider)ToLua.CheckObject<UnityEngine.Collider> (L, 1);
			UnityEngine.Vector3 positionA = ToLua.ToVector3 (L, 2);
			UnityEngine.Quaternion rotationA = ToLua.ToQuaternion (L, 3);
			UnityEngine.Collider colliderB = (UnityEngine.Collider)ToLua.CheckObject<UnityEngine.Collider> (L, 4);
			UnityEngine.Vector3 positionB = ToLua.ToVector3 (L, 5);
			UnityEngine.Quaternion rotationB = ToLua.ToQuaternion (L, 6);
			UnityEngine.Vector3 direction;
			float distance;
			bool pushboolean = UnityEngine.Physics.ComputePenetration (colliderA, positionA, rotationA, colliderB, positionB, rotationB, out direction, out distance);
			LuaDLL.lua_pushboolean (L, pushboolean);
			ToLua.Push (L, direction);
			// The float distance is widened to double, Lua's number type, and is pushed as the
			// third result.
			LuaDLL.lua_pushnumber (L, (double)distance);

			// Returns directly with three values on the stack, so result is only assigned on the
			// exception path.
			return 3;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Wraps Physics.ClosestPoint. It takes exactly four arguments: the point, the collider, and
	/// the position and rotation to place the collider at. It returns the nearest point as one
	/// Vector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClosestPoint(IntPtr L)
	{
		int result;

		try {
			ToLua.CheckArgsCount (L, 4);
			UnityEngine.Vector3 point = ToLua.ToVector3 (L, 1);
			// The collider is type-checked; the point, position and rotation are read without
			// checks.
			UnityEngine.Collider collider = (UnityEngine.Collider)ToLua.CheckObject<UnityEngine.Collider> (L, 2);
			UnityEngine.Vector3 position = ToLua.ToVector3 (L, 3);
			UnityEngine.Quaternion rotation = ToLua.ToQuaternion (L, 4);
			UnityEngine.Vector3 v = UnityEngine.Physics.ClosestPoint (point, collider, position, rotation);
			ToLua.Push (L, v);

			return 1;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Advances the physics simulation by the given step from Lua. It takes exactly one number and
	/// returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Simulate(IntPtr L)
	{
		int result;

		try {
			ToLua.CheckArgsCount (L, 1);
			// The step is a checked number narrowed to float, so a non-numeric argument raises a
			// Lua error before Physics is called.
			float step = (float)LuaDLL.luaL_checknumber (L, 1);
			UnityEngine.Physics.Simulate (step);
			// Zero means no results are pushed back to Lua.
			result = 0;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Takes no arguments; CheckArgsCount rejects any. It then calls Physics.SyncTransforms and
	/// returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SyncTransforms(IntPtr L)
	{
		int result;

		try {
			ToLua.CheckArgsCount (L, 0);
			UnityEngine.Physics.SyncTransforms ();
			result = 0;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Takes world bounds and a subdivision count, exactly two arguments, and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RebuildBroadphaseRegions(IntPtr L)
	{
		int result;

		try {
			ToLua.CheckArgsCount (L, 2);
			UnityEngine.Bounds worldBounds = ToLua.ToBounds (L, 1);
			// The subdivision count is truncated to int, so 4.5 becomes 4.
			int subdivisions = (int)LuaDLL.luaL_checknumber (L, 2);
			UnityEngine.Physics.RebuildBroadphaseRegions (worldBounds, subdivisions);
			result = 0;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Getter: pushes the current flag as a Lua boolean and returns one value. It reads no
	/// arguments, and every getter below follows the same shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_queriesHitTriggers(IntPtr L)
	{
		int result;

		try {
			LuaDLL.lua_pushboolean (L, UnityEngine.Physics.queriesHitTriggers);

			return 1;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_queriesHitBackfaces(IntPtr L)
	{
		int result;

		try {
			LuaDLL.lua_pushboolean (L, UnityEngine.Physics.queriesHitBackfaces);

			return 1;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// The float property is widened to double, Lua's number type, before being pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_interCollisionDistance(IntPtr L)
	{
		int result;

		try {
			LuaDLL.lua_pushnumber (L, (double)UnityEngine.Physics.interCollisionDistance);

			return 1;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Same as the distance getter, widening the float to a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_interCollisionStiffness(IntPtr L)
	{
		int result;

		try {
			LuaDLL.lua_pushnumber (L, (double)UnityEngine.Physics.interCollisionStiffness);

			return 1;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_interCollisionSettingsToggle(IntPtr L)
	{
		int result;

		try {
			LuaDLL.lua_pushboolean (L, UnityEngine.Physics.interCollisionSettingsToggle);

			return 1;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Reports whether physics steps on its own. When it is false, stepping is left to Simulate
	/// calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_autoSimulation(IntPtr L)
	{
		int result;

		try {
			LuaDLL.lua_pushboolean (L, UnityEngine.Physics.autoSimulation);

			return 1;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_autoSyncTransforms(IntPtr L)
	{
		int result;

		try {
			LuaDLL.lua_pushboolean (L, UnityEngine.Physics.autoSyncTransforms);

			return 1;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	/// <summary>
	/// Setter: the new value is read from slot 2, and slot 1 is left unread. It returns zero
	/// results, and every setter below follows the same shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_queriesHitTriggers(IntPtr L)
	{
		int result;

		try {
			// The checked boolean read raises a Lua error when slot 2 is not a boolean, so the
			// property is left unchanged.
			bool flag = LuaDLL.luaL_checkboolean (L, 2);
			UnityEngine.Physics.queriesHitTriggers = flag;
			result = 0;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_queriesHitBackfaces(IntPtr L)
	{
		int result;

		try {
			bool flag = LuaDLL.luaL_checkboolean (L, 2);
			UnityEngine.Physics.queriesHitBackfaces = flag;
			result = 0;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_interCollisionDistance(IntPtr L)
	{
		int result;

		try {
			// Checked number narrowed to float. A non-numeric value raises a Lua error before the
			// assignment.
			float value = (float)LuaDLL.luaL_checknumber (L, 2);
			UnityEngine.Physics.interCollisionDistance = value;
			result = 0;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_interCollisionStiffness(IntPtr L)
	{
		int result;

		try {
			// The same checked read and float narrowing as the distance setter.
			float value = (float)LuaDLL.luaL_checknumber (L, 2);
			UnityEngine.Physics.interCollisionStiffness = value;
			result = 0;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_interCollisionSettingsToggle(IntPtr L)
	{
		int result;

		try {
			bool flag = LuaDLL.luaL_checkboolean (L, 2);
			UnityEngine.Physics.interCollisionSettingsToggle = flag;
			result = 0;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_autoSimulation(IntPtr L)
	{
		int result;

		try {
			// Setting this to false leaves stepping to explicit Simulate calls made through the
			// wrapper above.
			bool flag = LuaDLL.luaL_checkboolean (L, 2);
			UnityEngine.Physics.autoSimulation = flag;
			result = 0;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_autoSyncTransforms(IntPtr L)
	{
		int result;

		try {
			bool flag = LuaDLL.luaL_checkboolean (L, 2);
			UnityEngine.Physics.autoSyncTransforms = flag;
			result = 0;
		}

		catch (Exception e) {
			result = LuaDLL.toluaL_exception (L, e);
		}

		return result;
	}
}
