// Stand-in for tolua#'s TypeChecker, TypeTraits<T>, StackTraits<T> and DelegateTraits<T>, written from the Wraps' and DelegateFactory's calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace LuaInterface
{
    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = null;

        public static void Init(Func<IntPtr, int, bool> check)
        {
            if (check != null) Check = check;
        }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = null;
        public static Func<IntPtr, int, T> Check = (L, pos) => (T)ToLua.CheckVarObject(L, pos, typeof(T));
    }

    public static class DelegateTraits<T>
    {
        static Func<LuaFunction, LuaTable, bool, T> s_factory;

        public static void Init(Func<LuaFunction, LuaTable, bool, T> factory)
        {
            s_factory = factory;
        }

        public static T Create(LuaFunction func)
        {
            return Create(func, null, false);
        }

        public static T Create(LuaFunction func, LuaTable self)
        {
            return Create(func, self, true);
        }

        static T Create(LuaFunction func, LuaTable self, bool flag)
        {
            if (s_factory == null) throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(typeof(T))));
            if (func == null) return s_factory(null, null, flag);
            LuaState state = func.GetLuaState();
            LuaDelegate ld = state.GetLuaDelegate(func, self);
            if (ld != null && ld.method != null)
            {
                Delegate cached = Delegate.CreateDelegate(typeof(T), ld, ld.method, false);
                if (cached != null) return (T)(object)cached;
            }
            T d = s_factory(func, self, flag);
            LuaDelegate target = ((Delegate)(object)d).Target as LuaDelegate;
            if (target != null) state.AddLuaDelegate(target, func, self);
            return d;
        }
    }

    // Type-based access to DelegateTraits<T> for converters that only know the System.Type
    internal static class DelegateTraits
    {
        static readonly Dictionary<Type, MethodInfo> s_create = new Dictionary<Type, MethodInfo>();

        public static object Create(Type t, LuaFunction func, LuaTable self)
        {
            MethodInfo m;
            lock (s_create)
            {
                if (!s_create.TryGetValue(t, out m))
                {
                    m = typeof(DelegateTraits<>).MakeGenericType(t).GetMethod("Create", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(LuaFunction), typeof(LuaTable), typeof(bool) }, null);
                    s_create[t] = m;
                }
            }
            try
            {
                return m.Invoke(null, new object[] { func, self, self != null });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return CheckType<T1>(L, pos);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return CheckType<T1>(L, pos) && CheckType<T2>(L, pos + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
        {
            return CheckType<T1>(L, pos) && CheckType<T2>(L, pos + 1) && CheckType<T3>(L, pos + 2);
        }

        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2, T3>(L, pos) && CheckType<T4>(L, pos + 3);
        }

        public static bool CheckTypes<T1, T2, T3, T4, T5>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2, T3, T4>(L, pos) && CheckType<T5>(L, pos + 4);
        }

        public static bool CheckTypes<T1, T2, T3, T4, T5, T6>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2, T3, T4, T5>(L, pos) && CheckType<T6>(L, pos + 5);
        }

        public static bool CheckType<T>(IntPtr L, int pos)
        {
            Func<IntPtr, int, bool> check = TypeTraits<T>.Check;
            return check != null ? check(L, pos) : CheckType(typeof(T), L, pos);
        }

        public static bool CheckEnumType(Type type, IntPtr L, int pos)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            if (lt == LuaTypes.LUA_TNUMBER) return true;
            object o = lt == LuaTypes.LUA_TUSERDATA ? ToLua.ToObject(L, pos) : null;
            return o != null && o.GetType() == type;
        }

        public static bool CheckDelegateType(Type type, IntPtr L, int pos)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            if (lt == LuaTypes.LUA_TNIL || lt == LuaTypes.LUA_TNONE || lt == LuaTypes.LUA_TFUNCTION) return true;
            object o = lt == LuaTypes.LUA_TUSERDATA ? ToLua.ToObject(L, pos) : null;
            return o != null && type.IsInstanceOfType(o);
        }

        public static bool CheckType(Type t, IntPtr L, int pos)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(LuaOut<>)) return true;
            if (t == typeof(object)) return lt != LuaTypes.LUA_TNONE;
            if (lt == LuaTypes.LUA_TNIL || lt == LuaTypes.LUA_TNONE)
                return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
            Type u = Nullable.GetUnderlyingType(t);
            if (u != null) t = u;
            if (t == typeof(string)) return lt == LuaTypes.LUA_TSTRING;
            if (t == typeof(bool)) return lt == LuaTypes.LUA_TBOOLEAN;
            if (t.IsEnum) return CheckEnumType(t, L, pos);
            if (t.IsPrimitive || t == typeof(decimal)) return lt == LuaTypes.LUA_TNUMBER;
            if (t == typeof(LuaFunction)) return lt == LuaTypes.LUA_TFUNCTION;
            if (t == typeof(LuaTable)) return lt == LuaTypes.LUA_TTABLE;
            if (typeof(Delegate).IsAssignableFrom(t)) return CheckDelegateType(t, L, pos);
            ValueClass vc = ToLua.ValueClassOf(t);
            if (vc != ValueClass.Count) return lt == LuaTypes.LUA_TTABLE && ToLua.GetValueClass(L, pos) == vc;
            if (lt == LuaTypes.LUA_TSTRING) return t == typeof(byte[]) || t == typeof(LuaByteBuffer);
            if (lt == LuaTypes.LUA_TTABLE) return t.IsArray;
            if (lt != LuaTypes.LUA_TUSERDATA) return false;
            object o = ToLua.ToObject(L, pos);
            return o != null && t.IsInstanceOfType(o);
        }
    }
}
