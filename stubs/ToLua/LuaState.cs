// Stand-in for tolua#'s LuaState: one Lua 5.4 VM with class/module registration, object table and calls, written from the project's calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    internal enum ValueClass { Vector3, Vector2, Vector4, Quaternion, Color, Ray, Bounds, LayerMask, RaycastHit, Touch, Count }

    public unsafe partial class LuaState : IDisposable
    {
        static readonly List<LuaState> s_states = new List<LuaState> { null };
        static volatile LuaState[] s_stateArr = new LuaState[1];
        static readonly List<LuaCSFunction> s_funcs = new List<LuaCSFunction>();
        // keyed by method and target: delegates of static methods all share one hash code
        static readonly Dictionary<(IntPtr, object), int> s_funcIds = new Dictionary<(IntPtr, object), int>();
        [ThreadStatic] static IntPtr t_curL;

        public IntPtr L;
        int m_id;
        int helperRef, wrapRef, tracebackRef, uboxRef, objectClassRef, gcFuncRef;
        internal readonly int[] valueRefs = new int[(int)ValueClass.Count];
        readonly List<int> m_tables = new List<int>();
        readonly List<bool> m_ownTable = new List<bool>();
        readonly Dictionary<Type, int> m_classRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> m_metaCache = new Dictionary<Type, int>();
        readonly Dictionary<Type, string> m_preloadTypes = new Dictionary<Type, string>();
        readonly List<object> m_objects = new List<object> { null };
        readonly List<int> m_serials = new List<int> { 0 };
        readonly Stack<int> m_freeIds = new Stack<int>();
        readonly Dictionary<object, int> m_objIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<object, object> m_enumBoxes = new Dictionary<object, object>();
        readonly ConcurrentQueue<int> m_pendingUnref = new ConcurrentQueue<int>();
        readonly List<LuaBaseRef> m_delayDispose = new List<LuaBaseRef>();
        readonly Dictionary<(IntPtr, IntPtr), WeakReference<LuaDelegate>> m_delegates = new Dictionary<(IntPtr, IntPtr), WeakReference<LuaDelegate>>();
        bool m_inPreload;

        public LuaState()
        {
            LuaFileUtils.EnsureNativeCore();
            L = LuaDLL.luaL_newstate();
            if (L == IntPtr.Zero) throw new LuaException("can't create a Lua state");
            lock (s_states)
            {
                m_id = s_states.Count;
                s_states.Add(this);
                s_stateArr = s_states.ToArray();
            }
            *(IntPtr*)(L - IntPtr.Size) = (IntPtr)m_id;
            LuaDLL.luaL_openlibs(L);
            LoadPrelude();
        }

        public IntPtr nativePointer
        {
            get { return L == IntPtr.Zero ? IntPtr.Zero : Cur; }
        }

        // the running thread when called from inside a Lua callback of this state, else the main thread
        internal IntPtr Cur
        {
            get
            {
                if (L == IntPtr.Zero) throw new LuaException("the Lua state is disposed");
                IntPtr c = t_curL;
                return c != IntPtr.Zero && c != L && OwnerId(c) == m_id ? c : L;
            }
        }

        static int OwnerId(IntPtr ptr)
        {
            return (int)*(IntPtr*)(ptr - IntPtr.Size);
        }

        public static LuaState Get(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero) return null;
            int id = OwnerId(ptr);
            LuaState[] arr = s_stateArr;
            return id > 0 && id < arr.Length ? arr[id] : null;
        }

        // ---- the single native entry point of every C# function ----

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
        static int Dispatch(IntPtr L)
        {
            IntPtr prev = t_curL;
            t_curL = L;
            try
            {
                int id = (int)LuaDLL.lua_tointegerx(L, LuaDLL.lua_upvalueindex(1), null);
                return s_funcs[id](L);
            }
            catch (Exception e)
            {
                try { return LuaDLL.toluaL_exception(L, e); }
                catch { return 0; }
            }
            finally
            {
                t_curL = prev;
            }
        }

        static int FuncId(LuaCSFunction fn)
        {
            lock (s_funcs)
            {
                int id;
                var key = (fn.Method.MethodHandle.Value, fn.Target);
                if (!s_funcIds.TryGetValue(key, out id))
                {
                    id = s_funcs.Count;
                    s_funcs.Add(fn);
                    s_funcIds.Add(key, id);
                }
                return id;
            }
        }

        internal static void PushRawFunction(IntPtr L, LuaCSFunction fn)
        {
            LuaDLL.lua_pushinteger(L, FuncId(fn));
            LuaDLL.lua_pushcclosure(L, (IntPtr)(delegate* unmanaged[Cdecl]<IntPtr, int>)&Dispatch, 1);
        }

        // pushes function(...) return check(cf(...)) end: errors of cf are raised by Lua with the script position
        internal void PushFunction(IntPtr L, LuaCSFunction fn)
        {
            if (fn == null)
            {
                LuaDLL.lua_pushnil(L);
                return;
            }
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, wrapRef);
            PushRawFunction(L, fn);
            if (LuaDLL.lua_pcall(L, 1, 1, 0) != 0) throw PopError(L, LuaDLL.lua_gettop(L) - 1);
        }

        LuaException PopError(IntPtr L, int top)
        {
            string msg = LuaDLL.lua_tostring(L, -1) ?? ("(error object is a " + LuaDLL.luaL_typename(L, -1) + " value)");
            LuaDLL.lua_settop(L, top);
            return new LuaException(msg);
        }

        void LoadPrelude()
        {
            byte[] code = null;
            var asm = typeof(LuaState).Assembly;
            foreach (string n in asm.GetManifestResourceNames())
            {
                if (!n.EndsWith("prelude.lua")) continue;
                using (var s = asm.GetManifestResourceStream(n))
                using (var ms = new MemoryStream())
                {
                    s.CopyTo(ms);
                    code = ms.ToArray();
                }
            }
            LoadBuffer(L, code, "=tolua_prelude");
            LuaDLL.lua_pushlightuserdata(L, LuaDLL.ErrorMarker);
            if (LuaDLL.lua_pcall(L, 1, 1, 0) != 0) throw PopError(L, 0);
            helperRef = LuaDLL.toluaL_ref(L);
            wrapRef = HelperRef("wrap");
            tracebackRef = HelperRef("traceback");
            PushHelper(L, "values");
            for (int i = 0; i < (int)ValueClass.Count; i++)
            {
                LuaDLL.lua_rawgeti(L, -1, i + 1);
                valueRefs[i] = LuaDLL.toluaL_ref(L);
            }
            LuaDLL.lua_pop(L, 1);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "v");
            LuaDLL.lua_rawsetS(L, -2, "__mode");
            LuaDLL.lua_setmetatable(L, -2);
            uboxRef = LuaDLL.toluaL_ref(L);
            PushRawFunction(L, CollectObject);
            gcFuncRef = LuaDLL.toluaL_ref(L);
            objectClassRef = NewClassRef(L, "object");
            m_classRefs[typeof(object)] = objectClassRef;
            int arrayRef = NewClassRef(L, "Array");
            m_classRefs[typeof(Array)] = arrayRef;
            PushTable(arrayRef, false);
            RegVar("Length", ArrayLength, null);
            RegFunction(".geti", ArrayGet);
            RegFunction(".seti", ArraySet);
            PopTable();
            int delegateRef = NewClassRef(L, "Delegate");
            m_classRefs[typeof(Delegate)] = delegateRef;
            PushTable(delegateRef, false);
            RegFunction("__call", DelegateCall);
            PopTable();
            int eventRef = NewClassRef(L, "EventObject");
            m_classRefs[typeof(EventObject)] = eventRef;
            PushTable(eventRef, false);
            RegFunction("__add", EventAdd);
            RegFunction("__sub", EventSub);
            PopTable();
            int enumRef = NewClassRef(L, "Enum");
            m_classRefs[typeof(Enum)] = enumRef;
            PushTable(enumRef, false);
            RegFunction("ToInt", EnumToInt);
            RegFunction("__tostring", ToLua.op_ToString);
            PopTable();
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
            LuaDLL.lua_pushstring(L, "typeof");
            PushFunction(L, TypeOf);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
            PushHelper(L, "searcher");
            PushFunction(L, LuaFileUtils.Searcher);
            if (LuaDLL.lua_pcall(L, 1, 0, 0) != 0) throw PopError(L, 0);
        }

        int HelperRef(string name)
        {
            PushHelper(L, name);
            return LuaDLL.toluaL_ref(L);
        }

        internal void PushHelper(IntPtr L, string name)
        {
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, helperRef);
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_remove(L, -2);
        }

        internal void CallHelper(IntPtr L, string name, int nargs, int nres)
        {
            int top = LuaDLL.lua_gettop(L) - nargs;
            PushHelper(L, name);
            LuaDLL.lua_insert(L, top + 1);
            if (LuaDLL.lua_pcall(L, nargs, nres, 0) != 0) throw PopError(L, top);
        }

        static void LoadBuffer(IntPtr L, byte[] code, string chunkName)
        {
            int r;
            fixed (byte* p = code) r = LuaDLL.luaL_loadbufferx(L, p, (UIntPtr)code.Length, chunkName, null);
            if (r != 0)
            {
                string msg = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_pop(L, 1);
                throw new LuaException(msg);
            }
        }

        internal void ProtectedSet(IntPtr L, int idx)
        {
            LuaDLL.lua_pushvalue(L, idx);
            LuaDLL.lua_insert(L, -3);
            CallHelper(L, "set", 3, 0);
        }

        internal void ProtectedGet(IntPtr L, int idx)
        {
            LuaDLL.lua_pushvalue(L, idx);
            LuaDLL.lua_insert(L, -2);
            CallHelper(L, "get", 2, 1);
        }

        // ---- object table: userdata holding an id, one userdata per object (weak ubox), freed by __gc ----

        // the userdata holds (id, serial): a finalizer of an older userdata of the same object frees nothing
        static int CollectObject(IntPtr L)
        {
            LuaState state = Get(L);
            IntPtr ud = LuaDLL.lua_touserdata(L, 1);
            if (state == null || ud == IntPtr.Zero) return 0;
            int id = ((int*)ud)[0];
            if (id > 0 && id < state.m_serials.Count && state.m_serials[id] == ((int*)ud)[1]) state.FreeId(id);
            return 0;
        }

        void FreeId(int id)
        {
            if (id <= 0 || id >= m_objects.Count) return;
            object o = m_objects[id];
            if (o == null) return;
            m_objIds.Remove(o);
            m_objects[id] = null;
            m_freeIds.Push(id);
        }

        internal void PushObject(IntPtr L, object o)
        {
            if (o == null)
            {
                LuaDLL.lua_pushnil(L);
                return;
            }
            if (o is Enum)
            {
                object canon;
                if (!m_enumBoxes.TryGetValue(o, out canon)) m_enumBoxes[o] = canon = o;
                o = canon;
            }
            int id;
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, uboxRef);
            if (m_objIds.TryGetValue(o, out id))
            {
                if (LuaDLL.lua_rawgeti(L, -1, id) == (int)LuaTypes.LUA_TUSERDATA)
                {
                    LuaDLL.lua_remove(L, -2);
                    return;
                }
                LuaDLL.lua_pop(L, 1);
            }
            else
            {
                id = m_freeIds.Count > 0 ? m_freeIds.Pop() : m_objects.Count;
                if (id == m_objects.Count)
                {
                    m_objects.Add(o);
                    m_serials.Add(0);
                }
                else m_objects[id] = o;
                m_objIds[o] = id;
            }
            int meta = GetMetaRefFor(L, o.GetType());
            int serial = ++m_serials[id];
            int* p = (int*)LuaDLL.lua_newuserdatauv(L, (UIntPtr)8, 0);
            p[0] = id;
            p[1] = serial;
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, meta);
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_pushvalue(L, -1);
            LuaDLL.lua_rawseti(L, -3, id);
            LuaDLL.lua_remove(L, -2);
        }

        internal object ToObject(IntPtr L, int idx)
        {
            if (LuaDLL.lua_type(L, idx) != LuaTypes.LUA_TUSERDATA || (int)LuaDLL.lua_rawlen(L, idx) != 8) return null;
            int id = *(int*)LuaDLL.lua_touserdata(L, idx);
            return id > 0 && id < m_objects.Count ? m_objects[id] : null;
        }

        // a struct changed in C# is written back into the userdata that carries it
        internal void SetBack(IntPtr L, int idx, object o)
        {
            if (LuaDLL.lua_type(L, idx) != LuaTypes.LUA_TUSERDATA || (int)LuaDLL.lua_rawlen(L, idx) != 8 || o == null) return;
            int id = *(int*)LuaDLL.lua_touserdata(L, idx);
            if (id <= 0 || id >= m_objects.Count || m_objects[id] == null) return;
            m_objIds.Remove(m_objects[id]);
            m_objects[id] = o;
            m_objIds[o] = id;
        }

        int GetMetaRefFor(IntPtr L, Type type)
        {
            int r;
            if (m_metaCache.TryGetValue(type, out r)) return r;
            r = objectClassRef;
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (m_classRefs.TryGetValue(t, out r)) break;
                string mod;
                if (m_preloadTypes.TryGetValue(t, out mod))
                {
                    Require(L, mod);
                    if (m_classRefs.TryGetValue(t, out r)) break;
                }
                r = objectClassRef;
            }
            m_metaCache[type] = r;
            return r;
        }

        void Require(IntPtr L, string module)
        {
            LuaDLL.lua_getglobal(L, "require");
            LuaDLL.lua_pushstring(L, module);
            int top = LuaDLL.lua_gettop(L) - 2;
            if (LuaDLL.lua_pcall(L, 1, 0, 0) != 0) throw PopError(L, top);
        }

        int NewClassRef(IntPtr L, string name)
        {
            CallHelper(L, "newclass", 0, 1);
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, gcFuncRef);
            LuaDLL.lua_rawsetS(L, -2, "__gc");
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawsetS(L, -2, ".name");
            return LuaDLL.toluaL_ref(L);
        }

        int EnsureClass(IntPtr L, Type t)
        {
            int r;
            if (m_classRefs.TryGetValue(t, out r)) return r;
            string mod;
            if (m_preloadTypes.TryGetValue(t, out mod))
            {
                Require(L, mod);
                if (m_classRefs.TryGetValue(t, out r)) return r;
            }
            r = NewClassRef(L, t.Name);
            m_classRefs[t] = r;
            return r;
        }

        public int GetMetaReference(Type t)
        {
            int r;
            return m_classRefs.TryGetValue(t, out r) ? r : 0;
        }

        // ---- registration (tables held by registry refs, so nested preloads on other threads work) ----

        void PushTop(IntPtr L)
        {
            int r = m_tables.Count > 0 ? m_tables[m_tables.Count - 1] : -1;
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, r > 0 ? r : LuaDLL.LUA_RIDX_GLOBALS);
        }

        void PushTable(int reference, bool own)
        {
            m_tables.Add(reference);
            m_ownTable.Add(own);
        }

        void PopTable()
        {
            int i = m_tables.Count - 1;
            if (i < 0) return;
            if (m_ownTable[i]) LuaDLL.toluaL_unref(L, m_tables[i]);
            m_tables.RemoveAt(i);
            m_ownTable.RemoveAt(i);
        }

        public void BeginModule(string name)
        {
            IntPtr l = Cur;
            if (name == null || m_tables.Count == 0)
            {
                LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
                if (name != null)
                {
                    LuaDLL.lua_pushstring(l, name);
                    CallHelper(l, "module", 2, 1);
                }
            }
            else
            {
                PushTop(l);
                LuaDLL.lua_pushstring(l, name);
                CallHelper(l, "module", 2, 1);
            }
            PushTable(LuaDLL.toluaL_ref(l), true);
        }

        public void EndModule()
        {
            PopTable();
        }

        public void BeginPreModule(string name)
        {
            IntPtr l = Cur;
            LuaDLL.lua_pushstring(l, name ?? "");
            CallHelper(l, "modulepath", 1, 1);
            PushTable(LuaDLL.toluaL_ref(l), true);
        }

        public void EndPreModule(IntPtr L, int reference)
        {
            PopTable();
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, reference);
        }

        public void EndPreModule(int reference)
        {
            EndPreModule(Cur, reference);
        }

        int BeginType(Type t, Type baseType, string name, bool isEnum)
        {
            IntPtr l = Cur;
            if (isEnum) baseType = typeof(Enum);
            int baseRef = baseType != null ? EnsureClass(l, baseType) : 0;
            int cls;
            if (t == null) cls = NewClassRef(l, name);
            else if (!m_classRefs.TryGetValue(t, out cls)) m_classRefs[t] = cls = NewClassRef(l, name);
            LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, cls);
            if (m_tables.Count > 0) PushTop(l);
            else LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
            LuaDLL.lua_pushstring(l, name);
            if (baseRef != 0) LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, baseRef);
            else LuaDLL.lua_pushnil(l);
            CallHelper(l, "setup", 4, 0);
            m_metaCache.Clear();
            PushTable(cls, t == null);
            if (t != null && typeof(Delegate).IsAssignableFrom(t)) RegFunction("__call", DelegateCall);
            if (isEnum) RegFunction("__tostring", ToLua.op_ToString);
            return cls;
        }

        public int BeginClass(Type t, Type baseType, string name = null)
        {
            return BeginType(t, baseType, name ?? t.Name, false);
        }

        public void EndClass()
        {
            PopTable();
        }

        public int BeginEnum(Type t, string name = null)
        {
            return BeginType(t, null, name ?? t.Name, true);
        }

        public void EndEnum()
        {
            PopTable();
        }

        public void BeginStaticLibs(string name)
        {
            BeginType(null, null, name, false);
        }

        public void EndStaticLibs()
        {
            PopTable();
        }

        static int EnumToInt(IntPtr L)
        {
            object o = ToLua.ToObject(L, 1);
            LuaDLL.lua_pushinteger(L, o == null ? 0 : Convert.ToInt64(o));
            return 1;
        }

        // typeof(UnityEngine.UI.Button): the System.Type of a registered class table (or of a type name)
        static int TypeOf(IntPtr L)
        {
            LuaState state = Get(L);
            Type t = null;
            switch (LuaDLL.lua_type(L, 1))
            {
                case LuaTypes.LUA_TTABLE:
                    IntPtr p = LuaDLL.lua_topointer(L, 1);
                    foreach (var kv in state.m_classRefs)
                        if (state.RefPointer(kv.Value) == p) { t = kv.Key; break; }
                    if (t == null) t = ToLua.TypeOfValueClass(state.GetValueClassOfTable(L, p));
                    break;
                case LuaTypes.LUA_TSTRING:
                    t = ToLua.CheckMonoType(L, 1);
                    break;
                case LuaTypes.LUA_TUSERDATA:
                    object o = ToLua.ToObject(L, 1);
                    t = o as Type ?? (o == null ? null : o.GetType());
                    break;
            }
            ToLua.Push(L, t);
            return 1;
        }

        ValueClass GetValueClassOfTable(IntPtr l, IntPtr p)
        {
            for (int i = 0; i < (int)ValueClass.Count; i++)
                if (RefPointer(valueRefs[i]) == p) return (ValueClass)i;
            return ValueClass.Count;
        }

        // a C# delegate pushed to Lua is called like a function
        static int DelegateCall(IntPtr L)
        {
            Delegate d = ToLua.ToObject(L, 1) as Delegate;
            if (d == null) throw new LuaException("attempt to call a null delegate");
            var invoke = d.GetType().GetMethod("Invoke");
            var ps = invoke.GetParameters();
            var args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++) args[i] = ToLua.CheckVarObject(L, i + 2, ps[i].ParameterType);
            object r;
            try { r = d.DynamicInvoke(args); }
            catch (System.Reflection.TargetInvocationException e) { throw e.InnerException ?? e; }
            if (invoke.ReturnType == typeof(void)) return 0;
            ToLua.Push(L, r);
            return 1;
        }

        // obj.Event = obj.Event + f (or - f): the event's setter adds or removes f as a delegate of the event's type
        static int EventAdd(IntPtr L)
        {
            EventObject ev = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            ToLua.Push(L, ev + (Delegate)ToLua.CheckVarObject(L, 2, ev.type));
            return 1;
        }

        static int EventSub(IntPtr L)
        {
            EventObject ev = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            ToLua.Push(L, ev - (Delegate)ToLua.CheckVarObject(L, 2, ev.type));
            return 1;
        }

        // C# arrays in Lua: arr.Length and 0-based arr[i], as tolua gives them
        static int ArrayLength(IntPtr L)
        {
            Array a = (Array)ToLua.ToObject(L, 1);
            LuaDLL.lua_pushinteger(L, a.Length);
            return 1;
        }

        static int ArrayGet(IntPtr L)
        {
            Array a = (Array)ToLua.ToObject(L, 1);
            ToLua.Push(L, a.GetValue(LuaDLL.luaL_checkinteger(L, 2)));
            return 1;
        }

        static int ArraySet(IntPtr L)
        {
            Array a = (Array)ToLua.ToObject(L, 1);
            a.SetValue(ToLua.CheckVarObject(L, 3, a.GetType().GetElementType()), LuaDLL.luaL_checkinteger(L, 2));
            return 0;
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            IntPtr l = Cur;
            if (m_inPreload && m_tables.Count > 0 && m_tables[m_tables.Count - 1] == -2)
            {
                AddPreLoad(name, func, null);
                return;
            }
            PushTop(l);
            LuaDLL.lua_pushstring(l, name);
            PushFunction(l, func);
            LuaDLL.lua_rawset(l, -3);
            LuaDLL.lua_pop(l, 1);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            IntPtr l = Cur;
            PushTop(l);
            int t = LuaDLL.lua_gettop(l);
            if (get != null) SetAccessor(l, t, ".get", name, get);
            if (set != null) SetAccessor(l, t, ".set", name, set);
            LuaDLL.lua_settop(l, t - 1);
        }

        void SetAccessor(IntPtr l, int t, string side, string name, LuaCSFunction fn)
        {
            LuaDLL.lua_pushstring(l, side);
            LuaDLL.lua_rawget(l, t);
            if (LuaDLL.lua_type(l, -1) != LuaTypes.LUA_TTABLE)
            {
                LuaDLL.lua_pop(l, 1);
                return;
            }
            LuaDLL.lua_pushstring(l, name);
            PushFunction(l, fn);
            LuaDLL.lua_rawset(l, -3);
            LuaDLL.lua_pop(l, 1);
        }

        public void RegConstant(string name, double d)
        {
            IntPtr l = Cur;
            PushTop(l);
            LuaDLL.lua_pushstring(l, name);
            LuaDLL.lua_pushnumber(l, d);
            LuaDLL.lua_rawset(l, -3);
            LuaDLL.lua_pop(l, 1);
        }

        public void BeginPreLoad()
        {
            m_inPreload = true;
            PushTable(-2, false);
        }

        public void EndPreLoad()
        {
            m_inPreload = false;
            int i = m_tables.Count - 1;
            if (i >= 0 && m_tables[i] == -2)
            {
                m_tables.RemoveAt(i);
                m_ownTable.RemoveAt(i);
            }
        }

        public void AddPreLoad(string name, LuaCSFunction func, Type type)
        {
            IntPtr l = Cur;
            LuaDLL.lua_pushstring(l, name);
            PushFunction(l, func);
            LuaDLL.lua_pushboolean(l, type == null);
            CallHelper(l, "addpreload", 3, 0);
            if (type != null) m_preloadTypes[type] = name;
        }

        // ---- running code ----

        public void Start()
        {
            Collect();
        }

        public void DoString(string chunk, string chunkName = "LuaState.cs")
        {
            DoBuffer(Encoding.UTF8.GetBytes(chunk), chunkName.StartsWith("@") || chunkName.StartsWith("=") ? chunkName : "@" + chunkName, 0);
        }

        public void LuaDoString(string chunk, string chunkName = "LuaState.cs")
        {
            DoString(chunk, chunkName);
        }

        public void DoFile(string fileName)
        {
            byte[] code = LuaFileUtils.Instance.ReadFile(fileName);
            if (code == null) throw new LuaException(string.Format("cannot open {0}: no such file in the search paths", fileName));
            DoBuffer(code, "@" + fileName, 0);
        }

        int DoBuffer(byte[] code, string chunkName, int nres)
        {
            IntPtr l = Cur;
            ProcessPending(l);
            LuaDLL.lua_checkstack(l, 24);
            int top = LuaDLL.lua_gettop(l);
            LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, tracebackRef);
            LoadBufferOrPop(l, code, chunkName, top);
            if (LuaDLL.lua_pcall(l, 0, nres, top + 1) != 0) throw PopError(l, top);
            if (nres == 0) LuaDLL.lua_settop(l, top);
            return top;
        }

        void LoadBufferOrPop(IntPtr l, byte[] code, string chunkName, int top)
        {
            try { LoadBuffer(l, code, chunkName); }
            catch { LuaDLL.lua_settop(l, top); throw; }
        }

        /// <summary>
        /// In this stub each call makes a new LuaFunction that holds its own registry reference,
        /// which is why the Call helpers below dispose it with using. tolua#'s GetFunction caches
        /// functions by name and hands back the cached one with its count raised.
        /// </summary>
        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            IntPtr l = Cur;
            ProcessPending(l);
            PushVariable(l, name);
            if (LuaDLL.lua_type(l, -1) != LuaTypes.LUA_TFUNCTION)
            {
                LuaDLL.lua_pop(l, 1);
                if (beLogMiss) Debugger.Log("Lua function {0} not exists", name);
                return null;
            }
            return new LuaFunction(LuaDLL.toluaL_ref(l), this);
        }

        public LuaTable GetTable(string name, bool beLogMiss = true)
        {
            IntPtr l = Cur;
            ProcessPending(l);
            PushVariable(l, name);
            if (LuaDLL.lua_type(l, -1) != LuaTypes.LUA_TTABLE)
            {
                LuaDLL.lua_pop(l, 1);
                if (beLogMiss) Debugger.Log("Lua table {0} not exists", name);
                return null;
            }
            return new LuaTable(LuaDLL.toluaL_ref(l), this);
        }

        // "a.b.c" looked up from the globals, through metamethods, protected
        void PushVariable(IntPtr l, string name)
        {
            LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
            foreach (string part in name.Split('.'))
            {
                if (LuaDLL.lua_type(l, -1) != LuaTypes.LUA_TTABLE && LuaDLL.lua_type(l, -1) != LuaTypes.LUA_TUSERDATA)
                {
                    LuaDLL.lua_pop(l, 1);
                    LuaDLL.lua_pushnil(l);
                    return;
                }
                LuaDLL.lua_pushstring(l, part);
                ProtectedGet(l, -2);
                LuaDLL.lua_remove(l, -2);
            }
        }

        /// <summary>
        /// This stub gives the indexer only a getter. tolua#'s LuaState also lets a value be
        /// assigned at a dotted path through this indexer.
        /// </summary>
        public object this[string fullPath]
        {
            get
            {
                IntPtr l = Cur;
                PushVariable(l, fullPath);
                object o = ToLua.ToVarObject(l, -1);
                LuaDLL.lua_pop(l, 1);
                return o;
            }
        }

        public int BeginPCall(int reference)
        {
            IntPtr l = Cur;
            LuaDLL.lua_checkstack(l, 24);
            LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, tracebackRef);
            int errfunc = LuaDLL.lua_gettop(l);
            LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, reference);
            return errfunc;
        }

        public void PCall(int args, int oldTop)
        {
            IntPtr l = Cur;
            if (LuaDLL.lua_pcall(l, args, LuaDLL.LUA_MULTRET, oldTop) != 0) throw PopError(l, oldTop - 1);
        }

        public void EndPCall(int oldTop)
        {
            LuaDLL.lua_settop(Cur, oldTop - 1);
        }

        public void Call(string funcName, bool beLogMiss)
        {
            using (LuaFunction f = GetFunction(funcName, beLogMiss)) if (f != null) f.Call();
        }

        public void Call<T1>(string funcName, T1 a1, bool beLogMiss)
        {
            using (LuaFunction f = GetFunction(funcName, beLogMiss)) if (f != null) f.Call(a1);
        }

        public void Call<T1, T2>(string funcName, T1 a1, T2 a2, bool beLogMiss)
        {
            using (LuaFunction f = GetFunction(funcName, beLogMiss)) if (f != null) f.Call(a1, a2);
        }

        public void Call<T1, T2, T3>(string funcName, T1 a1, T2 a2, T3 a3, bool beLogMiss)
        {
            using (LuaFunction f = GetFunction(funcName, beLogMiss)) if (f != null) f.Call(a1, a2, a3);
        }

        public void Call<T1, T2, T3, T4>(string funcName, T1 a1, T2 a2, T3 a3, T4 a4, bool beLogMiss)
        {
            using (LuaFunction f = GetFunction(funcName, beLogMiss)) if (f != null) f.Call(a1, a2, a3, a4);
        }

        public void Call<T1, T2, T3, T4, T5>(string funcName, T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, bool beLogMiss)
        {
            using (LuaFunction f = GetFunction(funcName, beLogMiss)) if (f != null) f.Call(a1, a2, a3, a4, a5);
        }

        // ---- opening native or C# libraries: the module is left on the stack ----

        public void OpenLibs(LuaCSFunction open)
        {
            IntPtr l = Cur;
            int top = LuaDLL.lua_gettop(l);
            PushRawFunction(l, open);
            if (LuaDLL.lua_pcall(l, 0, LuaDLL.LUA_MULTRET, 0) != 0) throw PopError(l, top);
            if (LuaDLL.lua_gettop(l) > top && LuaDLL.lua_type(l, top + 1) == LuaTypes.LUA_TLIGHTUSERDATA && LuaDLL.lua_touserdata(l, top + 1) == LuaDLL.ErrorMarker)
            {
                string msg = LuaDLL.lua_tostring(l, top + 2);
                LuaDLL.lua_settop(l, top);
                throw new LuaException(msg);
            }
            LuaDLL.lua_settop(l, top + 1);
        }

        // ---- references and the objects they hold ----

        internal void Unref(int reference)
        {
            if (L != IntPtr.Zero && reference > 0) LuaDLL.toluaL_unref(L, reference);
        }

        internal void DelayUnref(int reference)
        {
            m_pendingUnref.Enqueue(reference);
        }

        void ProcessPending(IntPtr l)
        {
            int r;
            while (m_pendingUnref.TryDequeue(out r)) Unref(r);
        }

        public void DelayDispose(LuaBaseRef br)
        {
            if (br != null) m_delayDispose.Add(br);
        }

        public void Collect()
        {
            if (L == IntPtr.Zero) return;
            for (int i = 0; i < m_delayDispose.Count; i++) m_delayDispose[i].Dispose();
            m_delayDispose.Clear();
            ProcessPending(L);
        }

        public void CheckTop()
        {
            if (L == IntPtr.Zero) return;
            int top = LuaDLL.lua_gettop(L);
            if (top != 0)
            {
                Debugger.LogWarning("Lua stack top is {0}", top);
                LuaDLL.lua_settop(L, 0);
            }
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func)
        {
            return GetLuaDelegate(func, null);
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func, LuaTable self)
        {
            if (func == null) return null;
            WeakReference<LuaDelegate> w;
            LuaDelegate d;
            if (m_delegates.TryGetValue((func.Pointer, self == null ? IntPtr.Zero : self.Pointer), out w) && w.TryGetTarget(out d)) return d;
            return null;
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func)
        {
            AddLuaDelegate(target, func, null);
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func, LuaTable self)
        {
            if (target == null || func == null) return;
            m_delegates[(func.Pointer, self == null ? IntPtr.Zero : self.Pointer)] = new WeakReference<LuaDelegate>(target);
        }

        internal IntPtr RefPointer(int reference)
        {
            IntPtr l = Cur;
            LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, reference);
            IntPtr p = LuaDLL.lua_topointer(l, -1);
            LuaDLL.lua_pop(l, 1);
            return p;
        }

        // ---- value tables (Vector3 ...) ----

        internal void PushValueTable(IntPtr l, ValueClass vc, float a, float b, float c, float d, int n)
        {
            LuaDLL.lua_createtable(l, 0, n);
            string[] names = vc == ValueClass.Color ? s_colorFields : s_vecFields;
            float[] v = { a, b, c, d };
            for (int i = 0; i < n; i++)
            {
                LuaDLL.lua_pushstring(l, names[i]);
                LuaDLL.lua_pushnumber(l, v[i]);
                LuaDLL.lua_rawset(l, -3);
            }
            SetValueMeta(l, vc);
        }

        internal void SetValueMeta(IntPtr l, ValueClass vc)
        {
            LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, valueRefs[(int)vc]);
            LuaDLL.lua_setmetatable(l, -2);
        }

        internal ValueClass GetValueClass(IntPtr l, int idx)
        {
            if (LuaDLL.lua_type(l, idx) != LuaTypes.LUA_TTABLE || LuaDLL.lua_getmetatable(l, idx) == 0) return ValueClass.Count;
            IntPtr mt = LuaDLL.lua_topointer(l, -1);
            LuaDLL.lua_pop(l, 1);
            if (m_valuePtrs == null)
            {
                m_valuePtrs = new IntPtr[(int)ValueClass.Count];
                for (int i = 0; i < m_valuePtrs.Length; i++)
                {
                    LuaDLL.lua_rawgeti(l, LuaIndexes.LUA_REGISTRYINDEX, valueRefs[i]);
                    m_valuePtrs[i] = LuaDLL.lua_topointer(l, -1);
                    LuaDLL.lua_pop(l, 1);
                }
            }
            for (int i = 0; i < m_valuePtrs.Length; i++)
                if (m_valuePtrs[i] == mt) return (ValueClass)i;
            return ValueClass.Count;
        }

        IntPtr[] m_valuePtrs;

        static readonly string[] s_vecFields = { "x", "y", "z", "w" };
        static readonly string[] s_colorFields = { "r", "g", "b", "a" };

        public void Dispose()
        {
            if (L == IntPtr.Zero) return;
            IntPtr l = L;
            m_delayDispose.Clear();
            LuaDLL.lua_close(l);
            L = IntPtr.Zero;
            lock (s_states)
            {
                s_states[m_id] = null;
                s_stateArr = s_states.ToArray();
            }
            LuaCoroutine.Forget(this);
            m_objects.Clear();
            m_objIds.Clear();
            GC.SuppressFinalize(this);
        }
    }
}
