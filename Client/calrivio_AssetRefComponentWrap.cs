/*
 * Binds calrivio.AssetRefComponent into a ToLua state so Lua code can call its instance methods
 * and static lookups, read a set of fixed property-name strings, and read or write a few fields.
 * Register builds the class table and attaches each callback, caching every delegate in a static
 * field first so the same delegate object is reused and stays referenced for as long as native
 * code may call it. Each callback reads its arguments from fixed Lua stack slots, with the
 * component itself in slot 1 for instance members, forwards to the component, and pushes zero or
 * one result. Registration must run between BeginClass and EndClass on the same state, and the
 * callbacks only work once that class exists.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Exposes calrivio.AssetRefComponent to Lua scripts as "AssetRefComponent", deriving from the
/// MonoBehaviour binding. Every entry point follows the ToLua contract: arguments are read from the
/// Lua stack, the return value is the number of results pushed, and any C# exception is turned into
/// a Lua error rather than escaping into native code.
/// </summary>
public class calrivio_AssetRefComponentWrap
{
	/// <summary>
	/// Cached delegates, one per exported member; each is assigned lazily in Register and reused on
	/// every later Register call instead of creating a new delegate.
	/// </summary>
	private static LuaCSFunction getSubAssetPathFunction;

	private static LuaCSFunction manualReleaseFunction;

	private static LuaCSFunction assignSubAssetFunction;

	private static LuaCSFunction removeSubAssetFunction;

	private static LuaCSFunction removeSubAssetCheckFunction;

	private static LuaCSFunction assignThisObjectFunction;

	private static LuaCSFunction addRuntimeObjectsFunction;

	private static LuaCSFunction getFunction;

	private static LuaCSFunction getOrAttachFunction;

	private static LuaCSFunction getInParentFunction;

	private static LuaCSFunction equalityFunction;

	private static LuaCSFunction toStringFunction;

	/// <summary>
	/// Getters for the constant property-name strings; Register pairs each with a null setter, so
	/// no write accessor is installed for them.
	/// </summary>
	private static LuaCSFunction rendererSharedMaterialGetter;

	private static LuaCSFunction meshFilterSharedMeshGetter;

	private static LuaCSFunction animatorControllerGetter;

	private static LuaCSFunction audioSourceClipGetter;

	private static LuaCSFunction skinnedMeshRendererSharedMeshGetter;

	private static LuaCSFunction meshColliderSharedMeshGetter;

	private static LuaCSFunction imageSpriteGetter;

	private static LuaCSFunction graphicMaterialGetter;

	private static LuaCSFunction rawImageTextureGetter;

	private static LuaCSFunction spriteRendererSpriteGetter;

	private static LuaCSFunction thisAssetPathGetter;

	/// <summary>
	/// canRecycle and instCostTime are the only members given both a getter and a setter.
	/// </summary>
	private static LuaCSFunction canRecycleGetter;

	private static LuaCSFunction canRecycleSetter;

	private static LuaCSFunction instCostTimeGetter;

	private static LuaCSFunction instCostTimeSetter;

	private static LuaCSFunction willRecycleGetter;

	private static LuaCSFunction dontRecycleGetter;

	/// <summary>
	/// Opens the class table with MonoBehaviour as its base, so members not registered here are
	/// looked up through the base binding. Every RegFunction and RegVar call must come before
	/// EndClass closes the table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.AssetRefComponent), typeof(MonoBehaviour), "AssetRefComponent");
		if (getSubAssetPathFunction == null)
		{
			getSubAssetPathFunction = GetSubAssetPath;
		}
		L.RegFunction("GetSubAssetPath", getSubAssetPathFunction);
		if (manualReleaseFunction == null)
		{
			manualReleaseFunction = ManualRelease;
		}
		L.RegFunction("ManualRelease", manualReleaseFunction);
		if (assignSubAssetFunction == null)
		{
			assignSubAssetFunction = AssignSubAsset;
		}
		L.RegFunction("AssignSubAsset", assignSubAssetFunction);
		if (removeSubAssetFunction == null)
		{
			removeSubAssetFunction = RemoveSubAsset;
		}
		L.RegFunction("RemoveSubAsset", removeSubAssetFunction);
		if (removeSubAssetCheckFunction == null)
		{
			removeSubAssetCheckFunction = RemoveSubAssetCheck;
		}
		L.RegFunction("RemoveSubAssetCheck", removeSubAssetCheckFunction);
		if (assignThisObjectFunction == null)
		{
			assignThisObjectFunction = AssignThisObject;
		}
		L.RegFunction("AssignThisObject", assignThisObjectFunction);
		if (addRuntimeObjectsFunction == null)
		{
			addRuntimeObjectsFunction = AddRuntimeObjects;
		}
		L.RegFunction("AddRuntimeObjects", addRuntimeObjectsFunction);
		if (getFunction == null)
		{
			getFunction = Get;
		}
		L.RegFunction("Get", getFunction);
		if (getOrAttachFunction == null)
		{
			getOrAttachFunction = GetOrAttach;
		}
		L.RegFunction("GetOrAttach", getOrAttachFunction);
		if (getInParentFunction == null)
		{
			getInParentFunction = GetInParent;
		}
		L.RegFunction("GetInParent", getInParentFunction);
		if (equalityFunction == null)
		{
			equalityFunction = op_Equality;
		}
		// __eq is the Lua equality metamethod, so == between two wrapped components in Lua is
		// routed to op_Equality below.
		L.RegFunction("__eq", equalityFunction);
		if (toStringFunction == null)
		{
			toStringFunction = ToLua.op_ToString;
		}
		// __tostring uses ToLua's shared op_ToString rather than a callback written for this type.
		L.RegFunction("__tostring", toStringFunction);
		if (rendererSharedMaterialGetter == null)
		{
			rendererSharedMaterialGetter = get_PropertyName_Renderer_sharedMaterial_;
		}
		// Registered with a null setter, so Lua can read this string but no setter callback exists
		// for it.
		L.RegVar("PropertyName_Renderer_sharedMaterial_", rendererSharedMaterialGetter, null);
		if (meshFilterSharedMeshGetter == null)
		{
			meshFilterSharedMeshGetter = get_PropertyName_MeshFilter_sharedMesh;
		}
		L.RegVar("PropertyName_MeshFilter_sharedMesh", meshFilterSharedMeshGetter, null);
		if (animatorControllerGetter == null)
		{
			animatorControllerGetter = get_PropertyName_Animator_runtimeAnimatorController;
		}
		L.RegVar("PropertyName_Animator_runtimeAnimatorController", animatorControllerGetter, null);
		if (audioSourceClipGetter == null)
		{
			audioSourceClipGetter = get_PropertyName_AudioSource_clip;
		}
		L.RegVar("PropertyName_AudioSource_clip", audioSourceClipGetter, null);
		if (skinnedMeshRendererSharedMeshGetter == null)
		{
			skinnedMeshRendererSharedMeshGetter = get_PropertyName_SkinnedMeshRenderer_sharedMesh;
		}
		L.RegVar("PropertyName_SkinnedMeshRenderer_sharedMesh", skinnedMeshRendererSharedMeshGetter, null);
		if (meshColliderSharedMeshGetter == null)
		{
			meshColliderSharedMeshGetter = get_PropertyName_MeshCollider_sharedMesh;
		}
		L.RegVar("PropertyName_MeshCollider_sharedMesh", meshColliderSharedMeshGetter, null);
		if (imageSpriteGetter == null)
		{
			imageSpriteGetter = get_PropertyName_UI_Image_sprite;
		}
		L.RegVar("PropertyName_UI_Image_sprite", imageSpriteGetter, null);
		if (graphicMaterialGetter == null)
		{
			graphicMaterialGetter = get_PropertyName_UI_Graphic_material;
		}
		L.RegVar("PropertyName_UI_Graphic_material", graphicMaterialGetter, null);
		if (rawImageTextureGetter == null)
		{
			rawImageTextureGetter = get_PropertyName_UI_RawImage_texture;
		}
		L.RegVar("PropertyName_UI_RawImage_texture", rawImageTextureGetter, null);
		if (spriteRendererSpriteGetter == null)
		{
			spriteRendererSpriteGetter = get_PropertyName_SpriteRenderer_sprite;
		}
		L.RegVar("PropertyName_SpriteRenderer_sprite", spriteRendererSpriteGetter, null);
		if (thisAssetPathGetter == null)
		{
			thisAssetPathGetter = get_thisAssetPath;
		}
		L.RegVar("thisAssetPath", thisAssetPathGetter, null);
		if (canRecycleGetter == null)
		{
			canRecycleGetter = get_canRecycle;
		}
		if (canRecycleSetter == null)
		{
			canRecycleSetter = set_canRecycle;
		}
		// Both accessors are passed here, making canRecycle readable and writable from Lua.
		L.RegVar("canRecycle", canRecycleGetter, canRecycleSetter);
		if (instCostTimeGetter == null)
		{
			instCostTimeGetter = get_instCostTime;
		}
		if (instCostTimeSetter == null)
		{
			instCostTimeSetter = set_instCostTime;
		}
		L.RegVar("instCostTime", instCostTimeGetter, instCostTimeSetter);
		if (willRecycleGetter == null)
		{
			willRecycleGetter = get_WillRecycle;
		}
		L.RegVar("WillRecycle", willRecycleGetter, null);
		if (dontRecycleGetter == null)
		{
			dontRecycleGetter = get_DontRecycle;
		}
		L.RegVar("DontRecycle", dontRecycleGetter, null);
		// Closes the class table; members registered after this call would not be attached to
		// AssetRefComponent.
		L.EndClass();
	}

	/// <summary>
	/// Expects exactly four arguments, in order: the component, a UnityEngine.Component, a Type
	/// value and a path string; any other count or type raises a Lua error before the component is
	/// touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSubAssetPath(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)ToLua.CheckObject<calrivio.AssetRefComponent>(L, 1);
			UnityEngine.Component component = (UnityEngine.Component)ToLua.CheckObject<UnityEngine.Component>(L, 2);
			Type type = ToLua.CheckMonoType(L, 3);
			string path = ToLua.CheckString(L, 4);
			string subAssetPath = assetRefComponent.GetSubAssetPath(component, type, path);
			// Pushes the string the component returned, giving Lua one result.
			LuaDLL.lua_pushstring(L, subAssetPath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Static binding: its only argument is a GameObject, not a component instance, and it pushes
	/// nothing, so it returns 0 results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ManualRelease(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			calrivio.AssetRefComponent.ManualRelease(gameObject);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Five arguments: component, target Component, Type, property-name string and asset path. The
	/// property-name argument is an ordinary string; the PropertyName_ constants below supply
	/// strings of this form, for example "UI.Image.sprite".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AssignSubAsset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)ToLua.CheckObject<calrivio.AssetRefComponent>(L, 1);
			UnityEngine.Component component = (UnityEngine.Component)ToLua.CheckObject<UnityEngine.Component>(L, 2);
			Type type = ToLua.CheckMonoType(L, 3);
			string propertyName = ToLua.CheckString(L, 4);
			string path = ToLua.CheckString(L, 5);
			assetRefComponent.AssignSubAsset(component, type, propertyName, path);
			// AssignSubAsset has no return value to pass on, so zero results are reported to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Same argument layout as AssignSubAsset minus the path; the string returned by the component
	/// is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveSubAsset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)ToLua.CheckObject<calrivio.AssetRefComponent>(L, 1);
			UnityEngine.Component component = (UnityEngine.Component)ToLua.CheckObject<UnityEngine.Component>(L, 2);
			Type type = ToLua.CheckMonoType(L, 3);
			string propertyName = ToLua.CheckString(L, 4);
			string str = assetRefComponent.RemoveSubAsset(component, type, propertyName);
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes the same five arguments as AssignSubAsset and pushes the component's boolean answer,
	/// so Lua receives true or false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveSubAssetCheck(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)ToLua.CheckObject<calrivio.AssetRefComponent>(L, 1);
			UnityEngine.Component component = (UnityEngine.Component)ToLua.CheckObject<UnityEngine.Component>(L, 2);
			Type type = ToLua.CheckMonoType(L, 3);
			string propertyName = ToLua.CheckString(L, 4);
			string assetPath = ToLua.CheckString(L, 5);
			bool flag = assetRefComponent.RemoveSubAssetCheck(component, type, propertyName, assetPath);
			LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes the component and one path string; the path is handed to AssignThisObject unchanged
	/// and nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AssignThisObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)ToLua.CheckObject<calrivio.AssetRefComponent>(L, 1);
			string thisAssetPath = ToLua.CheckString(L, 2);
			assetRefComponent.AssignThisObject(thisAssetPath);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Chooses between two C# overloads by looking at slot 2, since Lua gives no static types to
	/// pick from.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddRuntimeObjects(IntPtr L)
	{
		int result;
		try
		{
			// The total stack size counts the component in slot 1, so a valid call always has a
			// size of 2.
			int num = LuaDLL.lua_gettop(L);
			// The array form is tested first; a call like AddRuntimeObjects(comp, {a, b}) takes
			// this branch, while AddRuntimeObjects(comp, a) falls through to the single-object
			// branch.
			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.Object[]>(L, 2))
			{
				// Slot 1 is only checked to be an AssetRefComponent after slot 2 has matched one
				// of the overloads.
				calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)ToLua.CheckObject<calrivio.AssetRefComponent>(L, 1);
				UnityEngine.Object[] objects = ToLua.ToObjectArray<UnityEngine.Object>(L, 2);
				assetRefComponent.AddRuntimeObjects(objects);
				result = 0;
			}
			else if (num == 2 && TypeChecker.CheckTypes<UnityEngine.Object>(L, 2))
			{
				calrivio.AssetRefComponent assetRefComponent2 = (calrivio.AssetRefComponent)ToLua.CheckObject<calrivio.AssetRefComponent>(L, 1);
				// ToObject is used here rather than CheckObject because CheckTypes has already
				// confirmed slot 2 holds a UnityEngine.Object.
				UnityEngine.Object instance = (UnityEngine.Object)ToLua.ToObject(L, 2);
				assetRefComponent2.AddRuntimeObjects(instance);
				result = 0;
			}
			else
			{
				// Reached for any other shape, such as one argument, three arguments or a
				// non-object second argument; luaL_throw raises a Lua error carrying this message.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: calrivio.AssetRefComponent.AddRuntimeObjects");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Static lookup from a GameObject; whatever the component's Get returns is pushed through
	/// ToLua.Push as the one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			calrivio.AssetRefComponent instThis = calrivio.AssetRefComponent.Get(gameObject);
			ToLua.Push(L, instThis);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Same shape as Get: one GameObject in, one pushed result out, with the lookup or creation
	/// done by the component's static GetOrAttach.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOrAttach(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			calrivio.AssetRefComponent instThis = calrivio.AssetRefComponent.GetOrAttach(gameObject);
			ToLua.Push(L, instThis);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Same shape as Get, delegating to the component's static GetInParent with the given
	/// GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInParent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			calrivio.AssetRefComponent instThis = calrivio.AssetRefComponent.GetInParent(gameObject);
			ToLua.Push(L, instThis);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Both sides are read with ToObject instead of CheckObject, so comparing against nil or a
	/// different wrapped type does not fail the argument check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed Unity object compares equal
			// to null instead of being treated as a live reference.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Each PropertyName_ getter ignores its arguments and always pushes one fixed string, so
	/// reading it from Lua never needs an instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PropertyName_Renderer_sharedMaterial_(IntPtr L)
	{
		int result;
		try
		{
			// The literal is pushed exactly as written, trailing underscore included; Lua code
			// must match it character for character.
			LuaDLL.lua_pushstring(L, "Renderer.sharedMaterial_");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PropertyName_MeshFilter_sharedMesh(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "MeshFilter.sharedMesh");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PropertyName_Animator_runtimeAnimatorController(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "Animator.runtimeAnimatorController");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PropertyName_AudioSource_clip(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "AudioSource.clip");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PropertyName_SkinnedMeshRenderer_sharedMesh(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "SkinnedMeshRenderer.sharedMesh");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PropertyName_MeshCollider_sharedMesh(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "MeshCollider.sharedMesh");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// The "UI." prefix is part of the literal and is passed on unchanged, unlike names such as
	/// "MeshFilter.sharedMesh".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PropertyName_UI_Image_sprite(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "UI.Image.sprite");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PropertyName_UI_Graphic_material(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "UI.Graphic.material");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PropertyName_UI_RawImage_texture(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "UI.RawImage.texture");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PropertyName_SpriteRenderer_sprite(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "SpriteRenderer.sprite");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// o is declared outside the try so the catch can pass whatever was read from slot 1 to
	/// toluaL_exception, which chooses between the nil-index message and the caught exception.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_thisAssetPath(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 holds an object of another type this cast throws InvalidCastException,
			// which ends up in the catch below.
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)o;
			string thisAssetPath = assetRefComponent.thisAssetPath;
			LuaDLL.lua_pushstring(L, thisAssetPath);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index thisAssetPath on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_canRecycle(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)o;
			bool canRecycle = assetRefComponent.canRecycle;
			LuaDLL.lua_pushboolean(L, canRecycle);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index canRecycle on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The float field is pushed with lua_pushnumber, widening it to a Lua number; a stored 0.25
	/// reads back as exactly 0.25.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_instCostTime(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)o;
			float instCostTime = assetRefComponent.instCostTime;
			LuaDLL.lua_pushnumber(L, instCostTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index instCostTime on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Pushes an AssetRefComponent obtained from the WillRecycle property, not a boolean, so Lua
	/// receives a component or whatever Push makes of the returned value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_WillRecycle(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)o;
			calrivio.AssetRefComponent willRecycle = assetRefComponent.WillRecycle;
			ToLua.Push(L, willRecycle);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index WillRecycle on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Like WillRecycle, this pushes the AssetRefComponent returned by the DontRecycle property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DontRecycle(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)o;
			calrivio.AssetRefComponent dontRecycle = assetRefComponent.DontRecycle;
			ToLua.Push(L, dontRecycle);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index DontRecycle on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setters take the instance in slot 1 and the new value in slot 2, and push nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_canRecycle(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)o;
			// luaL_checkboolean requires a Lua boolean in slot 2; another type raises an error,
			// which leaves the field unchanged because the assignment comes after it.
			bool canRecycle = LuaDLL.luaL_checkboolean(L, 2);
			assetRefComponent.canRecycle = canRecycle;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index canRecycle on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Slot 2 must be a Lua number; the read value is stored only after this check succeeds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_instCostTime(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			calrivio.AssetRefComponent assetRefComponent = (calrivio.AssetRefComponent)o;
			// luaL_checknumber yields a double that is narrowed to float here, so 0.1 from Lua is
			// stored as the nearest float and reads back as about 0.100000001.
			float instCostTime = (float)LuaDLL.luaL_checknumber(L, 2);
			assetRefComponent.instCostTime = instCostTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index instCostTime on a nil value");
		}
		return result;
	}
}
