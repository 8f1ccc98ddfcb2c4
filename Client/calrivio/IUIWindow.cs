/*
 * Declares a single call that takes a GameObject for a UI window to check.
 */
using UnityEngine;
using LuaInterface;

namespace calrivio
{
    //For calrivio-Base.Gui.UIEvent.cs
    public interface IUIWindow
    {
        void CheckRecycleEventNotRemove(GameObject obj);
    }
}
