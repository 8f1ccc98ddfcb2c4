/*
 * Exposes UnityEngine.Mesh to Lua. Register declares the class under UnityEngine.Object with a
 * zero-argument constructor New, mesh methods, equality and tostring metamethods, and properties,
 * two of which have no setter. Method callbacks other than New and __eq take the mesh from slot 1
 * with CheckObject<Mesh>. Property callbacks use ToObject plus a cast instead. Where a method has
 * several forms, the form is chosen by the stack size from lua_gettop, which counts the mesh
 * itself. When two forms share a size, TypeChecker.CheckTypes on the later slots decides. Every
 * callback passes any C# exception to toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_MeshWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The Lua-side names are the string arguments below. Renaming one here changes what Lua
		// scripts must call, while the C# callback names stay private to this class.
		L.BeginClass(typeof(UnityEngine.Mesh), typeof(UnityEngine.Object), "Mesh");
		L.RegFunction("Clear", Clear);
		L.RegFunction("RecalculateBounds", RecalculateBounds);
		L.RegFunction("MarkDynamic", MarkDynamic);
		L.RegFunction("UploadMeshData", UploadMeshData);
		L.RegFunction("SetVertices", SetVertices);
		L.RegFunction("GetVertices", GetVertices);
		L.RegFunction("SetNormals", SetNormals);
		L.RegFunction("GetNormals", GetNormals);
		L.RegFunction("SetTangents", SetTangents);
		L.RegFunction("GetTangents", GetTangents);
		L.RegFunction("SetColors", SetColors);
		L.RegFunction("GetColors", GetColors);
		L.RegFunction("SetUVs", SetUVs);
		L.RegFunction("GetUVs", GetUVs);
		L.RegFunction("SetTriangles", SetTriangles);
		L.RegFunction("GetTriangles", GetTriangles);
		L.RegFunction("GetIndexCount", GetIndexCount);
		L.RegFunction("GetBlendShapeIndex", GetBlendShapeIndex);
		L.RegFunction("GetBlendShapeName", GetBlendShapeName);
		L.RegFunction("ClearBlendShapes", ClearBlendShapes);
		// New maps to the constructor callback. __eq replaces Lua's default identity comparison
		// when two Mesh values are compared.
		L.RegFunction("New", _CreateUnityEngine_Mesh);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter leaves vertexCount and blendShapeCount without a Lua setter.
		// An assignment from Lua is not routed to any callback here.
		L.RegVar("vertexCount", get_vertexCount, null);
		L.RegVar("subMeshCount", get_subMeshCount, set_subMeshCount);
		L.RegVar("blendShapeCount", get_blendShapeCount, null);
		L.RegVar("bounds", get_bounds, set_bounds);
		L.RegVar("vertices", get_vertices, set_vertices);
		L.RegVar("normals", get_normals, set_normals);
		L.RegVar("colors", get_colors, set_colors);
		L.RegVar("uv", get_uv, set_uv);
		L.RegVar("uv2", get_uv2, set_uv2);
		L.RegVar("triangles", get_triangles, set_triangles);
		L.EndClass();
	}

	/// <summary>
	/// Only the parameterless constructor is offered. Mesh.New() sees an empty stack and pushes a
	/// new Mesh. Any argument, including the self value from Mesh:New(), makes count at least 1 and
	/// raises the ctor error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Mesh(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Mesh obj = new UnityEngine.Mesh();
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Mesh.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The two forms are told apart purely by stack size. mesh:Clear() gives count 1 and calls
	/// Clear(). mesh:Clear(false) gives count 2 and forwards the boolean read from slot 2 by
	/// luaL_checkboolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				obj.Clear();
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Clear(arg0);
				return 0;
			}
			else
			{
				// Any other count, such as 0 or 3, raises a Lua error naming the method and makes
				// no call.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.Clear");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RecalculateBounds(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount insists on exactly one value, the mesh. A call with an extra argument
			// fails before the mesh is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			obj.RecalculateBounds();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MarkDynamic(System.IntPtr L)
	{
		try
		{
			// Methods with no C# return value leave nothing on the stack for Lua, hence the 0.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			obj.MarkDynamic();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UploadMeshData(System.IntPtr L)
	{
		try
		{
			// Exactly two values are expected: the mesh and the boolean forwarded to
			// UploadMeshData.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.UploadMeshData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetVertices(System.IntPtr L)
	{
		try
		{
			// Slot 2 must be a List<Vector3> as CheckObject judges it. That list object is handed
			// to SetVertices.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector3> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
			obj.SetVertices(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Despite the getter name, nothing is pushed. The caller passes its own List&lt;Vector3&gt; in
	/// slot 2, GetVertices writes the vertices into it, and Lua reads that list afterwards, so the
	/// callback returns 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetVertices(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector3> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
			obj.GetVertices(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetNormals(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			System.Collections.Generic.List<UnityEngine.Vector3> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
			obj.SetNormals(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetNormals(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			// As with GetVertices, the normals land in the List<Vector3> the caller supplies.
			System.Collections.Generic.List<UnityEngine.Vector3> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
			obj.GetNormals(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTangents(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			// Tangents travel as Vector4, so slot 2 must be a List<Vector4>, not the List<Vector3>
			// used for vertices and normals.
			System.Collections.Generic.List<UnityEngine.Vector4> arg0 = (System.Collections.Generic.List<UnityEngine.Vector4>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector4>));
			obj.SetTangents(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTangents(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			// This fills the caller's List<Vector4> and returns nothing to Lua.
			System.Collections.Generic.List<UnityEngine.Vector4> arg0 = (System.Collections.Generic.List<UnityEngine.Vector4>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector4>));
			obj.GetTangents(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetColors(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			// Colors use a List<Color>. A list of any other element type fails the type check in
			// CheckObject.
			System.Collections.Generic.List<UnityEngine.Color> arg0 = (System.Collections.Generic.List<UnityEngine.Color>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Color>));
			obj.SetColors(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetColors(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			// This fills the caller's List<Color>, so slot 2 must be exactly that list type.
			System.Collections.Generic.List<UnityEngine.Color> arg0 = (System.Collections.Generic.List<UnityEngine.Color>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Color>));
			obj.GetColors(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three forms share stack size 3 (mesh, channel, list), so CheckTypes from slot 2 onward picks
	/// the branch. The checks run in the order Vector2, Vector3, Vector4, and the first match wins.
	/// For example, mesh:SetUVs(1, listOfVector3) fails the Vector2 check, passes the Vector3 one
	/// and calls SetUVs(1, List&lt;Vector3&gt;).
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUVs(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, System.Collections.Generic.List<UnityEngine.Vector2>>(L, 2))
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				// luaL_checknumber yields a double and the cast truncates toward zero, so a
				// channel of 1.9 becomes channel 1.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Collections.Generic.List<UnityEngine.Vector2> arg1 = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
				obj.SetUVs(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, System.Collections.Generic.List<UnityEngine.Vector3>>(L, 2))
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				// The channel is truncated the same way in every branch, so only the list type in
				// slot 3 differs between them.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Collections.Generic.List<UnityEngine.Vector3> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
				obj.SetUVs(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, System.Collections.Generic.List<UnityEngine.Vector4>>(L, 2))
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Collections.Generic.List<UnityEngine.Vector4> arg1 = (System.Collections.Generic.List<UnityEngine.Vector4>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Vector4>));
				obj.SetUVs(arg0, arg1);
				return 0;
			}
			else
			{
				// This is reached for any count other than 3, or when slot 3 is not a list of one
				// of the three vector types.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.SetUVs");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The form is chosen the same way as in SetUVs, but Unity writes the channel into the list Lua
	/// supplies, so nothing is pushed. The width of the list the caller passes decides which form
	/// runs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetUVs(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, System.Collections.Generic.List<UnityEngine.Vector2>>(L, 2))
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Collections.Generic.List<UnityEngine.Vector2> arg1 = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
				obj.GetUVs(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, System.Collections.Generic.List<UnityEngine.Vector3>>(L, 2))
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Collections.Generic.List<UnityEngine.Vector3> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
				obj.GetUVs(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, System.Collections.Generic.List<UnityEngine.Vector4>>(L, 2))
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Collections.Generic.List<UnityEngine.Vector4> arg1 = (System.Collections.Generic.List<UnityEngine.Vector4>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Vector4>));
				obj.GetUVs(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.GetUVs");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both forms take triangles in slot 2 and a submesh index in slot 3. A List&lt;int&gt; is
	/// tested first. A value that fails that check but passes the int[] check goes to the array
	/// form.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTriangles(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<int>, int>(L, 2))
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetTriangles(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int[], int>(L, 2))
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				// CheckNumberArray builds the int[] for the array form from slot 2.
				int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetTriangles(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.SetTriangles");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The two forms are chosen by count alone. With two values, slot 2 is the submesh and the
	/// int[] result is pushed, returning 1. With three, slot 2 is a List&lt;int&gt; to fill and
	/// slot 3 the submesh, returning 0. For example, mesh:GetTriangles(0) has count 2 and yields
	/// submesh 0's indices.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTriangles(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int[] o = obj.GetTriangles(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
				// This branch has no CheckTypes guard, so a slot 2 that is not a List<int> is
				// rejected only by CheckObject here.
				System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.GetTriangles(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.GetTriangles");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unity returns a uint, which reaches lua_pushnumber through the implicit conversion to
	/// double. A double holds every uint value exactly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetIndexCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint o = obj.GetIndexCount(arg0);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The name in slot 2 is read with CheckString. The resulting index is pushed unchanged as a
	/// Lua integer, whatever value Unity returns for an unknown name.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBlendShapeIndex(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int o = obj.GetBlendShapeIndex(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The index is truncated from a Lua number, so 2.9 asks for blend shape 2. The name comes back
	/// as a Lua string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBlendShapeName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string o = obj.GetBlendShapeName(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearBlendShapes(System.IntPtr L)
	{
		try
		{
			// Only the mesh is accepted. One extra argument makes CheckArgsCount fail, and no
			// blend shapes are cleared.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject<UnityEngine.Mesh>(L, 1);
			obj.ClearBlendShapes();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both slots are cast to UnityEngine.Object, so Unity's overloaded == compares the two meshes.
	/// ToObject is used instead of a checked fetch, so a non-Object value surfaces as an
	/// InvalidCastException in the catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Property callbacks keep the fetched target in o so the catch can pass it with the nil-index
	/// message. A nil or non-Mesh target makes the cast or the property read throw.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_vertexCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			int ret = obj.vertexCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vertexCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_subMeshCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			int ret = obj.subMeshCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index subMeshCount on a nil value");
		}
	}

	/// <summary>
	/// The new count comes from a truncated Lua number, so 2.5 sets 2 submeshes. Any exception
	/// Unity raises for the value is caught and reported with the nil-index message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_subMeshCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.subMeshCount = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index subMeshCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_blendShapeCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			int ret = obj.blendShapeCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blendShapeCount on a nil value");
		}
	}

	/// <summary>
	/// Bounds is a struct, so the value read here is a copy of the property's result at this call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bounds(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			UnityEngine.Bounds ret = obj.bounds;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bounds on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_bounds(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			// Any exception from converting slot 2 happens before the assignment, so the mesh
			// keeps its old bounds.
			UnityEngine.Bounds arg0 = LuaInterface.ToLua.ToBounds(L, 2);
			obj.bounds = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bounds on a nil value");
		}
	}

	/// <summary>
	/// The whole Vector3 array from the vertices property is pushed. Vertex data goes back to the
	/// mesh through set_vertices below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_vertices(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			UnityEngine.Vector3[] ret = obj.vertices;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vertices on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_vertices(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			// CheckStructArray turns slot 2 into a Vector3 array before the assignment, so a
			// failed conversion leaves the mesh's vertices unchanged.
			UnityEngine.Vector3[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
			obj.vertices = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vertices on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_normals(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			UnityEngine.Vector3[] ret = obj.normals;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index normals on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_normals(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			UnityEngine.Vector3[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
			obj.normals = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index normals on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_colors(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			UnityEngine.Color[] ret = obj.colors;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index colors on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_colors(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			// Colors go through CheckStructArray<Color>, so slot 2 must convert to Color values
			// rather than vectors.
			UnityEngine.Color[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Color>(L, 2);
			obj.colors = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index colors on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uv(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			// uv and uv2 are both Vector2 arrays. These properties cover only those two channels,
			// while SetUVs and GetUVs reach a channel by number.
			UnityEngine.Vector2[] ret = obj.uv;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uv(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			UnityEngine.Vector2[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 2);
			obj.uv = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uv2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			UnityEngine.Vector2[] ret = obj.uv2;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uv2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			UnityEngine.Vector2[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 2);
			obj.uv2 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_triangles(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			// Unlike GetTriangles, this property takes no submesh index.
			int[] ret = obj.triangles;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index triangles on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_triangles(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
			// Triangle indices go through CheckNumberArray<int>, the same conversion used by the
			// array form of SetTriangles, but this setter takes no submesh number.
			int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
			obj.triangles = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index triangles on a nil value");
		}
	}
}
