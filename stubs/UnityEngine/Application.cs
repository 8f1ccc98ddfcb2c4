// Stand-in for UnityEngine (the host engine): Application, Debug, PlayerPrefs, Resources, scenes and asset bundles, written from the project's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17,
        WSAPlayerX86 = 18,
        WSAPlayerX64 = 19,
        WSAPlayerARM = 20,
        TizenPlayer = 23,
        PSP2 = 24,
        PS4 = 25,
        PSM = 26,
        XboxOne = 27,
        WiiU = 30,
        tvOS = 31,
        Switch = 32,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    // Paths, platform and identity are set by the host (Player) or tests; the defaults describe a Linux player in the working directory.
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();

        private static string s_DataPath;
        private static string s_PersistentDataPath;
        private static string s_StreamingAssetsPath;
        private static string s_TemporaryCachePath;

        public static string dataPath
        {
            get { return s_DataPath ?? Path.Combine(Directory.GetCurrentDirectory(), "Data"); }
            set { s_DataPath = value; }
        }

        // Like the engine's, the persistent and cache folders exist once asked for.
        public static string persistentDataPath
        {
            get { return Ensure(s_PersistentDataPath ?? Path.Combine(Directory.GetCurrentDirectory(), "persistent")); }
            set { s_PersistentDataPath = value; }
        }

        private static string Ensure(string dir)
        {
            try { Directory.CreateDirectory(dir); }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return dir;
        }

        public static string streamingAssetsPath
        {
            get { return s_StreamingAssetsPath ?? Path.Combine(dataPath, "StreamingAssets"); }
            set { s_StreamingAssetsPath = value; }
        }

        public static string temporaryCachePath
        {
            get { return Ensure(s_TemporaryCachePath ?? Path.Combine(Path.GetTempPath(), "calrivio-cache")); }
            set { s_TemporaryCachePath = value; }
        }

        /// <summary>
        /// Unity reports the platform the player actually runs on. Here it is whatever the host
        /// sets, LinuxPlayer by default, and isMobilePlatform follows it.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isConsolePlatform { get { return false; } }
        public static bool isFocused { get; set; } = true;
        public static string version { get; set; } = "1.0.0";
        public static string identifier { get; set; } = "com.calrivio.client";
        public static string bundleIdentifier { get { return identifier; } }
        public static string productName { get; set; } = "calrivio";
        public static string companyName { get; set; } = "calrivio";
        public static string unityVersion { get; set; } = "2018.4.0f1";
        public static string installerName { get; set; } = "";
        public static string cloudProjectId { get; set; } = "";
        /// <summary>
        /// Unity queries the device's network state. Here this is a fixed default that changes only
        /// when code sets it, so an offline case appears only if something sets NotReachable.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static bool isShowingSplashScreen { get { return false; } }

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event LowMemoryCallback lowMemory;

        // Raised by the host when the system reports memory pressure.
        public static void RaiseLowMemory()
        {
            LowMemoryCallback c = lowMemory;
            if (c != null) c();
        }

        /// <summary>
        /// Unity ends the player here; this stub only sets EngineLoop.QuitRequested, which
        /// CancelQuit can clear again.
        /// </summary>
        public static void Quit() { EngineLoop.QuitRequested = true; }
        public static void Quit(int exitCode) { QuitExitCode = exitCode; EngineLoop.QuitRequested = true; }
        public static void CancelQuit() { EngineLoop.QuitRequested = false; }
        public static int QuitExitCode { get; private set; }

        /// <summary>
        /// Unity hands the URL to the system to open; this stub only logs it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

        internal static void RaiseLog(string condition, string stackTrace, LogType type, bool mainThread)
        {
            LogCallback t = logMessageReceivedThreaded;
            if (t != null) t(condition, stackTrace, type);
            if (!mainThread) return;
            RaiseLogMainOnly(condition, stackTrace, type);
        }

        internal static void RaiseLogMainOnly(string condition, string stackTrace, LogType type)
        {
            LogCallback m = logMessageReceived;
            if (m != null) m(condition, stackTrace, type);
        }
    }

    public static class Debug
    {
        private static readonly Queue<KeyValuePair<string[], LogType>> s_Pending = new Queue<KeyValuePair<string[], LogType>>();
        [ThreadStatic] private static bool s_InCallback;

        public static bool isDebugBuild { get; set; }
        public static bool developerConsoleVisible { get; set; }

        // Console output can be silenced by tests; messages still reach logMessageReceived.
        public static bool WriteToConsole { get; set; } = true;

        public static void Log(object message) { Write(LogType.Log, message); }
        /// <summary>
        /// The context object is dropped here, while Unity keeps it with the message so the editor
        /// can select that object.
        /// </summary>
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, Format(format, args)); }
        public static void LogFormat(Object context, string format, params object[] args) { Write(LogType.Log, Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, Format(format, args)); }
        public static void LogWarningFormat(Object context, string format, params object[] args) { Write(LogType.Warning, Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, Format(format, args)); }
        public static void LogErrorFormat(Object context, string format, params object[] args) { Write(LogType.Error, Format(format, args)); }
        public static void LogAssertion(object message) { Write(LogType.Assert, message); }
        public static void LogAssertionFormat(string format, params object[] args) { Write(LogType.Assert, Format(format, args)); }
        public static void LogException(Exception exception) { LogException(exception, null); }

        public static void LogException(Exception exception, Object context)
        {
            if (exception == null) return;
            Emit(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
        }

        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message); }
        public static void Assert(bool condition, string message) { if (!condition) Write(LogType.Assert, message); }
        public static void Assert(bool condition, object message, Object context) { if (!condition) Write(LogType.Assert, message); }
        public static void AssertFormat(bool condition, string format, params object[] args) { if (!condition) Write(LogType.Assert, Format(format, args)); }

        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest) { }
        public static void Break() { }
        public static void ClearDeveloperConsole() { }

        private static string Format(string format, object[] args)
        {
            if (args == null || args.Length == 0) return format;
            // Unity lets the FormatException from a bad format string reach the caller. Here it is
            // caught and the raw format string is logged instead.
            try { return string.Format(CultureInfo.InvariantCulture, format, args); }
            catch (FormatException) { return format; }
        }

        private static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            // Plain Log messages get an empty stack trace here, while Unity by default attaches a
            // script stack trace to them as well.
            string stack = type == LogType.Log ? "" : Environment.StackTrace;
            Emit(text, stack, type);
        }

        private static void Emit(string text, string stack, LogType type)
        {
            if (WriteToConsole)
            {
                TextWriter w = type == LogType.Log ? Console.Out : Console.Error;
                string prefix = type == LogType.Log ? "" : "[" + type + "] ";
                lock (s_Pending) w.WriteLine(prefix + text);
                if (type == LogType.Exception && stack.Length > 0) lock (s_Pending) w.WriteLine(stack);
            }
            if (s_InCallback) return;
            bool main = EngineLoop.IsMainThread;
            if (!main) lock (s_Pending) s_Pending.Enqueue(new KeyValuePair<string[], LogType>(new string[] { text, stack }, type));
            s_InCallback = true;
            try { Application.RaiseLog(text, stack, type, main); }
            catch (Exception e) { Console.Error.WriteLine("[log callback] " + e); }
            finally { s_InCallback = false; }
        }

        // The loop hands messages logged on other threads to logMessageReceived on the main thread.
        internal static void FlushThreadedLogs()
        {
            while (true)
            {
                KeyValuePair<string[], LogType> kv;
                lock (s_Pending)
                {
                    if (s_Pending.Count == 0) return;
                    kv = s_Pending.Dequeue();
                }
                s_InCallback = true;
                try { Application.RaiseLogMainOnly(kv.Key[0], kv.Key[1], kv.Value); }
                catch (Exception e) { Console.Error.WriteLine("[log callback] " + e); }
                finally { s_InCallback = false; }
            }
        }
    }

    // Key/value store kept in a file under persistentDataPath.
    public static class PlayerPrefs
    {
        private static readonly object s_Lock = new object();
        private static Dictionary<string, object> s_Values;
        private static string s_LoadedFrom;

        /// <summary>
        /// Unity keeps prefs in a platform store such as the registry on Windows or a plist on
        /// macOS. Here they live in this text file, one tab-separated key, type letter and value
        /// per line.
        /// </summary>
        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        private static Dictionary<string, object> Values
        {
            get
            {
                string path = FilePath;
                if (s_Values != null && s_LoadedFrom == path) return s_Values;
                s_Values = new Dictionary<string, object>();
                s_LoadedFrom = path;
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string key = Unescape(p[0]), val = Unescape(p[2]);
                        if (p[1] == "i") { int i; if (int.TryParse(val, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) s_Values[key] = i; }
                        else if (p[1] == "f") { float f; if (float.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) s_Values[key] = f; }
                        else s_Values[key] = val;
                    }
                }
                return s_Values;
            }
        }

        private static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        internal static void ForgetCache() { lock (s_Lock) { s_Values = null; s_LoadedFrom = null; } }

        public static void SetInt(string key, int value) { lock (s_Lock) Values[key] = value; }
        public static void SetFloat(string key, float value) { lock (s_Lock) Values[key] = value; }
        public static void SetString(string key, string value) { lock (s_Lock) Values[key] = value ?? ""; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { lock (s_Lock) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; } }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { lock (s_Lock) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; } }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { lock (s_Lock) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; } }
        public static bool HasKey(string key) { lock (s_Lock) return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { lock (s_Lock) Values.Remove(key); }
        public static void DeleteAll() { lock (s_Lock) Values.Clear(); }

        public static void Save()
        {
            lock (s_Lock)
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, object> kv in Values)
                {
                    string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                    string val = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                    sb.Append(Escape(kv.Key)).Append('\t').Append(type).Append('\t').Append(Escape(val)).Append('\n');
                }
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
            }
        }
    }

    public class TextAsset : Object
    {
        private byte[] m_Bytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes, string name) { m_Bytes = bytes ?? new byte[0]; this.name = name; }

        public string text { get { return DecodeText(m_Bytes); } }
        public byte[] bytes { get { return m_Bytes; } }
        public long dataSize { get { return m_Bytes.LongLength; } }
        public override string ToString() { return text; }

        private static string DecodeText(byte[] b)
        {
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) return Encoding.UTF8.GetString(b, 3, b.Length - 3);
            return Encoding.UTF8.GetString(b);
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
        internal override bool Poll() { return true; }
    }

    // Resources.Load reads files under RootPath (default dataPath/Resources): "a/b" finds a/b.*. A .prefab (plain text: the
    // object's name on the first line, then the full name of one component type a line) answers a prefab asset GameObject,
    // a .mat a blank Material, a .ttf/.otf/.fontsettings a placeholder Font (fixed glyph sizes; the art is not read);
    // any other file a TextAsset.
    public static class Resources
    {
        private static string s_Root;

        public static string RootPath
        {
            get { return s_Root ?? Path.Combine(Application.dataPath, "Resources"); }
            set { s_Root = value; }
        }

        private static string FindFile(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string full = Path.Combine(RootPath, path.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string stem = Path.GetFileName(full);
            if (File.Exists(full) && Path.HasExtension(full) == false) return full;
            string[] found = Directory.GetFiles(dir, stem + ".*");
            Array.Sort(found, StringComparer.Ordinal);
            foreach (string f in found) if (Path.GetFileNameWithoutExtension(f) == stem && !f.EndsWith(".meta", StringComparison.Ordinal)) return f;
            return null;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string f = systemTypeInstance == null ? null : FindFile(path);
            if (f == null) return null;
            try { Object o = ReadAsset(f); return systemTypeInstance.IsInstanceOfType(o) ? o : null; }
            catch (IOException) { return null; }
        }

        private static Object ReadAsset(string f)
        {
            string name = Path.GetFileNameWithoutExtension(f);
            switch (Path.GetExtension(f))
            {
                case ".prefab":
                    List<string> lines = new List<string>(Array.ConvertAll(File.ReadAllLines(f), l => l.Trim()));
                    lines.RemoveAll(l => l.Length == 0);
                    if (lines.Count == 0) lines.Add(name);
                    return GameObject.CreateAsset(lines[0], lines.GetRange(1, lines.Count - 1));
                case ".mat": return new Material((Shader)null) { name = name };
                case ".ttf": case ".otf": case ".fontsettings": return new Font { name = name };
                default: return new TextAsset(File.ReadAllBytes(f), name);
            }
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest r = new ResourceRequest();
            // The asset is read synchronously inside this call, so the request already holds it
            // when returned. Unity loads it in the background over later frames.
            r.m_Asset = Load(path, type);
            EngineLoop.TrackOperation(r);
            return r;
        }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o); }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> r = new List<Object>();
            string dir = Path.Combine(RootPath, path ?? "");
            if (!Directory.Exists(dir)) return r.ToArray();
            foreach (string f in Directory.GetFiles(dir))
                if (!f.EndsWith(".meta", StringComparison.Ordinal)) { Object o = ReadAsset(f); if (systemTypeInstance.IsInstanceOfType(o)) r.Add(o); }
            return r.ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Unity frees assets that nothing references; this stub frees nothing and only returns
            // an operation for the loop to track.
            AsyncOperation op = new ResourceRequest();
            EngineLoop.TrackOperation(op);
            return op;
        }

        /// <summary>
        /// Empty here; Unity removes the asset's data from memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            return new List<Object>(EngineLoop.EnumerateAllObjects(type)).ToArray();
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return Array.ConvertAll(FindObjectsOfTypeAll(typeof(T)), o => (T)o);
        }
    }

    // A bundle stand-in: opens its file and hands back its bytes as one TextAsset named after the file.
    public class AssetBundle : Object
    {
        private static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();
        private byte[] m_Bytes;
        private string m_Path;

        private AssetBundle() { }

        public bool isStreamedSceneAssetBundle { get { return false; } }

        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0u, 0ul); }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path, crc, 0ul); }

        /// <summary>
        /// crc is ignored: Unity checks the archive against a nonzero crc and fails the load on a
        /// mismatch, while this stub opens any existing file. Loading the same file twice gives a
        /// second bundle here, where Unity reports that the bundle is already loaded and returns
        /// null.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            byte[] all = File.ReadAllBytes(path);
            if (offset > 0 && offset < (ulong)all.Length) { byte[] b = new byte[all.Length - (int)offset]; Array.Copy(all, (int)offset, b, 0, b.Length); all = b; }
            return Open(all, path);
        }

        public static AssetBundle LoadFromMemory(byte[] binary) { return binary == null ? null : Open(binary, null); }
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return LoadFromMemory(binary); }

        private static AssetBundle Open(byte[] bytes, string path)
        {
            AssetBundle b = new AssetBundle();
            b.m_Bytes = bytes;
            b.m_Path = path;
            b.name = path == null ? "" : Path.GetFileName(path);
            lock (s_Loaded) s_Loaded.Add(b);
            return b;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return LoadFromFileAsync(path, 0u, 0ul); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc) { return LoadFromFileAsync(path, crc, 0ul); }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest();
            r.m_Bundle = LoadFromFile(path, crc, offset);
            EngineLoop.TrackOperation(r);
            return r;
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest();
            r.m_Bundle = LoadFromMemory(binary);
            EngineLoop.TrackOperation(r);
            return r;
        }

        public static AssetBundle[] GetAllLoadedAssetBundles() { lock (s_Loaded) return s_Loaded.ToArray(); }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (AssetBundle b in GetAllLoadedAssetBundles()) b.Unload(unloadAllObjects);
        }

        private string AssetName { get { return m_Path == null ? name : Path.GetFileNameWithoutExtension(m_Path); } }

        public bool Contains(string name) { return string.Equals(Path.GetFileNameWithoutExtension(name ?? ""), AssetName, StringComparison.OrdinalIgnoreCase); }
        public string[] GetAllAssetNames() { return new string[] { AssetName }; }
        public string[] GetAllScenePaths() { return new string[0]; }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }

        /// <summary>
        /// The name only sets the returned asset's name, so any name gives a new TextAsset holding
        /// the whole bundle. Unity returns null for a name the bundle does not contain.
        /// </summary>
        public Object LoadAsset(string name, Type type)
        {
            if (m_Destroyed || m_Bytes == null || type == null || !type.IsAssignableFrom(typeof(TextAsset))) return null;
            return new TextAsset(m_Bytes, name == null ? AssetName : Path.GetFileNameWithoutExtension(name));
        }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object { return Array.ConvertAll(LoadAllAssets(typeof(T)), o => (T)o); }

        public Object[] LoadAllAssets(Type type)
        {
            Object a = LoadAsset(null, type);
            return a == null ? new Object[0] : new Object[] { a };
        }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest r = new AssetBundleRequest();
            Object a = LoadAsset(name, type);
            r.m_Assets = a == null ? new Object[0] : new Object[] { a };
            EngineLoop.TrackOperation(r);
            return r;
        }

        public AssetBundleRequest LoadAllAssetsAsync() { return LoadAllAssetsAsync(typeof(Object)); }
        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            AssetBundleRequest r = new AssetBundleRequest();
            r.m_Assets = LoadAllAssets(type);
            EngineLoop.TrackOperation(r);
            return r;
        }

        /// <summary>
        /// unloadAllLoadedObjects is ignored. With true, Unity also destroys the objects loaded
        /// from the bundle, while here those TextAssets stay usable.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            lock (s_Loaded) s_Loaded.Remove(this);
            m_Bytes = null;
            m_Destroyed = true;
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;
        public AssetBundle assetBundle { get { return m_Bundle; } }
        internal override bool Poll() { return true; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object[] m_Assets = new Object[0];
        public Object asset { get { return m_Assets.Length > 0 ? m_Assets[0] : null; } }
        public Object[] allAssets { get { return m_Assets; } }
        internal override bool Poll() { return true; }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public struct Scene
    {
        internal int m_Handle;

        internal Scene(int handle) { m_Handle = handle; }

        public int handle { get { return m_Handle; } }
        public string name { get { SceneManager.SceneData d = SceneManager.Data(this); return d != null ? d.Name : null; } }
        public string path { get { SceneManager.SceneData d = SceneManager.Data(this); return d != null ? d.Path : null; } }
        public int buildIndex { get { SceneManager.SceneData d = SceneManager.Data(this); return d != null ? d.BuildIndex : -1; } }
        public bool isLoaded { get { SceneManager.SceneData d = SceneManager.Data(this); return d != null && d.Loaded; } }
        public bool isDirty { get { return false; } }
        public int rootCount { get { SceneManager.SceneData d = SceneManager.Data(this); return d != null ? d.Roots.Count : 0; } }
        public bool IsValid() { return SceneManager.Data(this) != null; }

        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> r = new List<GameObject>();
            GetRootGameObjects(r);
            return r.ToArray();
        }

        public void GetRootGameObjects(List<GameObject> rootGameObjects)
        {
            rootGameObjects.Clear();
            SceneManager.SceneData d = SceneManager.Data(this);
            if (d != null) foreach (Transform t in d.Roots) rootGameObjects.Add(t.gameObject);
        }

        public static bool operator ==(Scene lhs, Scene rhs) { return lhs.m_Handle == rhs.m_Handle; }
        public static bool operator !=(Scene lhs, Scene rhs) { return lhs.m_Handle != rhs.m_Handle; }
        public override bool Equals(object other) { return other is Scene && ((Scene)other).m_Handle == m_Handle; }
        public override int GetHashCode() { return m_Handle; }
    }

    // Scenes hold their root objects; loading a scene switches the active scene (content comes from the host's code).
    public static class SceneManager
    {
        internal sealed class SceneData
        {
            public string Name;
            public string Path;
            public int BuildIndex;
            public bool Loaded;
            public List<Transform> Roots = new List<Transform>();
        }

        private sealed class PendingLoad
        {
            public string Name;
            public int BuildIndex;
            public LoadSceneMode Mode;
            public AsyncOperation Operation;
        }

        private static readonly Dictionary<int, SceneData> s_Scenes = new Dictionary<int, SceneData>();
        private static readonly List<PendingLoad> s_Pending = new List<PendingLoad>();
        private static int s_NextHandle = 1;
        private static Scene s_Active;
        private static Scene s_DontDestroy;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        static SceneManager() { ResetScenes(); }

        internal static void ResetScenes()
        {
            s_Scenes.Clear();
            s_Pending.Clear();
            s_DontDestroy = NewScene("DontDestroyOnLoad", -1);
            s_Active = NewScene("Main", 0);
        }

        private static Scene NewScene(string name, int buildIndex)
        {
            SceneData d = new SceneData { Name = name, Path = "Assets/Scenes/" + name + ".unity", BuildIndex = buildIndex, Loaded = true };
            int h = s_NextHandle++;
            s_Scenes[h] = d;
            return new Scene(h);
        }

        internal static SceneData Data(Scene s)
        {
            SceneData d;
            return s_Scenes.TryGetValue(s.m_Handle, out d) ? d : null;
        }

        internal static Scene DontDestroyOnLoadScene { get { return s_DontDestroy; } }

        public static int sceneCount { get { return s_Scenes.Count - 1; } }
        public static int sceneCountInBuildSettings { get; set; } = 1;

        public static Scene GetActiveScene() { return s_Active; }

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.IsValid() || scene == s_DontDestroy) return false;
            Scene old = s_Active;
            s_Active = scene;
            if (old != scene && activeSceneChanged != null) activeSceneChanged(old, scene);
            return true;
        }

        public static Scene GetSceneAt(int index)
        {
            int i = 0;
            foreach (KeyValuePair<int, SceneData> kv in s_Scenes)
            {
                if (kv.Key == s_DontDestroy.m_Handle) continue;
                if (i++ == index) return new Scene(kv.Key);
            }
            return default(Scene);
        }

        public static Scene GetSceneByName(string name)
        {
            foreach (KeyValuePair<int, SceneData> kv in s_Scenes) if (kv.Value.Name == name && kv.Key != s_DontDestroy.m_Handle) return new Scene(kv.Key);
            return default(Scene);
        }

        public static Scene GetSceneByBuildIndex(int buildIndex)
        {
            foreach (KeyValuePair<int, SceneData> kv in s_Scenes) if (kv.Value.BuildIndex == buildIndex && kv.Key != s_DontDestroy.m_Handle) return new Scene(kv.Key);
            return default(Scene);
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Queue(sceneName, -1, mode); }
        /// <summary>
        /// Unity loads the scene listed at that index in the build settings. Here any index gives
        /// an empty scene named "Scene" plus the index.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { Queue("Scene" + sceneBuildIndex, sceneBuildIndex, mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Queue(sceneName, -1, mode); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return Queue("Scene" + sceneBuildIndex, sceneBuildIndex, mode); }

        /// <summary>
        /// Any name is accepted and queued, whereas Unity logs an error and loads nothing for a
        /// scene that is not in the build settings.
        /// </summary>
        private static AsyncOperation Queue(string name, int buildIndex, LoadSceneMode mode)
        {
            PendingLoad p = new PendingLoad { Name = name, BuildIndex = buildIndex, Mode = mode, Operation = new AsyncOperation() };
            s_Pending.Add(p);
            return p.Operation;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName) { return UnloadSceneAsync(GetSceneByName(sceneName)); }
        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex) { return UnloadSceneAsync(GetSceneByBuildIndex(sceneBuildIndex)); }

        /// <summary>
        /// The scene is unloaded synchronously, and the operation is returned already complete.
        /// Unity unloads over later frames and refuses to unload the last loaded scene, which this
        /// stub allows.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            AsyncOperation op = new AsyncOperation();
            if (scene.IsValid() && scene != s_DontDestroy) Unload(scene);
            op.Complete();
            return op;
        }

        private static void Unload(Scene scene)
        {
            SceneData d = Data(scene);
            foreach (Transform t in d.Roots.ToArray()) Object.DestroyNow(t.gameObject);
            d.Loaded = false;
            s_Scenes.Remove(scene.m_Handle);
            if (sceneUnloaded != null) sceneUnloaded(scene);
            if (scene == s_Active)
            {
                Scene next = GetSceneAt(0);
                if (next.IsValid()) SetActiveScene(next);
            }
        }

        internal static void ProcessPendingLoads()
        {
            while (s_Pending.Count > 0)
            {
                PendingLoad p = s_Pending[0];
                s_Pending.RemoveAt(0);
                Scene scene;
                if (p.Mode == LoadSceneMode.Single)
                {
                    List<Scene> old = new List<Scene>();
                    foreach (int h in s_Scenes.Keys) if (h != s_DontDestroy.m_Handle) old.Add(new Scene(h));
                    scene = NewScene(p.Name, p.BuildIndex);
                    foreach (Scene s in old) Unload(s);
                    SetActiveScene(scene);
                    EngineLoop.s_LevelLoadTime = Time.s_Time;
                }
                else scene = NewScene(p.Name, p.BuildIndex);
                if (sceneLoaded != null) sceneLoaded(scene, p.Mode);
                p.Operation.Complete();
            }
        }

        internal static IEnumerable<GameObject> AllRoots()
        {
            List<GameObject> r = new List<GameObject>();
            foreach (SceneData d in s_Scenes.Values) foreach (Transform t in d.Roots) r.Add(t.gameObject);
            return r;
        }

        internal static void AddRoot(GameObject go, Scene scene)
        {
            SceneData d = Data(scene) ?? Data(s_Active);
            d.Roots.Add(go.transform);
        }

        internal static void RemoveRoot(GameObject go)
        {
            foreach (SceneData d in s_Scenes.Values)
            {
                int i = d.Roots.FindIndex(t => ReferenceEquals(t.gameObject, go));
                if (i >= 0) { d.Roots.RemoveAt(i); return; }
            }
        }

        internal static void ReplaceRoot(GameObject go, Transform t)
        {
            foreach (SceneData d in s_Scenes.Values)
            {
                int i = d.Roots.FindIndex(x => ReferenceEquals(x.gameObject, go));
                if (i >= 0) { d.Roots[i] = t; return; }
            }
        }

        internal static List<Transform> RootList(GameObject go)
        {
            foreach (SceneData d in s_Scenes.Values) if (d.Roots.Exists(x => ReferenceEquals(x.gameObject, go))) return d.Roots;
            return null;
        }
    }
}
