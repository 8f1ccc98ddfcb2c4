/*
 * Lets Lua scripts drive Android Java code through Unity's JNI wrappers and read a few device
 * identifiers. Java objects and classes come back to Lua as opaque handles typed object, and
 * scripts pass them back into the call, field and dispose methods. Argument tables go through
 * parse_lua_args, which hands each element to parse_item. A type-name string picks the generic
 * Unity call, so the JNI signature matches the Java member. Most failures are logged with
 * Debug.LogException and give null, false, an empty string or no effect. The cached activity is
 * shared by the UI-thread, asset and device-identifier helpers.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Bridge letting Lua scripts create Android Java objects, call methods, read and write fields, and
/// query device identifiers. Scripts describe each argument as a table with "type" and "value"
/// keys.
/// </summary>
public static class calrivioLuaAndroid
{
    /// <summary>
    /// Keys read from each descriptor table. SetField and SetStaticField read only VALUE from their
    /// table and take the type from a separate string parameter.
    /// </summary>
    private const string TYPE = "type";
    private const string VALUE = "value";

    /// <summary>
    /// Holds the activity cached by the unityPlayerActivity getter. It stays null until that getter
    /// first succeeds and is never cleared here.
    /// </summary>
    [FixedField]
    static AndroidJavaObject _unityPlayerActivity;

    [LuaInterface.NoToLuaAttribute]
    public static object parse_item(LuaTable item)
    {
        string type = item.CheckString(TYPE);
        // C# string switches are ordinal and case-sensitive, so "Int" or "jObject" fall to the
        // default branch.
        switch (type)
        {
            case "bool":
                {
                    return item.CheckBoolean(VALUE);
                }
            case "int":
                {
                    // Lua numbers are doubles; the cast truncates toward zero, so 2.9 becomes 2.
                    return (int)item.CheckNumber(VALUE);
                }
            case "float":
                {
                    return (float)item.CheckNumber(VALUE);
                }
            case "double":
                {
                    return (double)item.CheckNumber(VALUE);
                }
            case "long":
                {
                    return item.CheckLong(VALUE);
                }
            case "ulong":
                {
                    return item.CheckULong(VALUE);
                }
            case "string":
                {
                    return item.CheckString(VALUE);
                }
            case "jclass":
                {
                    // A value that is not of the named Java wrapper type becomes null rather than
                    // raising an error.
                    return item[VALUE] as AndroidJavaClass;
                }
            case "jobject":
                {
                    return item[VALUE] as AndroidJavaObject;
                }
            default:
                {
                }
                // An unknown type name leaves the switch and returns null, which parse_lua_args
                // stores as a null element rather than failing.
                break;
        }
        return null;
    }

    [LuaInterface.NoToLuaAttribute]
    public static object[] parse_lua_args(LuaTable args)
    {
        // Each caller in this class tests args for null first and uses the no-argument Unity
        // overload instead.
        if(null == args)
        {
            return null;
        }
        // Length is the Lua sequence length, read through 1-based indices. For {{type="int",
        // value=1}, {type="string", value="a"}} the length is 2, so ret[0] is 1 and ret[1] is "a".
        int tableLength = args.Length;
        // An empty table gives a zero-length array, so a method taking no arguments is matched.
        if(0 == tableLength)
        {
            return new object[0];
        }
        object[] ret = new object[tableLength];
        for(int index = 1; index <= tableLength; index++)
        {
            // Every element must itself be a table; the check raises an error otherwise.
            LuaTable item = args.CheckLuaTableI(index);
            // Shifts the 1-based Lua index to the 0-based array slot.
            ret[index - 1] = parse_item(item);
        }
        return ret;
    }

    /// <summary>
    /// Returns the activity lazily as an opaque handle that scripts can pass to Call and the other
    /// methods. It reads the static currentActivity field of Unity's player class. If that read
    /// gives null, the next access tries again. Exceptions raised here are not caught.
    /// </summary>
    public static object unityPlayerActivity
    {
        get
        {
            if (null == _unityPlayerActivity)
            {
                AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                _unityPlayerActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            }

            return _unityPlayerActivity;
        }
    }

    /// <summary>
    /// Returns a Java class handle, or null with a logged error. AndroidJavaClass derives from
    /// AndroidJavaObject, so the handle passes the casts in CallStatic, CallStaticReturn,
    /// GetStaticField and SetStaticField.
    /// </summary>
    public static object CreateClass(string className)
    {
        try
        {
            return new AndroidJavaClass(className);
        }
        catch (AndroidJavaException e)
        {
            Debug.LogException(e);
            return null;
        }
    }

    /// <summary>
    /// A null args table selects the no-argument constructor. Otherwise the constructor is matched
    /// by the boxed types from parse_lua_args. Only AndroidJavaException is caught here, while the
    /// call and field methods catch every Exception.
    /// </summary>
    public static object CreateObject(string className, LuaTable args)
    {
        try
        {
            if (null == args)
            {
                return new AndroidJavaObject(className);
            }
            else
            {
                return new AndroidJavaObject(className, parse_lua_args(args));
            }
        }
        catch (AndroidJavaException e)
        {
            Debug.LogException(e);
            return null;
        }
    }

    /// <summary>
    /// Releases the Java reference held by a handle. None of the methods here dispose the handles
    /// they return, so handles from CreateObject, CallReturn and GetField stay alive until passed
    /// here. A null or non-wrapper argument is ignored without logging.
    /// </summary>
    public static void DisposeObject(object jobject)
    {
        AndroidJavaObject obj = jobject as AndroidJavaObject;
        if (null != obj)
        {
            try
            {
                obj.Dispose();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    /// <summary>
    /// Calls a void instance method. A handle that is not a Java wrapper returns silently. Errors
    /// in the call or in the argument tables are logged, and the script gets no signal of failure.
    /// </summary>
    public static void Call(object jobject, string methodName, LuaTable args)
    {
        AndroidJavaObject obj = jobject as AndroidJavaObject;
        if (null == obj)
        {
            return;
        }
        try
        {
            if (null == args)
            {
                obj.Call(methodName);
            }
            else
            {
                obj.Call(methodName, parse_lua_args(args));
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// Unity resolves the static method on the class of the wrapped object, so a handle from
    /// CreateClass reaches that class's statics.
    /// </summary>
    public static void CallStatic(object jobject, string methodName, LuaTable args)
    {
        AndroidJavaObject obj = jobject as AndroidJavaObject;
        if (null == obj)
        {
            return;
        }
        try
        {
            if (null == args)
            {
                obj.CallStatic(methodName);
            }
            else
            {
                obj.CallStatic(methodName, parse_lua_args(args));
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// returnType picks the generic Call&lt;T&gt;, so the Java method's return signature must match
    /// it. For example, returnType "long" returns a boxed long to Lua. An unknown returnType
    /// returns null without invoking the Java method. Every failure path returns null, so a Java
    /// method that really returned null cannot be told apart from a failure.
    /// </summary>
    public static object CallReturn(object jobject, string methodName, LuaTable args, string returnType)
    {
        AndroidJavaObject obj = jobject as AndroidJavaObject;
        if (null == obj)
        {
            return null;
        }
        try
        {
            if (null == args)
            {
                // Zero-argument path: no parsing is done, and each case calls the Unity overload
                // that takes only the method name.
                switch (returnType)
                {
                    case "bool":
                        {
                            return obj.Call<bool>(methodName);
                        }
                    case "int":
                        {
                            return obj.Call<int>(methodName);
                        }
                    case "float":
                        {
                            return obj.Call<float>(methodName);
                        }
                    case "double":
                        {
                            return obj.Call<double>(methodName);
                        }
                    case "long":
                        {
                            return obj.Call<long>(methodName);
                        }
                    case "ulong":
                        {
                            return obj.Call<ulong>(methodName);
                        }
                    case "string":
                        {
                            return obj.Call<string>(methodName);
                        }
                    case "jclass":
                        {
                            // "jclass" and "jobject" wrap the returned Java reference in a new
                            // handle, which DisposeObject later releases.
                            return obj.Call<AndroidJavaClass>(methodName);
                        }
                    case "jobject":
                        {
                            return obj.Call<AndroidJavaObject>(methodName);
                        }
                    default:
                        {
                        }
                        return null;
                }
            }
            else
            {
                // Arguments are parsed once, before the switch, so an error in an argument table
                // is logged and gives null.
                object[] nativeArgs = parse_lua_args(args);
                switch (returnType)
                {
                    case "bool":
                        {
                            return obj.Call<bool>(methodName, nativeArgs);
                        }
                    case "int":
                        {
                            return obj.Call<int>(methodName, nativeArgs);
                        }
                    case "float":
                        {
                            return obj.Call<float>(methodName, nativeArgs);
                        }
                    case "double":
                        {
                            return obj.Call<double>(methodName, nativeArgs);
                        }
                    case "long":
                        {
                            return obj.Call<long>(methodName, nativeArgs);
                        }
                    case "ulong":
                        {
                            return obj.Call<ulong>(methodName, nativeArgs);
                        }
                    case "string":
                        {
                            return obj.Call<string>(methodName, nativeArgs);
                        }
                    case "jclass":
                        {
                            return obj.Call<AndroidJavaClass>(methodName, nativeArgs);
                        }
                    case "jobject":
                        {
                            return obj.Call<AndroidJavaObject>(methodName, nativeArgs);
                        }
                    default:
                        {
                        }
                        return null;
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            return null;
        }
    }

    /// <summary>
    /// Mirrors CallReturn but calls static methods, resolved on the class of the given handle. The
    /// same return-type names, null results and logging apply.
    /// </summary>
    public static object CallStaticReturn(object jobject, string methodName, LuaTable args, string returnType)
    {
        AndroidJavaObject obj = jobject as AndroidJavaObject;
        if (null == obj)
        {
            return null;
        }
        try
        {
            if (null == args)
            {
                switch (returnType)
                {
                    case "bool":
                        {
                            return obj.CallStatic<bool>(methodName);
                        }
                    case "int":
                        {
                            return obj.CallStatic<int>(methodName);
                        }
                    case "float":
                        {
                            return obj.CallStatic<float>(methodName);
                        }
                    case "double":
                        {
                            return obj.CallStatic<double>(methodName);
                        }
                    case "long":
                        {
                            return obj.CallStatic<long>(methodName);
                        }
                    case "ulong":
                        {
                            return obj.CallStatic<ulong>(methodName);
                        }
                    case "string":
                        {
                            return obj.CallStatic<string>(methodName);
                        }
                    case "jclass":
                        {
                            return obj.CallStatic<AndroidJavaClass>(methodName);
                        }
                    case "jobject":
                        {
                            return obj.CallStatic<AndroidJavaObject>(methodName);
                        }
                    default:
                        {
                        }
                        return null;
                }
            }
            else
            {
                // Same single parse as in CallReturn, reused by whichever case matches.
                object[] nativeArgs = parse_lua_args(args);
                switch (returnType)
                {
                    case "bool":
                        {
                            return obj.CallStatic<bool>(methodName, nativeArgs);
                        }
                    case "int":
                        {
                            return obj.CallStatic<int>(methodName, nativeArgs);
                        }
                    case "float":
                        {
                            return obj.CallStatic<float>(methodName, nativeArgs);
                        }
                    case "double":
                        {
                            return obj.CallStatic<double>(methodName, nativeArgs);
                        }
                    case "long":
                        {
                            return obj.CallStatic<long>(methodName, nativeArgs);
                        }
                    case "ulong":
                        {
                            return obj.CallStatic<ulong>(methodName, nativeArgs);
                        }
                    case "string":
                        {
                            return obj.CallStatic<string>(methodName, nativeArgs);
                        }
                    case "jclass":
                        {
                            return obj.CallStatic<AndroidJavaClass>(methodName, nativeArgs);
                        }
                    case "jobject":
                        {
                            return obj.CallStatic<AndroidJavaObject>(methodName, nativeArgs);
                        }
                    default:
                        {
                        }
                        return null;
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            return null;
        }
    }

    /// <summary>
    /// Reads an instance field through Get&lt;T&gt;, with fieldType choosing T as returnType does
    /// in CallReturn. For example, fieldType "int" returns a boxed int. An unknown fieldType
    /// returns null without touching Java.
    /// </summary>
    public static object GetField(object jobject, string fieldName, string fieldType)
    {
        AndroidJavaObject obj = jobject as AndroidJavaObject;
        if (null == obj)
        {
            return null;
        }
        try
        {
            switch (fieldType)
            {
                case "bool":
                    {
                        return obj.Get<bool>(fieldName);
                    }
                case "int":
                    {
                        return obj.Get<int>(fieldName);
                    }
                case "float":
                    {
                        return obj.Get<float>(fieldName);
                    }
                case "double":
                    {
                        return obj.Get<double>(fieldName);
                    }
                case "long":
                    {
                        return obj.Get<long>(fieldName);
                    }
                case "ulong":
                    {
                        return obj.Get<ulong>(fieldName);
                    }
                case "string":
                    {
                        return obj.Get<string>(fieldName);
                    }
                case "jclass":
                    {
                        return obj.Get<AndroidJavaClass>(fieldName);
                    }
                case "jobject":
                    {
                        return obj.Get<AndroidJavaObject>(fieldName);
                    }
                default:
                    {
                    }
                    return null;
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            return null;
        }
    }

    /// <summary>
    /// Writes an instance field. The value comes only from the table's "value" key and is converted
    /// by fieldType, so the table's own "type" key is ignored. An unknown fieldType matches no
    /// case, so nothing is written and nothing is logged.
    /// </summary>
    public static void SetField(object jobject, string fieldName, string fieldType, LuaTable fieldValue)
    {
        AndroidJavaObject obj = jobject as AndroidJavaObject;
        if (null == obj)
        {
            return;
        }
        try
        {
            // Any exception from a conversion check or from Unity's Set is caught below and
            // logged, leaving the field unchanged.
            switch (fieldType)
            {
                case "bool":
                    {
                        obj.Set<bool>(fieldName, fieldValue.CheckBoolean(VALUE));
                        break;
                    }
                case "int":
                    {
                        // Truncated like parse_item; the Lua value is a double.
                        obj.Set<int>(fieldName, (int)fieldValue.CheckNumber(VALUE));
                        break;
                    }
                case "float":
                    {
                        obj.Set<float>(fieldName, (float)fieldValue.CheckNumber(VALUE));
                        break;
                    }
                case "double":
                    {
                        obj.Set<double>(fieldName, (double)fieldValue.CheckNumber(VALUE));
                        break;
                    }
                case "long":
                    {
                        obj.Set<long>(fieldName, fieldValue.CheckLong(VALUE));
                        break;
                    }
                case "ulong":
                    {
                        obj.Set<ulong>(fieldName, fieldValue.CheckULong(VALUE));
                        break;
                    }
                case "string":
                    {
                        obj.Set<string>(fieldName, fieldValue.CheckString(VALUE));
                        break;
                    }
                case "jclass":
                    {
                        // A "value" that is not the matching wrapper is passed on as null instead
                        // of raising an error.
                        obj.Set<AndroidJavaClass>(fieldName, fieldValue[VALUE] as AndroidJavaClass);
                        break;
                    }
                case "jobject":
                    {
                        obj.Set<AndroidJavaObject>(fieldName, fieldValue[VALUE] as AndroidJavaObject);
                        break;
                    }
            }
        }
        catch(Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// Static counterpart of GetField, resolved on the class of the given handle, with the same
    /// type names and null results.
    /// </summary>
    public static object GetStaticField(object jobject, string fieldName, string fieldType)
    {
        AndroidJavaObject obj = jobject as AndroidJavaObject;
        if (null == obj)
        {
            return null;
        }
        try
        {
            switch (fieldType)
            {
                case "bool":
                    {
                        return obj.GetStatic<bool>(fieldName);
                    }
                case "int":
                    {
                        return obj.GetStatic<int>(fieldName);
                    }
                case "float":
                    {
                        return obj.GetStatic<float>(fieldName);
                    }
                case "double":
                    {
                        return obj.GetStatic<double>(fieldName);
                    }
                case "long":
                    {
                        return obj.GetStatic<long>(fieldName);
                    }
                case "ulong":
                    {
                        return obj.GetStatic<ulong>(fieldName);
                    }
                case "string":
                    {
                        return obj.GetStatic<string>(fieldName);
                    }
                case "jclass":
                    {
                        return obj.GetStatic<AndroidJavaClass>(fieldName);
                    }
                case "jobject":
                    {
                        return obj.GetStatic<AndroidJavaObject>(fieldName);
                    }
                default:
                    {
                    }
                    return null;
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            return null;
        }
    }

    /// <summary>
    /// Static counterpart of SetField. Only "value" is read from the table, and an unknown
    /// fieldType quietly writes nothing.
    /// </summary>
    public static void SetStaticField(object jobject, string fieldName, string fieldType, LuaTable fieldValue)
    {
        AndroidJavaObject obj = jobject as AndroidJavaObject;
        if (null == obj)
        {
            return;
        }
        try
        {
            switch (fieldType)
            {
                case "bool":
                    {
                        obj.SetStatic<bool>(fieldName, fieldValue.CheckBoolean(VALUE));
                        break;
                    }
                case "int":
                    {
                        obj.SetStatic<int>(fieldName, (int)fieldValue.CheckNumber(VALUE));
                        break;
                    }
                case "float":
                    {
                        obj.SetStatic<float>(fieldName, (float)fieldValue.CheckNumber(VALUE));
                        break;
                    }
                case "double":
                    {
                        obj.SetStatic<double>(fieldName, (double)fieldValue.CheckNumber(VALUE));
                        break;
                    }
                case "long":
                    {
                        obj.SetStatic<long>(fieldName, fieldValue.CheckLong(VALUE));
                        break;
                    }
                case "ulong":
                    {
                        obj.SetStatic<ulong>(fieldName, fieldValue.CheckULong(VALUE));
                        break;
                    }
                case "string":
                    {
                        obj.SetStatic<string>(fieldName, fieldValue.CheckString(VALUE));
                        break;
                    }
                case "jclass":
                    {
                        obj.SetStatic<AndroidJavaClass>(fieldName, fieldValue[VALUE] as AndroidJavaClass);
                        break;
                    }
                case "jobject":
                    {
                        obj.SetStatic<AndroidJavaObject>(fieldName, fieldValue[VALUE] as AndroidJavaObject);
                        break;
                    }
            }
        }
        catch(Exception e)
        {
            Debug.LogException(e);
        }
    }

    [LuaInterface.NoToLuaAttribute]
	public static void runOnUiThread( Action action )
	{
        if (null == action)
        {
            return;
        }
        AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
        if (null == unityPlayerActivity)
        {
            return;
        }
        try
        {
            // The runnable wraps a C# delegate, so the action executes on the Java UI thread and
            // must not touch Unity APIs that are limited to the main thread.
            AndroidJavaRunnable runnable = new AndroidJavaRunnable(action);
            unityPlayerActivity.Call("runOnUiThread", runnable);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
	}

    /// <summary>
    /// Tests for a packaged asset by opening a file descriptor through the activity's AssetManager
    /// and closing it again. Both wrappers are released by the using blocks even on the return
    /// path. openFd also throws for assets stored compressed in the package, so such assets report
    /// false.
    /// </summary>
    public static bool assetExists(string assetPath)
    {
        AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
        if (null == unityPlayerActivity)
        {
            return false;
        }
        try
        {
            // getAssets is called on every check; the manager wrapper is not cached.
            using (AndroidJavaObject assetManager = unityPlayerActivity.Call<AndroidJavaObject>("getAssets"))
            {
                // openFd reports a missing asset by throwing, so the usual false path comes
                // through the catch.
                using (AndroidJavaObject assetFileDescriptor = assetManager.Call<AndroidJavaObject>("openFd", assetPath))
                {
                    if (null != assetFileDescriptor)
                    {
                        assetFileDescriptor.Call("close");
                        return true;
                    }
                }
            }
            // Reached only if openFd returns null instead of throwing.
            return false;
        }
        catch (AndroidJavaException e)
        {
            // A missing file is an expected outcome and is not logged; any other Java error is
            // logged and also gives false.
            if (!e.Message.Contains("FileNotFoundException"))
            {
                Debug.LogError("calrivioLuaAndroid.assetExists( " + assetPath + " ) raise AndroidJavaException : " + e.Message);
            }
            return false;
        }
    }

    /// <summary>
    /// Reads TelephonyManager.getDeviceId, looked up by the "phone" system service name. It returns
    /// an empty string when there is no activity or when Java throws, including a denied
    /// phone-state permission. The telephony wrapper is released when the using block exits, after
    /// the string has been read.
    /// </summary>
    public static string DeviceId_IMEI
    {
        get
        {
            AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (null == unityPlayerActivity)
            {
                return "";
            }
            try
            {
                using (AndroidJavaObject telephonyManager = unityPlayerActivity.Call<AndroidJavaObject>("getSystemService", "phone"))
                {
                    // Only AndroidJavaException is caught; other exceptions propagate to the
                    // caller.
                    return telephonyManager.Call<string>("getDeviceId");
                }
            }
            catch (AndroidJavaException e)
            {
                Debug.LogError("calrivioLuaAndroid.DeviceId_IMEI raise AndroidJavaException : " + e.Message);
                return "";
            }
        }
    }
    
    /// <summary>
    /// Same pattern as DeviceId_IMEI but reads getSimSerialNumber, with the same empty-string
    /// results on a missing activity or Java error.
    /// </summary>
    public static string SimSerialNumber
    {
        get
        {
            AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (null == unityPlayerActivity)
            {
                return "";
            }
            try
            {
                using (AndroidJavaObject telephonyManager = unityPlayerActivity.Call<AndroidJavaObject>("getSystemService", "phone"))
                {
                    return telephonyManager.Call<string>("getSimSerialNumber");
                }
            }
            catch (AndroidJavaException e)
            {
                Debug.LogError("calrivioLuaAndroid.SimSerialNumber raise AndroidJavaException : " + e.Message);
                return "";
            }
        }
    }

    /// <summary>
    /// Reads the secure setting named "android_id" through the static Settings.Secure.getString.
    /// "$" is the JNI form for naming the nested Secure class.
    /// </summary>
    public static string ANDROID_ID
    {
        get
        {
            AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (null == unityPlayerActivity)
            {
                return "";
            }
            try
            {
                using (AndroidJavaClass tmpClass = new AndroidJavaClass("android.provider.Settings$Secure"))
                {
                    // The content resolver is taken from the activity, which is the only reason
                    // this getter needs the cached activity.
                    using(AndroidJavaObject contentResolver = unityPlayerActivity.Call<AndroidJavaObject>("getContentResolver"))
                    {
                        // The Secure settings class takes the content resolver and the setting key
                        // as arguments.
                        return tmpClass.CallStatic<string>("getString", contentResolver, "android_id");
                    }
                }
            }
            catch (AndroidJavaException e)
            {
                // Only AndroidJavaException is caught, so an empty string covers Java-side
                // failures alone.
                Debug.LogError("calrivioLuaAndroid.ANDROID_ID raise AndroidJavaException : " + e.Message);
                return "";
            }
        }
    }

    /// <summary>
    /// Returns the build serial string, or an empty string when there is no activity or the Java
    /// read throws.
    /// </summary>
    public static string SerialNumber_SN
    {
        get
        {
            AndroidJavaObject unityPlayerActivity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (null == unityPlayerActivity)
            {
                return "";
            }
            try
            {
                using (AndroidJavaClass buildClass = new AndroidJavaClass("android.os.Build"))
                {
                    // Reads the static SERIAL field of android.os.Build; the activity check above
                    // is not used by this read.
                    return buildClass.GetStatic<string>("SERIAL");
                }
            }
            catch (AndroidJavaException e)
            {
                Debug.LogError("calrivioLuaAndroid.SerialNumber_SN raise AndroidJavaException : " + e.Message);
                return "";
            }
        }
    }
}
