// Stand-in for tolua#'s value-type marshalling: Unity structs travel as Lua tables carrying their Lua-side class (prelude.lua).
using System;
using UnityEngine;

namespace LuaInterface
{
    public static partial class ToLua
    {
        static void Vec(IntPtr L, ValueClass vc, float a, float b, float c, float d, int n)
        {
            S(L).PushValueTable(L, vc, a, b, c, d, n);
        }

        public static void Push(IntPtr L, Vector3 v) { Vec(L, ValueClass.Vector3, v.x, v.y, v.z, 0, 3); }
        public static void Push(IntPtr L, Vector2 v) { Vec(L, ValueClass.Vector2, v.x, v.y, 0, 0, 2); }
        public static void Push(IntPtr L, Vector4 v) { Vec(L, ValueClass.Vector4, v.x, v.y, v.z, v.w, 4); }
        public static void Push(IntPtr L, Quaternion q) { Vec(L, ValueClass.Quaternion, q.x, q.y, q.z, q.w, 4); }
        public static void Push(IntPtr L, Color c) { Vec(L, ValueClass.Color, c.r, c.g, c.b, c.a, 4); }

        public static void Push(IntPtr L, Ray r)
        {
            LuaDLL.lua_createtable(L, 0, 2);
            Push(L, r.origin);
            LuaDLL.lua_rawsetS(L, -2, "origin");
            Push(L, r.direction);
            LuaDLL.lua_rawsetS(L, -2, "direction");
            S(L).SetValueMeta(L, ValueClass.Ray);
        }

        public static void Push(IntPtr L, Bounds b)
        {
            LuaDLL.lua_createtable(L, 0, 2);
            Push(L, b.center);
            LuaDLL.lua_rawsetS(L, -2, "center");
            Push(L, b.extents);
            LuaDLL.lua_rawsetS(L, -2, "extents");
            S(L).SetValueMeta(L, ValueClass.Bounds);
        }

        public static void PushLayerMask(IntPtr L, LayerMask m)
        {
            LuaDLL.lua_createtable(L, 0, 1);
            LuaDLL.lua_pushinteger(L, m.value);
            LuaDLL.lua_rawsetS(L, -2, "value");
            S(L).SetValueMeta(L, ValueClass.LayerMask);
        }

        public static void Push(IntPtr L, LayerMask m) { PushLayerMask(L, m); }

        public static void Push(IntPtr L, Touch t)
        {
            LuaDLL.lua_createtable(L, 0, 7);
            LuaDLL.lua_pushinteger(L, t.fingerId);
            LuaDLL.lua_rawsetS(L, -2, "fingerId");
            Push(L, t.position);
            LuaDLL.lua_rawsetS(L, -2, "position");
            Push(L, t.position);
            LuaDLL.lua_rawsetS(L, -2, "rawPosition");
            Push(L, t.deltaPosition);
            LuaDLL.lua_rawsetS(L, -2, "deltaPosition");
            LuaDLL.lua_pushnumber(L, t.deltaTime);
            LuaDLL.lua_rawsetS(L, -2, "deltaTime");
            LuaDLL.lua_pushinteger(L, t.tapCount);
            LuaDLL.lua_rawsetS(L, -2, "tapCount");
            Push(L, (Enum)t.phase);
            LuaDLL.lua_rawsetS(L, -2, "phase");
            S(L).SetValueMeta(L, ValueClass.Touch);
        }

        static bool PushUnityValue(IntPtr L, object o)
        {
            switch (o)
            {
                case Vector3 v3: Push(L, v3); return true;
                case Vector2 v2: Push(L, v2); return true;
                case Vector4 v4: Push(L, v4); return true;
                case Quaternion q: Push(L, q); return true;
                case Color c: Push(L, c); return true;
                case Ray r: Push(L, r); return true;
                case Bounds b: Push(L, b); return true;
                case LayerMask m: PushLayerMask(L, m); return true;
                case Touch t: Push(L, t); return true;
            }
            return PushMoreValues(L, o);
        }

        static float Field(IntPtr L, int t, string k)
        {
            LuaDLL.lua_pushstring(L, k);
            LuaDLL.lua_rawget(L, t);
            float f = (float)LuaDLL.lua_tonumber(L, -1);
            LuaDLL.lua_pop(L, 1);
            return f;
        }

