-- The launcher's Lua entry: LauncherStart.cs calls Awake once, OnLateUpdate every frame, OnApplicationDestroy at quit.
local lateUpdates = 0

function Awake()
    print("LauncherStart.lua: Awake")
    -- the game ini first: the launcher reads MiniClient from it once the entry is fetched
    calrivio.GameIni.Me:Open()
    -- the launcher hands over to the game: its client object runs the game VM, which starts Main.lua
    UnityEngine.GameObject.New("LuaClient"):AddComponent(typeof("calrivio.calrivioLuaClient"))
end

function OnLateUpdate()
    lateUpdates = lateUpdates + 1
end

function OnApplicationDestroy()
    print("LauncherStart.lua: OnApplicationDestroy after " .. lateUpdates .. " OnLateUpdate calls")
end
