/*
 * Declares the pool fetch callback, which takes a path, an instance and userData and is kept out
 * of the Lua bindings.
 */
using UnityEngine;
using LuaInterface;

namespace calrivio
{
    [NoToLuaAttribute]
    public delegate void GameObjectFetchCallback(string path, GameObject ins, object userData);
	
}
