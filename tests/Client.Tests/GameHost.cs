using System.IO;
using calrivio;
using UnityEngine;

namespace Client.Tests
{
    // The game's own start-up wiring for entity tests: BaseHelper.Init, the game's client object and the
    // shared entity view prefab, loaded from the shipped Resources as the program loads it.
    static class GameHost
    {
        public static calrivioLuaClient Start()
        {
            EngineLoop.Reset();
            EngineLoop.SimulatedRealtime = true;
            BaseHelper.Init();
            // the first view loads the prefab and keeps it; a test may move the Resources root before its first view
            string root = Resources.RootPath;
            Resources.RootPath = Path.Combine(TestSetup.ShippedData, "Resources");
            Object.DestroyImmediate(EntityView.NewEntityViewGameObject());
            Resources.RootPath = root;
            return Client();
        }

        // The game's client object as the program creates it: the shipped launcher script's Awake, run in a launcher VM,
        // adds it, and its game VM runs the shipped Main.lua.
        public static calrivioLuaClient Client()
        {
            var before = new System.Collections.Generic.HashSet<calrivioLuaClient>(Object.FindObjectsOfType<calrivioLuaClient>());
            // the shipped launcher folder is searched for this start only, as a Player with the shipped data would
            LuaInterface.LuaFileUtils others = LuaFiles.Swap(new LuaInterface.LuaFileUtils());
            LuaInterface.LuaFileUtils.Instance.AddSearchPath(TestSetup.ShippedData + "/BinaryAssets/Launcher/?.lua");
            try
            {
                using (var launcher = BoundLua.New())
                {
                    launcher.DoFile("LauncherStart.lua");
                    launcher.Call("Awake", false);
                }
            }
            finally
            {
                LuaFiles.Swap(others);
            }
            return System.Array.Find(Object.FindObjectsOfType<calrivioLuaClient>(), c => !before.Contains(c));
        }

        sealed class LuaFiles : LuaInterface.LuaFileUtils
        {
            public static LuaInterface.LuaFileUtils Swap(LuaInterface.LuaFileUtils files)
            {
                LuaInterface.LuaFileUtils old = Instance;
                Instance = files;
                return old;
            }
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
