// Stand-in for tolua#'s LuaBaseRef/LuaFunction/LuaTable/LuaDelegate and small value holders, written from the project's calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        /// <summary>
        /// The skip argument is ignored in this stub. tolua#'s LuaException uses it to drop that
        /// many caller frames from the stack trace it records for the error.
        /// </summary>
        public LuaException(string msg, Exception e = null, int skip = 1) : base(msg, e)
        {
        }
    }

    public abstract class LuaBaseRef : IDisposable
    {
        public string name = null;
        protected int reference = -1;
        protected LuaState luaState;
        protected bool beDisposed;
        IntPtr m_ptr;

        protected LuaBaseRef()
        {
        }

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        ~LuaBaseRef()
        {
            if (!beDisposed && luaState != null && reference > 0) luaState.DelayUnref(reference);
        }

        /// <summary>
        /// In this stub the first Dispose releases the registry reference, and there is no AddRef.
        /// tolua#'s LuaBaseRef keeps a count that AddRef raises, and it frees the reference only
        /// once that count falls to zero.
        /// </summary>
        public virtual void Dispose()
        {
            if (beDisposed) return;
            beDisposed = true;
            if (luaState != null) luaState.Unref(reference);
            GC.SuppressFinalize(this);
        }

        public LuaState GetLuaState()
        {
            return luaState;
        }

        public int GetReference()
        {
            return reference;
        }

        public bool IsAlive
        {
            get { return !beDisposed && luaState != null && luaState.L != IntPtr.Zero; }
        }

        public void Push()
        {
            LuaDLL.lua_getref(Alive().Cur, reference);
        }

        protected LuaState Alive()
        {
            if (!IsAlive) throw new LuaException("the Lua reference or its state is disposed");
            return luaState;
        }

        internal IntPtr Pointer
        {
            get
            {
                if (m_ptr == IntPtr.Zero && IsAlive) m_ptr = luaState.RefPointer(reference);
                return m_ptr;
            }
        }

        public override bool Equals(object o)
        {
            LuaBaseRef r = o as LuaBaseRef;
            return !ReferenceEquals(r, null) && (ReferenceEquals(this, r) || (luaState == r.luaState && Pointer != IntPtr.Zero && Pointer == r.Pointer));
        }

        public override int GetHashCode()
        {
            return Pointer.GetHashCode();
        }

        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
            return a.Equals(b);
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b)
        {
            return !(a == b);
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        struct Frame
        {
            public IntPtr L;
            public int Pos;
            public int Read;
        }

        readonly List<Frame> m_frames = new List<Frame>();

        public LuaFunction(int reference, LuaState state) : base(reference, state)
        {
        }

        IntPtr TopL
        {
            get { return m_frames[m_frames.Count - 1].L; }
        }

        public int BeginPCall()
        {
            if (!IsAlive) throw new LuaException("the Lua function or its state is disposed");
            IntPtr l = luaState.Cur;
            int pos = luaState.BeginPCall(reference);
            m_frames.Add(new Frame { L = l, Pos = pos, Read = pos + 1 });
            return pos;
        }

        public void PCall()
        {
            Frame f = m_frames[m_frames.Count - 1];
            int nargs = LuaDLL.lua_gettop(f.L) - f.Pos - 1;
            if (LuaDLL.lua_pcall(f.L, nargs, LuaDLL.LUA_MULTRET, f.Pos) != 0)
            {
                string msg = LuaDLL.lua_tostring(f.L, -1) ?? "error object is not a string";
                LuaDLL.lua_settop(f.L, f.Pos - 1);
                m_frames.RemoveAt(m_frames.Count - 1);
                throw new LuaException(msg);
            }
        }

        public void EndPCall()
        {
            if (m_frames.Count == 0) return;
            Frame f = m_frames[m_frames.Count - 1];
            m_frames.RemoveAt(m_frames.Count - 1);
            if (luaState.L != IntPtr.Zero) LuaDLL.lua_settop(f.L, f.Pos - 1);
        }

        int NextResult()
        {
            int i = m_frames.Count - 1;
            Frame f = m_frames[i];
            int pos = f.Read++;
            m_frames[i] = f;
            return pos;
        }

        public void Push(object o)
        {
            ToLua.Push(TopL, o);
        }

        public void Push<T>(T o)
        {
            ToLua.PushGeneric(TopL, o);
        }

        public double CheckNumber() { return LuaDLL.luaL_checknumber(TopL, NextResult()); }
        public bool CheckBoolean() { return LuaDLL.luaL_checkboolean(TopL, NextResult()); }
        public string CheckString() { return ToLua.CheckString(TopL, NextResult()); }
        public long CheckLong() { return LuaDLL.tolua_checkint64(TopL, NextResult()); }
        public ulong CheckULong() { return (ulong)LuaDLL.tolua_checkint64(TopL, NextResult()); }
        public LuaTable CheckLuaTable() { return ToLua.CheckLuaTable(TopL, NextResult()); }
        public LuaFunction CheckLuaFunction() { return ToLua.CheckLuaFunction(TopL, NextResult()); }
        public object CheckObject(Type t) { return ToLua.CheckObject(TopL, NextResult(), t); }
        public T CheckValue<T>() { return StackTraits<T>.Check(TopL, NextResult()); }
        public void Call()
        {
            if (luaState == null) return; // an unbound function (e.g. an empty invoker): nothing to call
            BeginPCall();
            PCall();
            EndPCall();
        }

        public void Call<T1>(T1 a1)
        {
            if (luaState == null) return;
            BeginPCall();
            Push(a1);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2>(T1 a1, T2 a2)
        {
            if (luaState == null) return;
            BeginPCall();
            Push(a1); Push(a2);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3>(T1 a1, T2 a2, T3 a3)
        {
            if (luaState == null) return;
            BeginPCall();
            Push(a1); Push(a2); Push(a3);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4)
        {
            if (luaState == null) return;
            BeginPCall();
            Push(a1); Push(a2); Push(a3); Push(a4);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4, T5>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5)
        {
            if (luaState == null) return;
            BeginPCall();
            Push(a1); Push(a2); Push(a3); Push(a4); Push(a5);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4, T5, T6>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6)
        {
            if (luaState == null) return;
            BeginPCall();
            Push(a1); Push(a2); Push(a3); Push(a4); Push(a5); Push(a6);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4, T5, T6, T7>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7)
        {
            if (luaState == null) return;
            BeginPCall();
            Push(a1); Push(a2); Push(a3); Push(a4); Push(a5); Push(a6); Push(a7);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3, T4, T5, T6, T7, T8>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7, T8 a8)
        {
            if (luaState == null) return;
            BeginPCall();
            Push(a1); Push(a2); Push(a3); Push(a4); Push(a5); Push(a6); Push(a7); Push(a8);
            PCall();
            EndPCall();
        }

        R Result<R>()
        {
            PCall();
            R r = CheckValue<R>();
            EndPCall();
            return r;
        }

        public R Invoke<R>()
        {
            if (luaState == null) return default(R);
            BeginPCall();
            return Result<R>();
        }

        public R Invoke<T1, R>(T1 a1)
        {
            if (luaState == null) return default(R);
            BeginPCall();
            Push(a1);
            return Result<R>();
        }

        public R Invoke<T1, T2, R>(T1 a1, T2 a2)
        {
            if (luaState == null) return default(R);
            BeginPCall();
            Push(a1); Push(a2);
            return Result<R>();
        }

        public R Invoke<T1, T2, T3, R>(T1 a1, T2 a2, T3 a3)
        {
            if (luaState == null) return default(R);
            BeginPCall();
            Push(a1); Push(a2); Push(a3);
            return Result<R>();
        }

        public R Invoke<T1, T2, T3, T4, R>(T1 a1, T2 a2, T3 a3, T4 a4)
        {
            if (luaState == null) return default(R);
            BeginPCall();
            Push(a1); Push(a2); Push(a3); Push(a4);
            return Result<R>();
        }

        public R Invoke<T1, T2, T3, T4, T5, R>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5)
        {
            if (luaState == null) return default(R);
            BeginPCall();
            Push(a1); Push(a2); Push(a3); Push(a4); Push(a5);
            return Result<R>();
        }

        public R Invoke<T1, T2, T3, T4, T5, T6, R>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6)
        {
            if (luaState == null) return default(R);
            BeginPCall();
            Push(a1); Push(a2); Push(a3); Push(a4); Push(a5); Push(a6);
            return Result<R>();
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state)
        {
        }

        object Get(Action<IntPtr> pushKey)
        {
            IntPtr l = Alive().Cur;
            int top = LuaDLL.lua_gettop(l);
            LuaDLL.lua_getref(l, reference);
            pushKey(l);
            luaState.ProtectedGet(l, top + 1);
            object o = ToLua.ToVarObject(l, -1);
            LuaDLL.lua_settop(l, top);
            return o;
        }

        void Set(Action<IntPtr> pushKey, object value)
        {
            IntPtr l = Alive().Cur;
            int top = LuaDLL.lua_gettop(l);
            LuaDLL.lua_getref(l, reference);
            pushKey(l);
            ToLua.Push(l, value);
            try { luaState.ProtectedSet(l, top + 1); }
            finally { LuaDLL.lua_settop(l, top); }
        }

        public object this[string key]
        {
            get { return Get(l => LuaDLL.lua_pushstring(l, key)); }
            set { Set(l => LuaDLL.lua_pushstring(l, key), value); }
        }

        public object this[int key]
        {
            get { return Get(l => LuaDLL.lua_pushinteger(l, key)); }
            set { Set(l => LuaDLL.lua_pushinteger(l, key), value); }
        }

        public int Length
        {
            get
            {
                IntPtr l = Alive().Cur;
                LuaDLL.lua_getref(l, reference);
                int n = (int)LuaDLL.lua_rawlen(l, -1);
                LuaDLL.lua_pop(l, 1);
                return n;
            }
        }

        public LuaFunction GetLuaFunction(string key)
        {
            return this[key] as LuaFunction;
        }
    }

    public class LuaDelegate
    {
        public LuaFunction func = null;
        public LuaTable self = null;
        public MethodInfo method = null;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }

        public virtual void Dispose()
        {
            method = null;
            if (func != null) func.Dispose();
            if (self != null) self.Dispose();
            func = null;
            self = null;
        }
    }

    // bytes that reach Lua as a Lua string
    public class LuaByteBuffer
    {
        public byte[] buffer;

        public LuaByteBuffer(byte[] buf)
        {
            buffer = buf;
        }

        public int Length
        {
            get { return buffer == null ? 0 : buffer.Length; }
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class LuaByteBufferAttribute : Attribute
    {
    }

    public class LuaOut<T>
    {
    }
}
