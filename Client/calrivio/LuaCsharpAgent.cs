/*
 * Declares an agent's load state, from Inactive at 0 to Loaded at 2, and a use type whose values 0
 * to 2 follow the three listed script files.
 */
using UnityEngine;
using System.Net.Sockets;

using calrivio;

namespace calrivio
{
    public enum LuaCsharpAgentState
    {
        Inactive,
        Loading,
        Loaded,
    }

    //For LuaJIT-3rdparty.LuaCsharpAgent.cs
    public enum LuaCsharpUseTyp
    {
        NormalPath = 0,   //path.lua
        LongPath,         //long_path.lua
        FollowPath,       //follow_path.lua
    }
}
