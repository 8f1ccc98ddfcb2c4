/*
 * Declares a long-run callback taking an object, kept out of the Lua bindings, and an IsActive
 * query.
 */
using UnityEngine;
using calrivio;
using LuaInterface;

namespace calrivio
{
    [NoToLuaAttribute]
    public delegate void LongRunCallback(object obj);

    //For LuaJIT-3rdparty.FXMaker.cs
    public interface IFXMaker
    {
        bool IsActive();
    }
}
