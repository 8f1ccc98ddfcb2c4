/*
 * Forwards active and lightDirection reads to the static Instance, which must be set before either
 * getter runs.
 */
using UnityEngine;

namespace calrivio
{
    public class EnvironmentHelper
    {
        public static IClientEnvironment Instance;

        public static bool active
        {
            get { return Instance.active; }
        }

        public static Vector3 lightDirection
        {
            get { return Instance.lightDirection; }
        }
    }
}
