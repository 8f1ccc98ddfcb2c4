// Stand-in for tolua#'s LuaFileUtils (search paths + ILuaFileProc chain behind require) and the luaopen_* libraries.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        static LuaFileUtils s_instance;
        readonly List<string> m_searchPaths = new List<string>();
        readonly List<ILuaFileProc> m_procs = new List<ILuaFileProc>();

        public static LuaFileUtils Instance
        {
            get { return s_instance ?? (s_instance = new LuaFileUtils()); }
            protected set { s_instance = value; }
        }

        public void AddLuaFileProc(ILuaFileProc proc)
        {
            if (proc != null && !m_procs.Contains(proc)) m_procs.Add(proc);
        }

        public void RemoveAllLuaFileProc()
        {
            m_procs.Clear();
        }

        public bool AddSearchPath(string path, bool front = false)
        {
            if (string.IsNullOrEmpty(path)) return false;
            path = path.Replace('\\', '/');
            if (path.IndexOf('?') < 0) path = path.TrimEnd('/') + "/?.lua";
            if (m_searchPaths.Contains(path)) return false;
            if (front) m_searchPaths.Insert(0, path);
            else m_searchPaths.Add(path);
            return true;
        }

        public string FindFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return null;
            if (Path.IsPathRooted(fileName) && File.Exists(fileName)) return fileName;
            string name = fileName.EndsWith(".lua") ? fileName.Substring(0, fileName.Length - 4) : fileName;
            foreach (string pattern in m_searchPaths)
            {
                string full = pattern.Replace("?", name);
                if (!File.Exists(full)) continue;
                if (full.EndsWith(".bytes"))
                {
                    Debugger.LogError("can't read encrypted script {0}", full);
                    continue;
                }
                return full;
            }
            return null;
        }

        public virtual byte[] ReadFile(string fileName)
        {
            string path = FindFile(fileName);
            if (path != null) return File.ReadAllBytes(path);
            foreach (ILuaFileProc proc in m_procs)
            {
                if (proc.FindFile(fileName) == null) continue;
                byte[] data = proc.ReadFile(fileName);
                if (data != null) return data;
            }
            return null;
        }

        public string FindFileError(string fileName)
        {
            var sb = new StringBuilder();
            string name = fileName.EndsWith(".lua") ? fileName.Substring(0, fileName.Length - 4) : fileName;
            foreach (string pattern in m_searchPaths) sb.Append("\n\tno file '").Append(pattern.Replace("?", name)).Append('\'');
            foreach (ILuaFileProc proc in m_procs) sb.Append(proc.FindFileError(fileName));
            return sb.ToString();
        }

        // package.searchers entry: require "a.b" reads a/b.lua through the search paths and the procs
        internal static unsafe int Searcher(IntPtr L)
        {
            string module = ToLua.CheckString(L, 1);
            string fileName = module.Replace('.', '/') + ".lua";
            byte[] code = Instance.ReadFile(fileName);
            if (code == null)
            {
                LuaDLL.lua_pushstring(L, Instance.FindFileError(fileName));
                return 1;
            }
            int r;
            fixed (byte* p = code) r = LuaDLL.luaL_loadbufferx(L, p, (UIntPtr)code.Length, "@" + fileName, null);
            if (r != 0)
            {
                string msg = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_pop(L, 1);
                // Lua's own file searcher reports "error loading module 'm' from file 'f':"
                // followed by the message and raises it. Here the file name is left out and a
                // LuaException is thrown.
                throw new LuaException(string.Format("error loading module '{0}': {1}", module, msg));
            }
            LuaDLL.lua_pushstring(L, fileName);
            return 2;
        }

        // ---- native core shared with Debian's Lua modules ----

        [DllImport("libc", EntryPoint = "dlopen")] static extern IntPtr dlopen(string file, int mode);
        [DllImport("libc", EntryPoint = "dlsym")] static extern IntPtr dlsym(IntPtr handle, string name);
        static bool s_coreDone;

        internal static void EnsureNativeCore()
        {
            if (s_coreDone) return;
            s_coreDone = true;
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Linux)) return;
            string rid = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "linux-arm64" : "linux-x64";
            string[] candidates =
            {
                Path.Combine(AppContext.BaseDirectory, "liblua54.so"),
                Path.Combine(AppContext.BaseDirectory, "runtimes", rid, "native", "liblua54.so"),
            };
            try
            {
                foreach (string c in candidates)
                {
                    if (!File.Exists(c)) continue;
                    IntPtr h = dlopen(c, 2 | 0x100);
                    if (h == IntPtr.Zero) continue;
                    NativeLibrary.SetDllImportResolver(typeof(LuaDLL).Assembly, (name, asm, path) => name == "lua54" ? h : IntPtr.Zero);
                    return;
                }
            }
            catch (Exception)
            {
            }
        }

        // luaopen_<name> from Debian's lua-<pkg> (5.4 build), or Zero when it is not installed
        internal static IntPtr NativeOpen(string so, string symbol)
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Linux)) return IntPtr.Zero;
            string[] dirs = { "/usr/lib/x86_64-linux-gnu/lua/5.4", "/usr/lib/aarch64-linux-gnu/lua/5.4", "/usr/local/lib/lua/5.4", "/usr/lib/lua/5.4" };
            try
            {
                foreach (string d in dirs)
                {
                    string path = Path.Combine(d, so);
                    if (!File.Exists(path)) continue;
                    IntPtr h = dlopen(path, 2);
                    if (h != IntPtr.Zero) return dlsym(h, symbol);
                }
            }
            catch (Exception)
            {
            }
            return IntPtr.Zero;
        }
    }

    public static unsafe partial class LuaDLL
    {
        // calls a native luaopen_* under lua_pcall, so its errors stay in native frames
        static bool OpenNative(IntPtr L, string so, string symbol)
        {
            IntPtr f = LuaFileUtils.NativeOpen(so, symbol);
            if (f == IntPtr.Zero) return false;
            int top = lua_gettop(L);
            lua_pushcclosure(L, f, 0);
            if (lua_pcall(L, 0, 1, 0) != 0)
            {
                lua_settop(L, top);
                return false;
            }
            return true;
        }

        static void LoadChunk(IntPtr L, string code, string name, int nargs)
        {
            int top = lua_gettop(L) - nargs;
            byte[] b = Encoding.UTF8.GetBytes(code);
            int r;
            fixed (byte* p = b) r = luaL_loadbufferx(L, p, (UIntPtr)b.Length, name, null);
            if (r == 0)
            {
                lua_insert(L, top + 1);
                r = lua_pcall(L, nargs, 1, 0);
            }
            if (r != 0)
            {
                string msg = lua_tostring(L, -1);
                lua_settop(L, top);
                throw new LuaException(msg);
            }
        }

        static string Resource(string suffix)
        {
            var asm = typeof(LuaDLL).Assembly;
            foreach (string n in asm.GetManifestResourceNames())
            {
                if (!n.EndsWith(suffix)) continue;
                using (var s = new StreamReader(asm.GetManifestResourceStream(n))) return s.ReadToEnd();
            }
            return null;
        }

        // 5.1 luaL_register: the module is also package.loaded[name] and a global
        static int Publish(IntPtr L, string name)
        {
            lua_getglobal(L, "package");
            lua_pushstring(L, "loaded");
            lua_rawget(L, -2);
            lua_pushstring(L, name);
            lua_pushvalue(L, -4);
            lua_rawset(L, -3);
            lua_pop(L, 2);
            // Lua 5.1's luaL_register also builds nested globals for a dotted name, so socket.core
            // would become _G.socket.core. Here a dotted name such as cjson.safe or socket.core is
            // stored only in package.loaded.
            if (name.IndexOf('.') < 0)
            {
                lua_pushvalue(L, -1);
                lua_setglobal(L, name);
            }
            return 1;
        }

        static void PushJson(IntPtr L, bool safe)
        {
            LoadChunk(L, Resource("json.lua"), "=json", 0);
            if (safe)
                LoadChunk(L, "local j = ... local s = {} for k, v in pairs(j) do s[k] = v end " +
                    "for _, n in ipairs({ 'encode', 'decode' }) do s[n] = function(...) local ok, r = pcall(j[n], ...) if ok then return r end return nil, r end end return s", "=cjson.safe", 1);
        }

        public static int luaopen_cjson(IntPtr L)
        {
            if (!OpenNative(L, "cjson.so", "luaopen_cjson")) PushJson(L, false);
            return Publish(L, "cjson");
        }

        public static int luaopen_cjson_safe(IntPtr L)
        {
            if (!OpenNative(L, "cjson.so", "luaopen_cjson_safe")) PushJson(L, true);
            return Publish(L, "cjson.safe");
        }

        public static int luaopen_lpeg(IntPtr L)
        {
            // Without the native library, require 'lpeg' still succeeds, but the module is a table
            // whose every field lookup raises an error. So the first use of lpeg.P or any other
            // member fails instead of working.
            if (!OpenNative(L, "lpeg.so", "luaopen_lpeg"))
                LoadChunk(L, "return setmetatable({}, { __index = function(_, k) error('lpeg.' .. tostring(k) .. ': lpeg is not installed (Debian lua-lpeg)', 2) end })", "=lpeg", 0);
            return Publish(L, "lpeg");
        }

        public static int luaopen_struct(IntPtr L)
        {
            LuaState.Get(L).PushHelper(L, "struct");
            return Publish(L, "struct");
        }

        // no script in the repository uses pb, socket or mime: empty modules keep require working
        public static int luaopen_pb(IntPtr L)
        {
            lua_newtable(L);
            return Publish(L, "pb");
        }

        public static int luaopen_socket_core(IntPtr L)
        {
            lua_newtable(L);
            return Publish(L, "socket.core");
        }

        public static int luaopen_mime_core(IntPtr L)
        {
            lua_newtable(L);
            return Publish(L, "mime.core");
        }
    }
}
