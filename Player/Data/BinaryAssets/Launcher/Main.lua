-- The game VM's entry: calrivioLuaClient runs this file and calls Main once.
function Main()
    print("Main.lua: the game VM runs")
end
