/*
 * Binds UnityWebRequest into Lua. It covers constructors, instance methods for headers, sending,
 * aborting and disposal, static factories for HTTP verbs, URL escaping, read-only verb constants
 * and the request's properties. Register lists every callback between BeginClass and EndClass, and
 * a RegVar with a null setter is read-only from Lua. Each callback reads its arguments from stack
 * slots starting at 1, pushes its results and returns how many it pushed. Overloaded members
 * dispatch on lua_gettop and TypeChecker.CheckTypes in a fixed order, and C# exceptions become Lua
 * errors through toluaL_exception.
 */
using LuaInterface;

public class UnityEngine_Networking_UnityWebRequestWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The base type is null, as for DownloadHandler, so the request has no Lua parent class
		// here.
		L.BeginClass(typeof(UnityEngine.Networking.UnityWebRequest), null, "UnityWebRequest");
		L.RegFunction("SetRequestHeader", SetRequestHeader);
		L.RegFunction("GetRequestHeader", GetRequestHeader);
		L.RegFunction("GetResponseHeader", GetResponseHeader);
		L.RegFunction("GetResponseHeaders", GetResponseHeaders);
		// Both SendWebRequest and Send are exposed. Their wrappers differ only in which C# method
		// they call, and each returns the UnityWebRequestAsyncOperation.
		L.RegFunction("SendWebRequest", SendWebRequest);
		L.RegFunction("Send", Send);
		L.RegFunction("Abort", Abort);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Get", Get);
		L.RegFunction("Head", Head);
		L.RegFunction("Delete", Delete);
		L.RegFunction("Put", Put);
		L.RegFunction("Post", Post);
		L.RegFunction("EscapeURL", EscapeURL);
		L.RegFunction("UnEscapeURL", UnEscapeURL);
		L.RegFunction("New", _CreateUnityEngine_Networking_UnityWebRequest);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The six verb constants are static and get no setter, so Lua can read them but cannot
		// assign them.
		L.RegVar("kHttpVerbGET", get_kHttpVerbGET, null);
		L.RegVar("kHttpVerbHEAD", get_kHttpVerbHEAD, null);
		L.RegVar("kHttpVerbPOST", get_kHttpVerbPOST, null);
		L.RegVar("kHttpVerbPUT", get_kHttpVerbPUT, null);
		L.RegVar("kHttpVerbCREATE", get_kHttpVerbCREATE, null);
		L.RegVar("kHttpVerbDELETE", get_kHttpVerbDELETE, null);
		// From here on, entries with both a getter and a setter are writable from Lua. The status
		// fields from isModifiable onward are getter-only.
		L.RegVar("url", get_url, set_url);
		L.RegVar("uri", get_uri, set_uri);
		L.RegVar("method", get_method, set_method);
		L.RegVar("timeout", get_timeout, set_timeout);
		L.RegVar("redirectLimit", get_redirectLimit, set_redirectLimit);
		L.RegVar("chunkedTransfer", get_chunkedTransfer, set_chunkedTransfer);
		L.RegVar("useHttpContinue", get_useHttpContinue, set_useHttpContinue);
		L.RegVar("downloadHandler", get_downloadHandler, set_downloadHandler);
		L.RegVar("uploadHandler", get_uploadHandler, set_uploadHandler);
		L.RegVar("disposeDownloadHandlerOnDispose", get_disposeDownloadHandlerOnDispose, set_disposeDownloadHandlerOnDispose);
		L.RegVar("disposeUploadHandlerOnDispose", get_disposeUploadHandlerOnDispose, set_disposeUploadHandlerOnDispose);
		L.RegVar("isModifiable", get_isModifiable, null);
		L.RegVar("isDone", get_isDone, null);
		L.RegVar("isNetworkError", get_isNetworkError, null);
		L.RegVar("isHttpError", get_isHttpError, null);
		L.RegVar("error", get_error, null);
		L.RegVar("responseCode", get_responseCode, null);
		L.RegVar("downloadedBytes", get_downloadedBytes, null);
		L.RegVar("uploadedBytes", get_uploadedBytes, null);
		L.RegVar("uploadProgress", get_uploadProgress, null);
		L.RegVar("downloadProgress", get_downloadProgress, null);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets ahead-of-time runtimes such as IL2CPP expose this
	/// static method as the native LuaCSFunction pointer that Lua calls. Every callback below
	/// carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Networking_UnityWebRequest(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed from Lua, and the branches below
			// test it with CheckTypes from top to bottom until one matches. For example, a Lua
			// string plus "GET" gives a count of 2. The string-pair test in the fourth branch
			// accepts it and calls the (string, string) constructor.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Networking.UnityWebRequest obj = new UnityEngine.Networking.UnityWebRequest();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<string>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Networking.UnityWebRequest obj = new UnityEngine.Networking.UnityWebRequest(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<System.Uri>(L, 1))
			{
				System.Uri arg0 = (System.Uri)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Uri));
				UnityEngine.Networking.UnityWebRequest obj = new UnityEngine.Networking.UnityWebRequest(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, string>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Networking.UnityWebRequest obj = new UnityEngine.Networking.UnityWebRequest(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Uri, string>(L, 1))
			{
				System.Uri arg0 = (System.Uri)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Uri));
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Networking.UnityWebRequest obj = new UnityEngine.Networking.UnityWebRequest(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 4)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Networking.DownloadHandler arg2 = (UnityEngine.Networking.DownloadHandler)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Networking.DownloadHandler));
				UnityEngine.Networking.UploadHandler arg3 = (UnityEngine.Networking.UploadHandler)LuaInterface.ToLua.CheckObject(L, 4, typeof(UnityEngine.Networking.UploadHandler));
				UnityEngine.Networking.UnityWebRequest obj = new UnityEngine.Networking.UnityWebRequest(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// This runs when no branch matched, for example with three arguments. luaL_throw
				// raises a Lua error with this message, and its return value is handed back as the
				// result count.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor: UnityEngine.Networking.UnityWebRequest.New");
			}
		}
		catch (System.Exception e)
		{
			// This catch has no receiver to report, so toluaL_exception gets only the exception
			// that the chosen C# constructor threw.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRequestHeader(System.IntPtr L)
	{
		try
		{
			// Exactly three slots are required: the request itself, then the header name and
			// value. A Lua call written req:SetRequestHeader(name, value) supplies req as slot 1
			// through the colon syntax.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// CheckObject<T> verifies the receiver's type. The property getters further down do
			// not: they cast whatever ToObject returns.
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)LuaInterface.ToLua.CheckObject<UnityEngine.Networking.UnityWebRequest>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetRequestHeader(arg0, arg1);
			// Nothing is pushed, so returning 0 tells Lua that the call yields no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetRequestHeader(System.IntPtr L)
	{
		try
		{
			// Two slots are required: the request and the header name. Whatever GetRequestHeader
			// returns for that name, including an absent header, is passed straight to
			// lua_pushstring.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)LuaInterface.ToLua.CheckObject<UnityEngine.Networking.UnityWebRequest>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string o = obj.GetRequestHeader(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetResponseHeader(System.IntPtr L)
	{
		try
		{
			// This has the same two-slot shape as GetRequestHeader but reads the header from the
			// response instead of the request.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)LuaInterface.ToLua.CheckObject<UnityEngine.Networking.UnityWebRequest>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string o = obj.GetResponseHeader(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetResponseHeaders(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)LuaInterface.ToLua.CheckObject<UnityEngine.Networking.UnityWebRequest>(L, 1);
			// The whole header dictionary is pushed with PushObject, like the other reference
			// results here. Single header values, by contrast, go through lua_pushstring.
			System.Collections.Generic.Dictionary<string, string> o = obj.GetResponseHeaders();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendWebRequest(System.IntPtr L)
	{
		try
		{
			// Only the receiver is accepted. The returned async operation is pushed so Lua can
			// keep it and later read its webRequest property, registered in the async-operation
			// binding, to get back to this request.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)LuaInterface.ToLua.CheckObject<UnityEngine.Networking.UnityWebRequest>(L, 1);
			UnityEngine.Networking.UnityWebRequestAsyncOperation o = obj.SendWebRequest();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Send(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)LuaInterface.ToLua.CheckObject<UnityEngine.Networking.UnityWebRequest>(L, 1);
			// This is the same path as SendWebRequest, so both names give Lua an operation object
			// of the same C# type.
			UnityEngine.Networking.UnityWebRequestAsyncOperation o = obj.Send();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Abort(System.IntPtr L)
	{
		try
		{
			// Abort and Dispose each accept only the receiver and push nothing. After Dispose, the
			// Lua reference still points to the same C# object, so later calls through it reach a
			// disposed request.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)LuaInterface.ToLua.CheckObject<UnityEngine.Networking.UnityWebRequest>(L, 1);
			obj.Abort();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)LuaInterface.ToLua.CheckObject<UnityEngine.Networking.UnityWebRequest>(L, 1);
			// Whether the attached download and upload handlers are disposed as well depends on
			// the two dispose-on-dispose flags, which Lua can set through the properties
			// registered above.
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Get(System.IntPtr L)
	{
		try
		{
			// Get is static, so slot 1 holds the URL itself, not a receiver. A string is tried
			// before a Uri, and any count other than 1 falls through to luaL_throw.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<string>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.Networking.UnityWebRequest o = UnityEngine.Networking.UnityWebRequest.Get(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<System.Uri>(L, 1))
			{
				System.Uri arg0 = (System.Uri)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Uri));
				UnityEngine.Networking.UnityWebRequest o = UnityEngine.Networking.UnityWebRequest.Get(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// This is reached for zero or several arguments, or for one argument that neither
				// type check accepts.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Networking.UnityWebRequest.Get");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Head(System.IntPtr L)
	{
		try
		{
			// Head takes exactly one string URL. Unlike Get it has no Uri overload, so a Uri in
			// slot 1 fails in CheckString.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.Networking.UnityWebRequest o = UnityEngine.Networking.UnityWebRequest.Head(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Delete(System.IntPtr L)
	{
		try
		{
			// Delete mirrors Head: one string URL goes in, and one new request comes out through
			// PushObject.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.Networking.UnityWebRequest o = UnityEngine.Networking.UnityWebRequest.Delete(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Put(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The byte[] overload is tested before the string one, so a second argument that both
			// checks accept is sent as bytes. For example, Put(url, buf) with a byte buffer
			// reaches the C# Put(string, byte[]).
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, byte[]>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				byte[] arg1 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				UnityEngine.Networking.UnityWebRequest o = UnityEngine.Networking.UnityWebRequest.Put(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, string>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Networking.UnityWebRequest o = UnityEngine.Networking.UnityWebRequest.Put(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// A count other than 2, or a second argument that is neither bytes nor a string,
				// ends here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Networking.UnityWebRequest.Put");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Post(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three two-argument overloads are tried in order: a string body, a WWWForm, then a
			// Dictionary of string fields. The first CheckTypes that accepts both slots decides,
			// and other counts are never tried.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, string>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				UnityEngine.Networking.UnityWebRequest o = UnityEngine.Networking.UnityWebRequest.Post(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, UnityEngine.WWWForm>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.WWWForm arg1 = (UnityEngine.WWWForm)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.WWWForm));
				UnityEngine.Networking.UnityWebRequest o = UnityEngine.Networking.UnityWebRequest.Post(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<string, System.Collections.Generic.Dictionary<string, string>>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.Collections.Generic.Dictionary<string, string> arg1 = (System.Collections.Generic.Dictionary<string, string>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, string>));
				UnityEngine.Networking.UnityWebRequest o = UnityEngine.Networking.UnityWebRequest.Post(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// This is reached for any count other than 2, or when slot 2 matches none of the
				// three body types.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Networking.UnityWebRequest.Post");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EscapeURL(System.IntPtr L)
	{
		try
		{
			// EscapeURL is static: one string goes in, and the escaped string comes out through
			// lua_pushstring.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = UnityEngine.Networking.UnityWebRequest.EscapeURL(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnEscapeURL(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// UnEscapeURL is the inverse of EscapeURL, with the same single-string stack shape and
			// one string result.
			string o = UnityEngine.Networking.UnityWebRequest.UnEscapeURL(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_kHttpVerbGET(System.IntPtr L)
	{
		try
		{
			// The verb constants are static, so there is no receiver. The catch therefore passes
			// only the exception, without the nil-index message that the instance getters use.
			string ret = UnityEngine.Networking.UnityWebRequest.kHttpVerbGET;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_kHttpVerbHEAD(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Networking.UnityWebRequest.kHttpVerbHEAD;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_kHttpVerbPOST(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Networking.UnityWebRequest.kHttpVerbPOST;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_kHttpVerbPUT(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Networking.UnityWebRequest.kHttpVerbPUT;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_kHttpVerbCREATE(System.IntPtr L)
	{
		try
		{
			string ret = UnityEngine.Networking.UnityWebRequest.kHttpVerbCREATE;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_kHttpVerbDELETE(System.IntPtr L)
	{
		try
		{
			// The DELETE constant follows the same pattern as the other verbs: a static string is
			// pushed as one result.
			string ret = UnityEngine.Networking.UnityWebRequest.kHttpVerbDELETE;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_url(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception, along with
		// the nil-index message, and it is still null if slot 1 was nil. Every property getter and
		// setter below uses this same shape.
		object o = null;

		try
		{
			// ToObject fetches slot 1 without checking its type. The cast on the next line throws
			// if Lua passed something other than a UnityWebRequest.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			string ret = obj.url;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_url(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Setters read the receiver from slot 1 and the new value from slot 2.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// A non-string in slot 2 fails CheckString before the property is touched, so url
			// keeps its previous value.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.url = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uri(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// The Uri is pushed as a C# object with PushObject, while url above comes back as a
			// plain Lua string.
			System.Uri ret = obj.uri;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uri on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uri(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// CheckObject requires a System.Uri object in slot 2, so a plain Lua string is
			// rejected here. Lua code that holds a string should assign url instead.
			System.Uri arg0 = (System.Uri)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Uri));
			obj.uri = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uri on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_method(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// The method string is pushed exactly as the C# property returns it.
			string ret = obj.method;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index method on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_method(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// The wrapper accepts any string. The kHttpVerb constants registered above supply the
			// standard names, such as the POST verb through kHttpVerbPOST.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.method = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index method on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_timeout(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			int ret = obj.timeout;
			// timeout is an int and is pushed with lua_pushinteger, so Lua reads a whole number.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index timeout on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_timeout(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// luaL_checknumber rejects a non-number in slot 2, and the int cast truncates toward
			// zero. For example, assigning 2.9 stores 2 and assigning -1.5 stores -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.timeout = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index timeout on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_redirectLimit(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// redirectLimit is an int, pushed the same way as timeout.
			int ret = obj.redirectLimit;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index redirectLimit on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_redirectLimit(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// This uses the same conversion as timeout, so assigning 5.8 gives a redirectLimit of
			// 5.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.redirectLimit = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index redirectLimit on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_chunkedTransfer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// Boolean properties such as chunkedTransfer are pushed with lua_pushboolean, so Lua
			// sees true or false.
			bool ret = obj.chunkedTransfer;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index chunkedTransfer on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_chunkedTransfer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// luaL_checkboolean requires slot 2 to be a boolean, and the value is stored
			// unchanged.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.chunkedTransfer = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index chunkedTransfer on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_useHttpContinue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// useHttpContinue follows the same boolean getter shape as chunkedTransfer.
			bool ret = obj.useHttpContinue;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useHttpContinue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_useHttpContinue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// The setter uses the same boolean check and assignment as chunkedTransfer.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.useHttpContinue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useHttpContinue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_downloadHandler(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			UnityEngine.Networking.DownloadHandler ret = obj.downloadHandler;
			// The handler is pushed with PushObject, so Lua can read its data and text properties
			// through the DownloadHandler binding.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index downloadHandler on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_downloadHandler(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// Slot 2 is checked against DownloadHandler, which the Buffer, Texture, AudioClip and
			// AssetBundle wrappers register as their base.
			UnityEngine.Networking.DownloadHandler arg0 = (UnityEngine.Networking.DownloadHandler)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Networking.DownloadHandler));
			obj.downloadHandler = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index downloadHandler on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uploadHandler(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// The upload handler is pushed as a C# object, the same way as downloadHandler.
			UnityEngine.Networking.UploadHandler ret = obj.uploadHandler;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uploadHandler on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uploadHandler(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// Slot 2 is checked against UploadHandler, the same type that the four-argument New
			// accepts in its fourth slot.
			UnityEngine.Networking.UploadHandler arg0 = (UnityEngine.Networking.UploadHandler)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Networking.UploadHandler));
			obj.uploadHandler = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uploadHandler on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_disposeDownloadHandlerOnDispose(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// Lua reads this flag as a boolean. It is paired with the Dispose wrapper above.
			bool ret = obj.disposeDownloadHandlerOnDispose;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index disposeDownloadHandlerOnDispose on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_disposeDownloadHandlerOnDispose(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// Dispose consults this stored flag. When it is true, disposing the request also
			// disposes its download handler.
			obj.disposeDownloadHandlerOnDispose = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index disposeDownloadHandlerOnDispose on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_disposeUploadHandlerOnDispose(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// This is the upload-side counterpart of the download flag, with the same boolean
			// getter shape.
			bool ret = obj.disposeUploadHandlerOnDispose;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index disposeUploadHandlerOnDispose on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_disposeUploadHandlerOnDispose(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// The setter stores the boolean from slot 2, and the request's Dispose consults it for
			// the upload handler.
			obj.disposeUploadHandlerOnDispose = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index disposeUploadHandlerOnDispose on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isModifiable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// Lua can check this before calling the setters above. The C# properties behind them
			// may throw once the request can no longer be modified, and that throw surfaces as a
			// Lua error through the setter's catch.
			bool ret = obj.isModifiable;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isModifiable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isDone(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// This is the request's own isDone flag. The async operation returned by
			// SendWebRequest is a separate object with its own registration.
			bool ret = obj.isDone;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isDone on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isNetworkError(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// This is read together with isHttpError, error and responseCode after a send
			// completes, to tell a transport failure from an HTTP status failure.
			bool ret = obj.isNetworkError;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isNetworkError on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isHttpError(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// This is pushed as a plain boolean, the same way as isNetworkError.
			bool ret = obj.isHttpError;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isHttpError on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_error(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// The error text from the C# property is passed to lua_pushstring unchanged.
			string ret = obj.error;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index error on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_responseCode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			long ret = obj.responseCode;
			// responseCode is a long, so it goes through ToLua.Push instead of the lua_pushinteger
			// call used for the int properties. For example, a 404 reply yields 404.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index responseCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_downloadedBytes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// Byte counts are ulong and also go through ToLua.Push rather than lua_pushinteger.
			ulong ret = obj.downloadedBytes;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index downloadedBytes on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uploadedBytes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			// uploadedBytes follows the same ulong path as downloadedBytes.
			ulong ret = obj.uploadedBytes;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uploadedBytes on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uploadProgress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			float ret = obj.uploadProgress;
			// The float is widened to a Lua number by lua_pushnumber, so 0.25f arrives as 0.25.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uploadProgress on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_downloadProgress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Networking.UnityWebRequest obj = (UnityEngine.Networking.UnityWebRequest)o;
			float ret = obj.downloadProgress;
			// downloadProgress uses the same float-to-number path as uploadProgress.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index downloadProgress on a nil value");
		}
	}
}
