/*
 * Runs the configured Lua source through the shared Lua state when the cutscene event fires.
 * Nothing happens when the text is empty or no Lua state is available.
 */
using UnityEngine;
using LuaInterface;
using CinemaDirector;

[CutsceneItem("calrivioOpera", "Actor Script",CutsceneItemGenre.ActorItem, CutsceneItemGenre.GlobalItem)]
public class calrivioOperaActorScriptEvent : CinemaActorEvent
{
    public string m_ScriptString;
    public override void Trigger(GameObject Actor)
    {
        if (string.IsNullOrEmpty(m_ScriptString))
        {
            return;
        }
        LuaState luaState = calrivio.LuaHelper.GetLuaState();
        if (null != luaState)
        {
            // The second argument is the chunk name that LuaInterface attaches to errors from this
            // script.
            luaState.DoString(m_ScriptString, "LuaState.cs");
        }
    }
}
