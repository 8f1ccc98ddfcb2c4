using System.IO;
using calrivio;
using UnityEngine;

namespace Client.Tests
{
    // The game's own start-up wiring for entity tests: BaseHelper.Init, a calrivioLuaClient VM and the
    // shared entity view prefab, loaded from the shipped Resources (copied beside the tests) as the program loads it.
    static class GameHost
    {
        public static calrivioLuaClient Start()
        {
            EngineLoop.Reset();
            EngineLoop.SimulatedRealtime = true;
            BaseHelper.Init();
            // the first view loads the prefab and keeps it; a test may move the Resources root before its first view
            string root = Resources.RootPath;
            Resources.RootPath = Path.Combine(System.AppContext.BaseDirectory, "Resources");
            Object.DestroyImmediate(EntityView.NewEntityViewGameObject());
            Resources.RootPath = root;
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
            EngineLoop.Reset();
        }
    }
}
