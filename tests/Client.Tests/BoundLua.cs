using LuaInterface;

namespace Client.Tests
{
    // A Lua state opened and bound as LauncherStart opens and binds it (OpenLibs, LuaBinder.Bind, DelegateFactory.Init).
    static class BoundLua
    {
        public static LuaState New()
        {
            var L = new LuaState();
            L.OpenLibs(LuaDLL.luaopen_pb);
            L.OpenLibs(LuaDLL.luaopen_struct);
            L.OpenLibs(LuaDLL.luaopen_lpeg);
            L.LuaSetTop(0);
            LuaBinder.Bind(L);
            DelegateFactory.Init();
            L.Start();
            return L;
        }
    }
}