        static int Table(IntPtr L, int pos, string what)
        {
            if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TTABLE)
                throw new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, what, LuaDLL.luaL_typename(L, pos)));
            return LuaDLL.lua_absindex(L, pos);
        }

        static Vector3 SubVector3(IntPtr L, int t, string k)
        {
            LuaDLL.lua_pushstring(L, k);
            LuaDLL.lua_rawget(L, t);
            Vector3 v = LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TTABLE ? ToVector3(L, -1) : Vector3.zero;
            LuaDLL.lua_pop(L, 1);
            return v;
        }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            int t = Table(L, pos, "Vector3");
            return new Vector3(Field(L, t, "x"), Field(L, t, "y"), Field(L, t, "z"));
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            int t = Table(L, pos, "Vector2");
            return new Vector2(Field(L, t, "x"), Field(L, t, "y"));
        }

        public static Vector4 ToVector4(IntPtr L, int pos)
        {
            int t = Table(L, pos, "Vector4");
            return new Vector4(Field(L, t, "x"), Field(L, t, "y"), Field(L, t, "z"), Field(L, t, "w"));
        }

        public static Quaternion ToQuaternion(IntPtr L, int pos)
        {
            int t = Table(L, pos, "Quaternion");
            return new Quaternion(Field(L, t, "x"), Field(L, t, "y"), Field(L, t, "z"), Field(L, t, "w"));
        }

        public static Color ToColor(IntPtr L, int pos)
        {
            int t = Table(L, pos, "Color");
            return new Color(Field(L, t, "r"), Field(L, t, "g"), Field(L, t, "b"), Field(L, t, "a"));
        }

        public static Ray ToRay(IntPtr L, int pos)
        {
            int t = Table(L, pos, "Ray");
            return new Ray(SubVector3(L, t, "origin"), SubVector3(L, t, "direction"));
        }

        public static Bounds ToBounds(IntPtr L, int pos)
        {
            int t = Table(L, pos, "Bounds");
            return new Bounds(SubVector3(L, t, "center"), SubVector3(L, t, "extents") * 2f);
        }

        public static LayerMask ToLayerMask(IntPtr L, int pos)
        {
            LayerMask m = new LayerMask();
            if (LuaDLL.lua_type(L, pos) == LuaTypes.LUA_TNUMBER) m.value = LuaDLL.lua_tointeger(L, pos);
            else m.value = (int)Field(L, Table(L, pos, "LayerMask"), "value");
            return m;
        }

        internal static ValueClass ValueClassOf(Type t)
        {
            if (t == typeof(Vector3)) return ValueClass.Vector3;
            if (t == typeof(Vector2)) return ValueClass.Vector2;
            if (t == typeof(Vector4)) return ValueClass.Vector4;
            if (t == typeof(Quaternion)) return ValueClass.Quaternion;
            if (t == typeof(Color)) return ValueClass.Color;
            if (t == typeof(Ray)) return ValueClass.Ray;
            if (t == typeof(Bounds)) return ValueClass.Bounds;
            if (t == typeof(LayerMask)) return ValueClass.LayerMask;
            if (t == typeof(Touch)) return ValueClass.Touch;
            return ValueClass.Count;
        }

        internal static Type TypeOfValueClass(ValueClass vc)
        {
            switch (vc)
            {
                case ValueClass.Vector3: return typeof(Vector3);
                case ValueClass.Vector2: return typeof(Vector2);
                case ValueClass.Vector4: return typeof(Vector4);
                case ValueClass.Quaternion: return typeof(Quaternion);
                case ValueClass.Color: return typeof(Color);
                case ValueClass.Ray: return typeof(Ray);
                case ValueClass.Bounds: return typeof(Bounds);
                case ValueClass.LayerMask: return typeof(LayerMask);
                case ValueClass.RaycastHit: return typeof(RaycastHit);
                case ValueClass.Touch: return typeof(Touch);
                default: return null;
            }
        }

        internal static ValueClass GetValueClass(IntPtr L, int pos)
        {
            return S(L).GetValueClass(L, pos);
        }

        static object ToUnityValue(IntPtr L, int pos)
        {
            switch (S(L).GetValueClass(L, pos))
            {
                case ValueClass.Vector3: return ToVector3(L, pos);
                case ValueClass.Vector2: return ToVector2(L, pos);
                case ValueClass.Vector4: return ToVector4(L, pos);
                case ValueClass.Quaternion: return ToQuaternion(L, pos);
                case ValueClass.Color: return ToColor(L, pos);
                case ValueClass.Ray: return ToRay(L, pos);
                case ValueClass.Bounds: return ToBounds(L, pos);
                case ValueClass.LayerMask: return ToLayerMask(L, pos);
                default: return null;
            }
        }
    }
}
