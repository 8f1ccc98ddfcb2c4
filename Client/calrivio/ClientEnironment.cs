/*
 * Exposes EnvironmentManager: active says whether its instance exists, and lightDirection reads
 * from it, so check active first.
 */
using UnityEngine;

namespace calrivio
{
    public class ClientEnironment : IClientEnvironment
    {
        public ClientEnironment()
        {

        }

        public bool active
        {
            get
            {
                return EnvironmentManager.Me != null;
            }
        }

        public Vector3 lightDirection
        {
            get
            {
                return EnvironmentManager.Me.lightDirection;
            }
        }
    }
}
