using System.Reflection;
using calrivio;
using UnityEngine;

namespace Client.Tests
{
    // The game's own start-up wiring for entity tests: BaseHelper.Init, a calrivioLuaClient VM and the
    // shared entity view prefab the host keeps under Resources (an object carrying EntityViewComponent).
    static class GameHost
    {
        static readonly FieldInfo s_Prefab = typeof(EntityView).GetField("m_SharedEntityViewPrefab", BindingFlags.NonPublic | BindingFlags.Static);

        public static calrivioLuaClient Start()
        {
            EngineLoop.Reset();
            EngineLoop.SimulatedRealtime = true;
            BaseHelper.Init();
            GameObject prefab = new GameObject("SharedEntityViewPrefab");
            prefab.AddComponent<EntityViewComponent>();
            s_Prefab.SetValue(null, prefab);
            return new GameObject("LuaClient").AddComponent<calrivioLuaClient>();
        }

        public static void Stop(params long[] entities)
        {
            // handle closes are queued on the real clock, which only moves forward across tests
            EngineLoop.SimulatedRealtime = false;
            foreach (long id in entities)
            {
                EntityManager.Me.DestroyEntity(id);
            }
            EntityView.SetMainPlayer(0);
            s_Prefab.SetValue(null, null);
            EngineLoop.Reset();
        }
    }
}
