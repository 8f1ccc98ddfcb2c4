// Stand-in for tolua#'s RaycastHit marshalling (a Lua table of the hit's fields with the RaycastHit class).
using System;
using UnityEngine;

namespace LuaInterface
{
    public static partial class ToLua
    {
        public static void Push(IntPtr L, RaycastHit hit)
        {
            LuaDLL.lua_createtable(L, 0, 6);
            Push(L, hit.collider);
            LuaDLL.lua_rawsetS(L, -2, "collider");
            LuaDLL.lua_pushnumber(L, hit.distance);
            LuaDLL.lua_rawsetS(L, -2, "distance");
            Push(L, hit.normal);
            LuaDLL.lua_rawsetS(L, -2, "normal");
            Push(L, hit.point);
            LuaDLL.lua_rawsetS(L, -2, "point");
            Push(L, hit.rigidbody);
            LuaDLL.lua_rawsetS(L, -2, "rigidbody");
            Push(L, hit.transform);
            LuaDLL.lua_rawsetS(L, -2, "transform");
            S(L).SetValueMeta(L, ValueClass.RaycastHit);
        }

        static bool PushMoreValues(IntPtr L, object o)
        {
            if (!(o is RaycastHit)) return false;
            Push(L, (RaycastHit)o);
            return true;
        }
    }
}
