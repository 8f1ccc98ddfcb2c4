/*
 * Declares an environment's active flag and the light direction it exposes.
 */
using calrivio;
using System;
using UnityEngine;
using LuaInterface;

namespace calrivio
{
    //For calrivio-Client.Environment.EnvironmentBase.cs

    public interface IClientEnvironment
    {
        bool active { get; }
        Vector3 lightDirection { get; }
    }
}
