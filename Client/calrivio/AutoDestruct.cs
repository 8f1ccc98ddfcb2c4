/*
 * Declares a self-destroying object contract: a lifetime, a callback given the GameObject, and
 * StartDestroy to begin it.
 */
using LuaInterface;
using UnityEngine;

namespace calrivio
{
    public delegate void GameObjectAutoDestructCallback(GameObject ins);

    //For calrivio-Base.Asset.AutoDestruct.cs
    public interface IAutoDestruct
    {
        float LifeTime { get; set; }
        GameObjectAutoDestructCallback AutoDestructCallback { get; set; }
        void StartDestroy();
    }
}
