/*
 * Holds two families of Lua-callable static callbacks for LuaBinder. The LuaOpen_ methods each
 * register one wrapped .NET type. Each fetches the managed LuaState for the raw pointer and opens
 * a module path. It then lets that type's wrap class register its members, takes the type's
 * metatable reference, closes the module with it and returns one value to Lua. The remaining
 * methods build a typed .NET delegate from a Lua function, optionally bound to a self table, and
 * push it back. Every callback converts a thrown exception into a Lua error instead of letting it
 * reach native code.
 */
using System;
using LuaInterface;
using calrivio;

public static partial class LuaBinder
{
	/// <summary>
	/// Registers calrivioZipEntry with a null module name instead of a dotted namespace path, so no
	/// named namespace table is opened around the class that calrivioZipEntryWrap.Register sets up.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivioZipEntry(IntPtr L)
	{
		try
		{
			// LuaState.Get maps the raw pointer Lua hands to the callback back to the managed
			// LuaState whose module and class methods the next steps call.
			LuaState state = LuaState.Get(L);
			// BeginPreModule and EndPreModule bracket the Register call. Any added registration
			// step belongs between them.
			state.BeginPreModule(null);
			calrivioZipEntryWrap.Register(state);
			// The metatable reference is read only after Register has run, so it refers to what
			// that registration set up for the type.
			int reference = state.GetMetaReference(typeof(calrivioZipEntry));
			// EndPreModule closes the module using the reference. The return of 1 tells Lua that
			// the call leaves one result on top of the stack.
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			// toluaL_exception turns the .NET exception into a Lua error, so it does not unwind
			// across the native Lua call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Follows the calrivioZipEntry steps for calrivioZipFile, also with a null module name. The
	/// two differ only in the wrap class used and the type whose reference is taken.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivioZipFile(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule(null);
			calrivioZipFileWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivioZipFile));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Opens the DG.Tweening module path and registers DOTween inside it. The reference taken
	/// afterwards is for the fully qualified type DG.Tweening.DOTween.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_DG_Tweening_DOTween(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("DG.Tweening");
			DG_Tweening_DOTweenWrap.Register(state);
			int reference = state.GetMetaReference(typeof(DG.Tweening.DOTween));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers DG.Tweening.Sequence under the same DG.Tweening path as the DOTween opener. Each
	/// opener opens the module itself rather than relying on another to have done so.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_DG_Tweening_Sequence(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("DG.Tweening");
			DG_Tweening_SequenceWrap.Register(state);
			int reference = state.GetMetaReference(typeof(DG.Tweening.Sequence));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.Matrix4x4 under UnityEngine. GetMetaReference looks the type up
	/// exactly, so it must name the same type that the wrap's Register registered.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Matrix4x4(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_Matrix4x4Wrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Matrix4x4));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Texture2D opener under UnityEngine. An exception from UnityEngine_Texture2DWrap.Register or
	/// from the reference lookup is caught below and reported to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Texture2D(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_Texture2DWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Texture2D));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.Shader. Like every opener here it reports exactly one result, while
	/// the member registration itself happens inside the wrap's Register.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Shader(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_ShaderWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Shader));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.MeshRenderer. If Register throws, EndPreModule is skipped because
	/// control jumps straight to the catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_MeshRenderer(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_MeshRendererWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.MeshRenderer));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wrap class names follow the full type name with dots replaced by underscores plus Wrap. For
	/// example, UnityEngine.AsyncOperation becomes UnityEngine_AsyncOperationWrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AsyncOperation(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AsyncOperationWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AsyncOperation));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.Animator. LuaState.Get is called on every open rather than cached, so
	/// the state used always matches the pointer Lua passed in.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Animator(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AnimatorWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Animator));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the AnimatorStateInfo struct through the same open, register, reference, close
	/// sequence used for classes; the opener does not treat value types differently.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimatorStateInfo(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AnimatorStateInfoWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AnimatorStateInfo));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the UnityEngine.Space enum. Enums get their own opener and wrap exactly as classes
	/// do.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Space(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_SpaceWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Space));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.MeshFilter via UnityEngine_MeshFilterWrap and returns the single value
	/// that EndPreModule leaves for Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_MeshFilter(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_MeshFilterWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.MeshFilter));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.Mesh. This opener and the MeshFilter one each open UnityEngine
	/// themselves, so neither relies on the other having run.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Mesh(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_MeshWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Mesh));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.RenderTexture under UnityEngine. The enums it uses in Lua,
	/// RenderTextureFormat and RenderTextureReadWrite, have separate openers below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_RenderTexture(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_RenderTextureWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.RenderTexture));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the RenderTextureFormat enum under UnityEngine, as its own opener independent of
	/// the RenderTexture class opener.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_RenderTextureFormat(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_RenderTextureFormatWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.RenderTextureFormat));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the RenderTextureReadWrite enum under UnityEngine, following the same steps as the
	/// other enum openers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_RenderTextureReadWrite(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_RenderTextureReadWriteWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.RenderTextureReadWrite));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the deeper path UnityEngine.SceneManagement for the Scene type. The module argument is
	/// the namespace as written in .NET.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_SceneManagement_Scene(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.SceneManagement");
			UnityEngine_SceneManagement_SceneWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.SceneManagement.Scene));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the LoadSceneMode enum under UnityEngine.SceneManagement. The UnityAction factory
	/// taking Scene and LoadSceneMode further down builds delegates over this type and Scene.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.SceneManagement");
			UnityEngine_SceneManagement_LoadSceneModeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.SceneManagement.LoadSceneMode));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.AI.NavMeshPath under the UnityEngine.AI path with
	/// UnityEngine_AI_NavMeshPathWrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AI_NavMeshPath(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.AI");
			UnityEngine_AI_NavMeshPathWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AI.NavMeshPath));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the NavMeshHit struct under UnityEngine.AI. The metatable reference comes from the
	/// exact type UnityEngine.AI.NavMeshHit.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AI_NavMeshHit(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.AI");
			UnityEngine_AI_NavMeshHitWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AI.NavMeshHit));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the NavMeshPathStatus enum under UnityEngine.AI, next to NavMeshPath, which has
	/// its own opener.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AI_NavMeshPathStatus(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.AI");
			UnityEngine_AI_NavMeshPathStatusWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AI.NavMeshPathStatus));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.AI.NavMeshObstacle. Its shape enum is opened separately by the next
	/// method.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AI_NavMeshObstacle(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.AI");
			UnityEngine_AI_NavMeshObstacleWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AI.NavMeshObstacle));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the NavMeshObstacleShape enum under UnityEngine.AI, independently of the
	/// NavMeshObstacle opener.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AI_NavMeshObstacleShape(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.AI");
			UnityEngine_AI_NavMeshObstacleShapeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AI.NavMeshObstacleShape));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// For a nested type the module path is the enclosing type's full name. Here RectTransform.Axis
	/// is placed under UnityEngine.RectTransform rather than under a namespace.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_RectTransform_Axis(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.RectTransform");
			UnityEngine_RectTransform_AxisWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.RectTransform.Axis));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers RectTransform.Edge under the UnityEngine.RectTransform path, beside the Axis enum
	/// opened just above.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_RectTransform_Edge(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.RectTransform");
			UnityEngine_RectTransform_EdgeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.RectTransform.Edge));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.Canvas under UnityEngine. The CanvasScaler component, by contrast, is
	/// opened under UnityEngine.UI below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Canvas(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_CanvasWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Canvas));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.UI.CanvasScaler under the UnityEngine.UI path. Its nested enums are
	/// opened later under UnityEngine.UI.CanvasScaler.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_CanvasScaler(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI");
			UnityEngine_UI_CanvasScalerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.CanvasScaler));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.UI.ContentSizeFitter. Its nested FitMode enum gets a separate opener
	/// with the class name as the module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_ContentSizeFitter(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI");
			UnityEngine_UI_ContentSizeFitterWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.ContentSizeFitter));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the UnityEngine.UI.ColorBlock struct under UnityEngine.UI through
	/// UnityEngine_UI_ColorBlockWrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_ColorBlock(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI");
			UnityEngine_UI_ColorBlockWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.ColorBlock));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the static class UnityEngine.UI.LayoutUtility. Static classes still go through
	/// BeginPreModule, Register and GetMetaReference like instantiable ones.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_LayoutUtility(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI");
			UnityEngine_UI_LayoutUtilityWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.LayoutUtility));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.UI.Scrollbar. Its nested Direction and ScrollEvent types are opened
	/// later under the UnityEngine.UI.Scrollbar path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_Scrollbar(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI");
			UnityEngine_UI_ScrollbarWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.Scrollbar));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.UI.LayoutElement under UnityEngine.UI with the matching wrap class.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_LayoutElement(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI");
			UnityEngine_UI_LayoutElementWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.LayoutElement));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the UnityEngine.UI.SpriteState struct under UnityEngine.UI and returns the one
	/// result left by EndPreModule.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_SpriteState(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI");
			UnityEngine_UI_SpriteStateWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.SpriteState));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Module path UnityEngine.UI.CanvasScaler is the outer class, so Lua finds ScaleMode beneath
	/// the CanvasScaler table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_CanvasScaler_ScaleMode(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.CanvasScaler");
			UnityEngine_UI_CanvasScaler_ScaleModeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.CanvasScaler.ScaleMode));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers CanvasScaler.ScreenMatchMode under the same enclosing-class path as ScaleMode.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_CanvasScaler_ScreenMatchMode(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.CanvasScaler");
			UnityEngine_UI_CanvasScaler_ScreenMatchModeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.CanvasScaler.ScreenMatchMode));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers CanvasScaler.Unit, the third nested enum placed under UnityEngine.UI.CanvasScaler.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_CanvasScaler_Unit(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.CanvasScaler");
			UnityEngine_UI_CanvasScaler_UnitWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.CanvasScaler.Unit));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers ContentSizeFitter.FitMode with the outer class UnityEngine.UI.ContentSizeFitter as
	/// its module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_ContentSizeFitter_FitMode(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.ContentSizeFitter");
			UnityEngine_UI_ContentSizeFitter_FitModeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.ContentSizeFitter.FitMode));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers Selectable.Transition under UnityEngine.UI.Selectable. No opener in this part
	/// registers Selectable itself, only this nested enum.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_Selectable_Transition(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.Selectable");
			UnityEngine_UI_Selectable_TransitionWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.Selectable.Transition));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers Image.FillMethod with UnityEngine.UI.Image as the module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_Image_FillMethod(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.Image");
			UnityEngine_UI_Image_FillMethodWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.Image.FillMethod));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers Image.Type under UnityEngine.UI.Image, beside FillMethod. Both nested enums share
	/// the enclosing class path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_Image_Type(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.Image");
			UnityEngine_UI_Image_TypeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.Image.Type));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers InputField.CharacterValidation under UnityEngine.UI.InputField. Several InputField
	/// nested types follow, each with its own opener.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_InputField_CharacterValidation(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.InputField");
			UnityEngine_UI_InputField_CharacterValidationWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.InputField.CharacterValidation));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers InputField.ContentType under the UnityEngine.UI.InputField path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_InputField_ContentType(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.InputField");
			UnityEngine_UI_InputField_ContentTypeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.InputField.ContentType));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers InputField.InputType under UnityEngine.UI.InputField with its dedicated wrap
	/// class.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_InputField_InputType(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.InputField");
			UnityEngine_UI_InputField_InputTypeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.InputField.InputType));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers InputField.LineType, again using the enclosing class as the module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_InputField_LineType(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.InputField");
			UnityEngine_UI_InputField_LineTypeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.InputField.LineType));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the nested event type InputField.OnChangeEvent. Nested classes, not only enums,
	/// take the outer class path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_InputField_OnChangeEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.InputField");
			UnityEngine_UI_InputField_OnChangeEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.InputField.OnChangeEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers InputField.SubmitEvent under UnityEngine.UI.InputField, the last of the InputField
	/// nested types opened here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_InputField_SubmitEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.InputField");
			UnityEngine_UI_InputField_SubmitEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.InputField.SubmitEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers Toggle.ToggleTransition under UnityEngine.UI.Toggle.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_Toggle_ToggleTransition(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.Toggle");
			UnityEngine_UI_Toggle_ToggleTransitionWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.Toggle.ToggleTransition));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the nested event type Toggle.ToggleEvent under the same UnityEngine.UI.Toggle
	/// path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_Toggle_ToggleEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.Toggle");
			UnityEngine_UI_Toggle_ToggleEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.Toggle.ToggleEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers ScrollRect.MovementType with UnityEngine.UI.ScrollRect as its module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_ScrollRect_MovementType(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.ScrollRect");
			UnityEngine_UI_ScrollRect_MovementTypeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.ScrollRect.MovementType));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers ScrollRect.ScrollbarVisibility under UnityEngine.UI.ScrollRect.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_ScrollRect_ScrollbarVisibility(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.ScrollRect");
			UnityEngine_UI_ScrollRect_ScrollbarVisibilityWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.ScrollRect.ScrollbarVisibility));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the nested event type ScrollRect.ScrollRectEvent, the third type opened under
	/// UnityEngine.UI.ScrollRect.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_ScrollRect_ScrollRectEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.ScrollRect");
			UnityEngine_UI_ScrollRect_ScrollRectEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers Scrollbar.Direction under UnityEngine.UI.Scrollbar, which the Scrollbar class
	/// itself does not use as its own path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_Scrollbar_Direction(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.Scrollbar");
			UnityEngine_UI_Scrollbar_DirectionWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.Scrollbar.Direction));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers Scrollbar.ScrollEvent under UnityEngine.UI.Scrollbar with
	/// UnityEngine_UI_Scrollbar_ScrollEventWrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_Scrollbar_ScrollEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.Scrollbar");
			UnityEngine_UI_Scrollbar_ScrollEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.Scrollbar.ScrollEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers Dropdown.OptionData under UnityEngine.UI.Dropdown. The metatable reference is
	/// taken for the nested type, not for Dropdown.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_Dropdown_OptionData(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.Dropdown");
			UnityEngine_UI_Dropdown_OptionDataWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.Dropdown.OptionData));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the nested event type Dropdown.DropdownEvent under the UnityEngine.UI.Dropdown
	/// path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_Dropdown_DropdownEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.Dropdown");
			UnityEngine_UI_Dropdown_DropdownEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.Dropdown.DropdownEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// GridLayoutGroup.Axis shares the simple name Axis with RectTransform.Axis. Because the module
	/// paths differ, the two enums sit under different tables.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_GridLayoutGroup_Axis(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.GridLayoutGroup");
			UnityEngine_UI_GridLayoutGroup_AxisWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.GridLayoutGroup.Axis));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers GridLayoutGroup.Constraint under UnityEngine.UI.GridLayoutGroup.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_GridLayoutGroup_Constraint(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.GridLayoutGroup");
			UnityEngine_UI_GridLayoutGroup_ConstraintWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.GridLayoutGroup.Constraint));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers GridLayoutGroup.Corner, the third GridLayoutGroup nested enum, under the same
	/// outer-class path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_GridLayoutGroup_Corner(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.GridLayoutGroup");
			UnityEngine_UI_GridLayoutGroup_CornerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.GridLayoutGroup.Corner));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the nested event type Slider.SliderEvent with UnityEngine.UI.Slider as its module
	/// path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_UI_Slider_SliderEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.UI.Slider");
			UnityEngine_UI_Slider_SliderEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.UI.Slider.SliderEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.EventSystems.AbstractEventData under the UnityEngine.EventSystems
	/// path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_AbstractEventData(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_AbstractEventDataWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.AbstractEventData));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers BaseEventData under UnityEngine.EventSystems. The UnityAction factory over
	/// BaseEventData further down builds delegates that take this type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_BaseEventData(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_BaseEventDataWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.BaseEventData));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers PointerEventData under UnityEngine.EventSystems. Its nested FramePressState and
	/// InputButton enums are opened later under the class path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_PointerEventData(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_PointerEventDataWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.PointerEventData));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.EventSystems.AxisEventData through
	/// UnityEngine_EventSystems_AxisEventDataWrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_AxisEventData(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_AxisEventDataWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.AxisEventData));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.EventSystems.EventSystem under the UnityEngine.EventSystems module
	/// path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_EventSystem(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_EventSystemWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.EventSystem));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.EventSystems.BaseInputModule. PointerInputModule and
	/// StandaloneInputModule have their own openers below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_BaseInputModule(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_BaseInputModuleWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.BaseInputModule));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.EventSystems.EventTrigger. Its nested Entry and TriggerEvent types are
	/// opened under UnityEngine.EventSystems.EventTrigger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_EventTrigger(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_EventTriggerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.EventTrigger));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the EventTriggerType enum directly under UnityEngine.EventSystems, because it is
	/// not nested in EventTrigger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_EventTriggerType(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_EventTriggerTypeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.EventTriggerType));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the MoveDirection enum under UnityEngine.EventSystems with its matching wrap
	/// class.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_MoveDirection(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_MoveDirectionWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.MoveDirection));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the RaycastResult struct under UnityEngine.EventSystems; the reference is taken
	/// for that exact type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_RaycastResult(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_RaycastResultWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.RaycastResult));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.EventSystems.PointerInputModule under the UnityEngine.EventSystems
	/// path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_PointerInputModule(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_PointerInputModuleWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.PointerInputModule));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.EventSystems.StandaloneInputModule, the last class opened under
	/// UnityEngine.EventSystems before the nested types.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_StandaloneInputModule(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems");
			UnityEngine_EventSystems_StandaloneInputModuleWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.StandaloneInputModule));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Module path UnityEngine.EventSystems.PointerEventData is the outer class, so FramePressState
	/// sits under the PointerEventData table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_PointerEventData_FramePressState(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems.PointerEventData");
			UnityEngine_EventSystems_PointerEventData_FramePressStateWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.PointerEventData.FramePressState));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers PointerEventData.InputButton under the same outer-class path as FramePressState.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_PointerEventData_InputButton(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems.PointerEventData");
			UnityEngine_EventSystems_PointerEventData_InputButtonWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.PointerEventData.InputButton));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers EventTrigger.Entry with UnityEngine.EventSystems.EventTrigger as its module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_EventTrigger_Entry(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems.EventTrigger");
			UnityEngine_EventSystems_EventTrigger_EntryWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.EventTrigger.Entry));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers the nested event type EventTrigger.TriggerEvent under
	/// UnityEngine.EventSystems.EventTrigger, beside Entry.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_EventSystems_EventTrigger_TriggerEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.EventSystems.EventTrigger");
			UnityEngine_EventSystems_EventTrigger_TriggerEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.EventSystems.EventTrigger.TriggerEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers Grayscale under the UnityStandardAssets.ImageEffects path, a namespace outside
	/// UnityEngine, with the same steps.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityStandardAssets_ImageEffects_Grayscale(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityStandardAssets.ImageEffects");
			UnityStandardAssets_ImageEffects_GrayscaleWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityStandardAssets.ImageEffects.Grayscale));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.AssetBundle under UnityEngine. AssetBundleCreateRequest has its own
	/// opener next.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AssetBundle(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AssetBundleWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AssetBundle));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.AssetBundleCreateRequest under the UnityEngine path through its wrap
	/// class.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AssetBundleCreateRequest(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AssetBundleCreateRequestWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AssetBundleCreateRequest));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.WWW under UnityEngine with UnityEngine_WWWWrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_WWW(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_WWWWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.WWW));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_WWWForm(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_WWWFormWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.WWWForm));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.Networking.DownloadHandler under the UnityEngine.Networking path. The
	/// specific handler types below each have their own opener.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Networking_DownloadHandler(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.Networking");
			UnityEngine_Networking_DownloadHandlerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Networking.DownloadHandler));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers DownloadHandlerAssetBundle under UnityEngine.Networking with
	/// UnityEngine_Networking_DownloadHandlerAssetBundleWrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Networking_DownloadHandlerAssetBundle(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.Networking");
			UnityEngine_Networking_DownloadHandlerAssetBundleWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Networking.DownloadHandlerAssetBundle));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers DownloadHandlerBuffer under UnityEngine.Networking.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Networking_DownloadHandlerBuffer(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.Networking");
			UnityEngine_Networking_DownloadHandlerBufferWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Networking.DownloadHandlerBuffer));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers DownloadHandlerFile under UnityEngine.Networking and returns the single value
	/// EndPreModule leaves.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Networking_DownloadHandlerFile(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.Networking");
			UnityEngine_Networking_DownloadHandlerFileWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Networking.DownloadHandlerFile));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers DownloadHandlerTexture under UnityEngine.Networking through its own wrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Networking_DownloadHandlerTexture(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.Networking");
			UnityEngine_Networking_DownloadHandlerTextureWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Networking.DownloadHandlerTexture));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers DownloadHandlerAudioClip under the UnityEngine.Networking module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Networking_DownloadHandlerAudioClip(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.Networking");
			UnityEngine_Networking_DownloadHandlerAudioClipWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Networking.DownloadHandlerAudioClip));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.Networking.UploadHandler. UploadHandlerRaw is opened next by its own
	/// method.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Networking_UploadHandler(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.Networking");
			UnityEngine_Networking_UploadHandlerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Networking.UploadHandler));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UploadHandlerRaw under UnityEngine.Networking with its matching wrap class.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Networking_UploadHandlerRaw(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.Networking");
			UnityEngine_Networking_UploadHandlerRawWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Networking.UploadHandlerRaw));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityEngine.Networking.UnityWebRequest under UnityEngine.Networking.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Networking_UnityWebRequest(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.Networking");
			UnityEngine_Networking_UnityWebRequestWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Networking.UnityWebRequest));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityWebRequestAsyncOperation under UnityEngine.Networking; an exception in its
	/// Register is reported through the catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Networking_UnityWebRequestAsyncOperation(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.Networking");
			UnityEngine_Networking_UnityWebRequestAsyncOperationWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Networking.UnityWebRequestAsyncOperation));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UnityWebRequestTexture under UnityEngine.Networking, the last Networking type
	/// opened here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Networking_UnityWebRequestTexture(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UnityEngine.Networking");
			UnityEngine_Networking_UnityWebRequestTextureWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Networking.UnityWebRequestTexture));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers HedgehogTeam.EasyTouch.BaseFinger. The Gesture wrap's BeginClass names BaseFinger
	/// as Gesture's base type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_HedgehogTeam_EasyTouch_BaseFinger(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("HedgehogTeam.EasyTouch");
			HedgehogTeam_EasyTouch_BaseFingerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(HedgehogTeam.EasyTouch.BaseFinger));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers HedgehogTeam.EasyTouch.ECamera under the HedgehogTeam.EasyTouch path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_HedgehogTeam_EasyTouch_ECamera(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("HedgehogTeam.EasyTouch");
			HedgehogTeam_EasyTouch_ECameraWrap.Register(state);
			int reference = state.GetMetaReference(typeof(HedgehogTeam.EasyTouch.ECamera));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers HedgehogTeam.EasyTouch.Finger under HedgehogTeam.EasyTouch through its wrap class.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_HedgehogTeam_EasyTouch_Finger(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("HedgehogTeam.EasyTouch");
			HedgehogTeam_EasyTouch_FingerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(HedgehogTeam.EasyTouch.Finger));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls HedgehogTeam_EasyTouch_GestureWrap.Register, which opens the Gesture class with New,
	/// swipeVector and deltaPinch. The reference is taken for HedgehogTeam.EasyTouch.Gesture.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_HedgehogTeam_EasyTouch_Gesture(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("HedgehogTeam.EasyTouch");
			HedgehogTeam_EasyTouch_GestureWrap.Register(state);
			int reference = state.GetMetaReference(typeof(HedgehogTeam.EasyTouch.Gesture));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers HedgehogTeam.EasyTouch.TwoFingerGesture under the HedgehogTeam.EasyTouch path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_HedgehogTeam_EasyTouch_TwoFingerGesture(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("HedgehogTeam.EasyTouch");
			HedgehogTeam_EasyTouch_TwoFingerGestureWrap.Register(state);
			int reference = state.GetMetaReference(typeof(HedgehogTeam.EasyTouch.TwoFingerGesture));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Module path HedgehogTeam.EasyTouch.EasyTouch is the EasyTouch class itself, so the nested
	/// SwipeDirection enum sits under that class table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_SwipeDirection(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("HedgehogTeam.EasyTouch.EasyTouch");
			HedgehogTeam_EasyTouch_EasyTouch_SwipeDirectionWrap.Register(state);
			int reference = state.GetMetaReference(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers EasyTouch.EvtType. The EasyTouch wrap's RaiseEvent checks its first argument
	/// against this type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_EvtType(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("HedgehogTeam.EasyTouch.EasyTouch");
			HedgehogTeam_EasyTouch_EasyTouch_EvtTypeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers EasyTouch.GestureType under the HedgehogTeam.EasyTouch.EasyTouch class path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_GestureType(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("HedgehogTeam.EasyTouch.EasyTouch");
			HedgehogTeam_EasyTouch_EasyTouch_GestureTypeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers EasyTouch.GesturePriority beneath the EasyTouch class path, alongside the other
	/// nested enums.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_GesturePriority(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("HedgehogTeam.EasyTouch.EasyTouch");
			HedgehogTeam_EasyTouch_EasyTouch_GesturePriorityWrap.Register(state);
			int reference = state.GetMetaReference(typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers EasyTouch.DoubleTapDetection under HedgehogTeam.EasyTouch.EasyTouch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_DoubleTapDetection(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("HedgehogTeam.EasyTouch.EasyTouch");
			HedgehogTeam_EasyTouch_EasyTouch_DoubleTapDetectionWrap.Register(state);
			int reference = state.GetMetaReference(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers EasyTouch.TwoFingerPickMethod, the last EasyTouch nested type opened here, under
	/// the same class path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_HedgehogTeam_EasyTouch_EasyTouch_TwoFingerPickMethod(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("HedgehogTeam.EasyTouch.EasyTouch");
			HedgehogTeam_EasyTouch_EasyTouch_TwoFingerPickMethodWrap.Register(state);
			int reference = state.GetMetaReference(typeof(HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers CinemaDirector.CutsceneTrigger under the CinemaDirector module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_CinemaDirector_CutsceneTrigger(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("CinemaDirector");
			CinemaDirector_CutsceneTriggerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(CinemaDirector.CutsceneTrigger));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CameraFrameNone under the calrivio path. Unlike the ZipEntry and ZipFile
	/// openers, these calrivio types use a named module.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CameraFrameNone(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CameraFrameNoneWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CameraFrameNone));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CameraFrameFreedom under calrivio through
	/// calrivio_CameraFrameFreedomWrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CameraFrameFreedom(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CameraFrameFreedomWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CameraFrameFreedom));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CameraFramePassiveLookAt under the calrivio module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CameraFramePassiveLookAt(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CameraFramePassiveLookAtWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CameraFramePassiveLookAt));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CameraFramePositiveLookAt; the type given to GetMetaReference must match
	/// the one its wrap registers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CameraFramePositiveLookAt(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CameraFramePositiveLookAtWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CameraFramePositiveLookAt));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CameraFramePassiveLookAtEntity under calrivio with its matching wrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CameraFramePassiveLookAtEntity(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CameraFramePassiveLookAtEntityWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CameraFramePassiveLookAtEntity));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CameraFrameFollowTransform under the calrivio path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CameraFrameFollowTransform(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CameraFrameFollowTransformWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CameraFrameFollowTransform));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CameraFrameScriptControl under calrivio and returns one result to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CameraFrameScriptControl(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CameraFrameScriptControlWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CameraFrameScriptControl));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CameraFramePassiveLookAtEntityOperate under the calrivio module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CameraFramePassiveLookAtEntityOperate(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CameraFramePassiveLookAtEntityOperateWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CameraFramePassiveLookAtEntityOperate));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CameraFrameAreaLookAtEntity through
	/// calrivio_CameraFrameAreaLookAtEntityWrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CameraFrameAreaLookAtEntity(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CameraFrameAreaLookAtEntityWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CameraFrameAreaLookAtEntity));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CameraFramePassiveLookAtEntityTween under calrivio.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CameraFramePassiveLookAtEntityTween(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CameraFramePassiveLookAtEntityTweenWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CameraFramePassiveLookAtEntityTween));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CamFrameBindEntityStoryOp under the calrivio path with its wrap class.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CamFrameBindEntityStoryOp(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CamFrameBindEntityStoryOpWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CamFrameBindEntityStoryOp));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.UIJoyStick. Its nested JoyStickEvent is opened next under
	/// calrivio.UIJoyStick.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_UIJoyStick(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_UIJoyStickWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.UIJoyStick));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the class path calrivio.UIJoyStick as the module, so JoyStickEvent sits under the
	/// UIJoyStick table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_UIJoyStick_JoyStickEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio.UIJoyStick");
			calrivio_UIJoyStick_JoyStickEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.UIJoyStick.JoyStickEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.WorldJoyStickAssociation under the calrivio module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_WorldJoyStickAssociation(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_WorldJoyStickAssociationWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.WorldJoyStickAssociation));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.AssetRefComponent under calrivio through its wrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_AssetRefComponent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_AssetRefComponentWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.AssetRefComponent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.TextSpacing under the calrivio path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_TextSpacing(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_TextSpacingWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.TextSpacing));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.RichText. Its nested RichTextClickEvent is opened next with the class as
	/// its module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_RichText(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_RichTextWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.RichText));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers RichText.RichTextClickEvent under calrivio.RichText, the enclosing class's full
	/// name.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_RichText_RichTextClickEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio.RichText");
			calrivio_RichText_RichTextClickEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.RichText.RichTextClickEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.PlayMusicStruct under calrivio; the following openers cover the Pause,
	/// Resume, Stop and SetVolume counterparts.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_PlayMusicStruct(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_PlayMusicStructWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.PlayMusicStruct));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.PauseMusicStruct under the calrivio module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_PauseMusicStruct(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_PauseMusicStructWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.PauseMusicStruct));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.ResumeMusicStruct under calrivio with its matching wrap class.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_ResumeMusicStruct(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_ResumeMusicStructWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.ResumeMusicStruct));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.StopMusicStruct under calrivio.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_StopMusicStruct(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_StopMusicStructWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.StopMusicStruct));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.SetMusicVolumeStruct, the last of the music types opened here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_SetMusicVolumeStruct(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_SetMusicVolumeStructWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.SetMusicVolumeStruct));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.UserDataComponent under the calrivio path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_UserDataComponent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_UserDataComponentWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.UserDataComponent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.ByteBuffer under calrivio through calrivio_ByteBufferWrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_ByteBuffer(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_ByteBufferWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.ByteBuffer));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CLuaConnection under the calrivio module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CLuaConnection(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CLuaConnectionWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CLuaConnection));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CommandMoveBase_CSharp. The underscore is part of the type name, so the
	/// wrap name keeps it as is.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CommandMoveBase_CSharp(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CommandMoveBase_CSharpWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CommandMoveBase_CSharp));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.EntitySkillEffectContext under calrivio.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_EntitySkillEffectContext(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_EntitySkillEffectContextWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.EntitySkillEffectContext));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.SkillTargetCollector under calrivio with its matching wrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_SkillTargetCollector(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_SkillTargetCollectorWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.SkillTargetCollector));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.UIWorldPositionToScreen under the calrivio path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_UIWorldPositionToScreen(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_UIWorldPositionToScreenWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.UIWorldPositionToScreen));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.UGUIEasyTouchTrigger under calrivio, separately from the
	/// HedgehogTeam.EasyTouch types.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_UGUIEasyTouchTrigger(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_UGUIEasyTouchTriggerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.UGUIEasyTouchTrigger));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.MapControl. Its nested MapClickEvent is opened next under
	/// calrivio.MapControl.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_MapControl(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_MapControlWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.MapControl));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers MapControl.MapClickEvent with calrivio.MapControl as its module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_MapControl_MapClickEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio.MapControl");
			calrivio_MapControl_MapClickEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.MapControl.MapClickEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.UIFitControlSize under the calrivio module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_UIFitControlSize(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_UIFitControlSizeWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.UIFitControlSize));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.AudioTagComponent under calrivio through its wrap class.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_AudioTagComponent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_AudioTagComponentWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.AudioTagComponent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.UIPlaySound under calrivio.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_UIPlaySound(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_UIPlaySoundWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.UIPlaySound));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.CameraLightUpdater under the calrivio path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_CameraLightUpdater(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_CameraLightUpdaterWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.CameraLightUpdater));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers UiEffect.GradientColor under its own UiEffect module path rather than calrivio.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_UiEffect_GradientColor(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("UiEffect");
			UiEffect_GradientColorWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UiEffect.GradientColor));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.ButtonClickAnimation under calrivio.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_ButtonClickAnimation(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_ButtonClickAnimationWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.ButtonClickAnimation));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.UISpriteContainer under calrivio with its matching wrap.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_UISpriteContainer(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_UISpriteContainerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.UISpriteContainer));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.TreeViewControl. TreeViewItem gets its own opener next, under the same
	/// path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_TreeViewControl(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_TreeViewControlWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.TreeViewControl));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.TreeViewItem under the calrivio module path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_TreeViewItem(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_TreeViewItemWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.TreeViewItem));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers MirrorReflection with a null module name, like the two zip openers, so no
	/// namespace path is named for it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_MirrorReflection(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule(null);
			MirrorReflectionWrap.Register(state);
			int reference = state.GetMetaReference(typeof(MirrorReflection));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers calrivio.SkillSyncStage under calrivio.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_SkillSyncStage(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio");
			calrivio_SkillSyncStageWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.SkillSyncStage));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registers KeyInputControl.KeyCodeEvent under calrivio.KeyInputControl. Only this nested type
	/// is opened here, not KeyInputControl itself.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOpen_calrivio_KeyInputControl_KeyCodeEvent(IntPtr L)
	{
		try
		{
			LuaState state = LuaState.Get(L);
			state.BeginPreModule("calrivio.KeyInputControl");
			calrivio_KeyInputControl_KeyCodeEventWrap.Register(state);
			int reference = state.GetMetaReference(typeof(calrivio.KeyInputControl.KeyCodeEvent));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an InputField.OnValidateInput delegate from a Lua function. Called with one argument,
	/// the delegate calls the function alone. Called with a function and a table, that table is
	/// bound as self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_UI_InputField_OnValidateInput(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, which selects the branch below.
			int count = LuaDLL.lua_gettop(L);
			// CheckLuaFunction raises a Lua error when slot 1 is not a function, including when no
			// arguments were given at all.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// Exactly one argument means no self table; the delegate is created from the function
			// alone.
			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				// With two or more arguments, slot 2 must be a table or CheckLuaTable errors. Any
				// arguments after the second are ignored.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			// Both branches push exactly one delegate, so the factory always reports one result.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function, with an optional self table in slot 2, as a VideoPlayer.EventHandler
	/// and pushes the delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same function-plus-optional-self pattern for VideoPlayer.ErrorEventHandler. A non-function
	/// first argument fails before any delegate is made.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a VideoPlayer.FrameReadyEventHandler from the Lua function in slot 1, binding slot 2
	/// as self when more than one argument is passed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a VideoPlayer.TimeEventHandler. One argument gives an unbound function; two give a
	/// function with a table as self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a parameterless UnityAction from a Lua function. DelegateTraits is chosen by the
	/// exact delegate type, so each signature needs its own factory.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction taking a bool. The generic argument System.Boolean fixes the
	/// delegate's parameter type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_bool(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction taking an int (System.Int32), with the optional self table read from
	/// slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_int(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.Int32>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.Int32>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction taking a float (System.Single). A second argument that is not a table
	/// raises an error instead of being ignored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_float(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.Single>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.Single>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction taking a string from the Lua function in slot 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_string(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.String>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.String>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction over Vector2, binding a self table when Lua passes more than one
	/// argument.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_Vector2(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction over GameObject from the Lua function and optional self table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_GameObject(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.GameObject>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.GameObject>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction whose single parameter is a LuaTable, so the callee receives a table
	/// wrapper.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_LuaInterface_LuaTable(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<LuaInterface.LuaTable>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<LuaInterface.LuaTable>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a two-parameter UnityAction over LuaTable and bool. The order of the generic
	/// arguments fixes the order of the callback's parameters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<LuaInterface.LuaTable,System.Boolean>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<LuaInterface.LuaTable,System.Boolean>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction over Scene and LoadSceneMode. Both types have openers earlier in this
	/// file.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a single-parameter UnityAction over Scene from a Lua function with optional self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction taking two Scene values, with self bound when slot 2 is supplied.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction over BaseEventData, the EventSystems type opened by
	/// LuaOpen_UnityEngine_EventSystems_BaseEventData.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction over EasyTouch's Gesture, the type whose Lua class
	/// HedgehogTeam_EasyTouch_GestureWrap registers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction taking a string and an int, in that order, from the Lua function in
	/// slot 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_string_int(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.String, System.Int32>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.String, System.Int32>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction taking a string and two ints, with an optional self table in slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_string_int_int(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<System.String, System.Int32, System.Int32>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Creates a UnityAction over Vector3, following the same one-or-two-argument rule as the other
	/// factories.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_Vector3(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector3>>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector3>>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as an Application.LowMemoryCallback; one argument gives an unbound
	/// delegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Application_LowMemoryCallback(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a Lua function as an Application.LogCallback, binding slot 2 as self when it is
	/// present.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityEngine_Application_LogCallback(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UnityEngine.Application.LogCallback>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UnityEngine.Application.LogCallback>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a calrivio.UtilEventHandler delegate from the Lua function and optional self table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int calrivio_UtilEventHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<calrivio.UtilEventHandler>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<calrivio.UtilEventHandler>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a calrivio.UtilVoteHandler delegate. With no arguments CheckLuaFunction fails and the
	/// catch reports the error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int calrivio_UtilVoteHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<calrivio.UtilVoteHandler>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<calrivio.UtilVoteHandler>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a calrivio.GameObjectFetchCallback delegate from slot 1, with slot 2 as self when
	/// given.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int calrivio_GameObjectFetchCallback(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<calrivio.GameObjectFetchCallback>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<calrivio.GameObjectFetchCallback>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a calrivio.AssetLoadCallbck delegate. The type name is used exactly as declared.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int calrivio_AssetLoadCallbck(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<calrivio.AssetLoadCallbck>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<calrivio.AssetLoadCallbck>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a calrivio.LongRunCallback delegate following the one-or-two-argument rule.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int calrivio_LongRunCallback(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<calrivio.LongRunCallback>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<calrivio.LongRunCallback>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds the nested delegate calrivio.gcloud_voice_sdk.OnError from a Lua function with
	/// optional self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int calrivio_gcloud_voice_sdk_OnError(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<calrivio.gcloud_voice_sdk.OnError>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<calrivio.gcloud_voice_sdk.OnError>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a UniWebView.ShouldCloseDelegate from the Lua function in slot 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_ShouldCloseDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UniWebView.ShouldCloseDelegate>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UniWebView.ShouldCloseDelegate>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a UniWebView.KeyCodeReceivedDelegate, requiring a table in slot 2 when a second
	/// argument is passed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_KeyCodeReceivedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UniWebView.KeyCodeReceivedDelegate>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UniWebView.KeyCodeReceivedDelegate>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a UniWebView.OrientationChangedDelegate from the Lua function and optional self
	/// table.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_OrientationChangedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UniWebView.OrientationChangedDelegate>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UniWebView.OrientationChangedDelegate>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a UniWebView.OnWebContentProcessTerminatedDelegate; a non-function first argument
	/// raises a Lua error through the catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_OnWebContentProcessTerminatedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a calrivio.DownloadCallback delegate. As in every factory here, one delegate is
	/// pushed and one result is reported.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int calrivio_DownloadCallback(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg1 = DelegateTraits<calrivio.DownloadCallback>.Create(func);
				ToLua.Push(L, arg1);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateTraits<calrivio.DownloadCallback>.Create(func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

}
