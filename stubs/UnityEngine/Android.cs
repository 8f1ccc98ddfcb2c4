// Stand-in for the host engine's Java bridge (AndroidJavaObject/Class/Proxy, AndroidJNI): answers as a machine that is
// not Android - objects hold no Java peer, calls return default values.
using System;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public sealed class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message, string javaStackTrace) : base(message) { JavaStackTrace = javaStackTrace; }
        public string JavaStackTrace { get; private set; }
    }

    public struct jvalue
    {
        public bool z;
        public byte b;
        public char c;
        public short s;
        public int i;
        public long j;
        public float f;
        public double d;
        public IntPtr l;
    }

    public class AndroidJavaObject : IDisposable
    {
        protected AndroidJavaObject() { }
        public AndroidJavaObject(string className, params object[] args) { ClassName = className; }
        internal string ClassName { get; set; }
        public void Dispose() { }
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public IntPtr GetRawClass() { return IntPtr.Zero; }
        public void Call(string methodName, params object[] args) { }
        /// <summary>
        /// Unity calls the named Java method or field on the wrapped object and converts its
        /// result. Here nothing is called, so every generic call or getter returns default(T),
        /// which is 0, false or null.
        /// </summary>
        public ReturnType Call<ReturnType>(string methodName, params object[] args) { return default(ReturnType); }
        public void CallStatic(string methodName, params object[] args) { }
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return default(ReturnType); }
        public FieldType Get<FieldType>(string fieldName) { return default(FieldType); }
        public void Set<FieldType>(string fieldName, FieldType val) { }
        public FieldType GetStatic<FieldType>(string fieldName) { return default(FieldType); }
        public void SetStatic<FieldType>(string fieldName, FieldType val) { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { ClassName = className; }
    }

    public class AndroidJavaProxy
    {
        public readonly AndroidJavaClass javaInterface;
        public AndroidJavaProxy(string javaInterface) { this.javaInterface = new AndroidJavaClass(javaInterface); }
        public AndroidJavaProxy(AndroidJavaClass javaInterface) { this.javaInterface = javaInterface; }
        /// <summary>
        /// Unity's base Invoke finds a C# method of the same name on the proxy by reflection and
        /// calls it. This stub calls nothing and always returns null.
        /// </summary>
        public virtual AndroidJavaObject Invoke(string methodName, object[] args) { return null; }
        public virtual AndroidJavaObject Invoke(string methodName, AndroidJavaObject[] javaArgs) { return null; }
    }

    public static class AndroidJNI
    {
        public static IntPtr NewByteArray(int size) { return IntPtr.Zero; }
        public static byte[] FromByteArray(IntPtr array) { return null; }
        public static void DeleteLocalRef(IntPtr obj) { }
        public static int CallIntMethod(IntPtr obj, IntPtr methodID, jvalue[] args) { return 0; }
        public static IntPtr FindClass(string name) { return IntPtr.Zero; }
    }

    public static class AndroidJNIHelper
    {
        public static bool debug { get; set; }
        public static IntPtr GetMethodID(IntPtr javaClass, string methodName) { return IntPtr.Zero; }
        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature) { return IntPtr.Zero; }
        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature, bool isStatic) { return IntPtr.Zero; }
        public static IntPtr GetMethodID(IntPtr jclass, string methodName, object[] args, bool isStatic) { return IntPtr.Zero; }
        public static IntPtr GetMethodID<ReturnType>(IntPtr jclass, string methodName, object[] args, bool isStatic) { return IntPtr.Zero; }
    }
}
