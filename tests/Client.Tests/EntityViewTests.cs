/*
 * Exercises EntityView from Lua under GameHost. It creates a view from a list of part names and
 * checks its default name. It checks that a second view for the same id is refused, covers moving
 * and hiding, and shows that a tiny entity decides where a later view of its id appears. It also
 * covers XEntityView's handle-based property access. Destruction is checked in stages: the
 * EntityView lookup clears at once, the GameObject after a frame, and the handle entry only after
 * XEntityView.update runs once some real time has passed.
 */
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class EntityViewTests
    {
        [Fact]
        public void LuaCreatesViewsWithTheirPartsMovesHidesReachesPropertiesByHandleAndDestroys()
        {
            GameHost.Start();
            // Simulated realtime is off, so the Thread.Sleep before the last XEntityView.update
            // supplies real elapsed time.
            EngineLoop.SimulatedRealtime = false;
            const long id = 92001, tinyId = 92002;
            try
            {
                LuaState L = LuaHelper.GetLuaState();
                // The 'Unknown' part name does not stop the view from being made with its other
                // parts. A second CreateEntityView for the same id gives nil.
                L.DoString(@"
                    local EntityView = calrivio.EntityView
                    ev = EntityView.CreateEntityView(92001, { 'AvatarPart', 'MovePart', 'EffectPart', 'Unknown' }, Vector3.New(1, 0, 2), 'Default')
                    name = ev.transform.gameObject.name
                    again = EntityView.CreateEntityView(92001, {}, Vector3.zero, 'Default')
                    ev.position = Vector3.New(4, 0, -3)
                    ev:SetVisiable(false)
                    -- a tiny entity of the same id puts the view where the tiny entity is
                    EntityView.CreateTinyEntity(92002, Vector3.New(7, 0, 8), 'Default', " + (int)EntityType.tEntity_Class_Monster + @", 0)
                    tiny = EntityView.CreateEntityView(92002, { 'AvatarPart' }, Vector3.zero, 'Default').position", "test");
                var view = (EntityView)L["ev"];
                GameObject go = EntityManager.Me.GetEntity(id);
                // The GameObject name is the type prefix, an underscore and the id.
                Assert.Equal("Default_" + id, L["name"]);
                Assert.Same(view, EntityView.GetEntityView(id));
                Assert.Null(L["again"]);
                Assert.Equal(new Vector3(4, 0, -3), go.transform.position);
                Assert.NotNull(EntityManager.Me.GetEntityComponent<EntityMoveComponent>(id));
                Assert.NotNull(EntityManager.Me.GetEntityComponent<EntityEffectComponent>(id));
                // SetVisiable(false) hides the Skeleton part, and SetVisiable(true) shows it
                // again.
                Assert.False(EntityManager.Me.GetEntityComponent<EntityAvatarComponent>(id).IsBodyPartVisiable(EntityBodyPart.Skeleton));
                L.DoString("ev:SetVisiable(true)", "testv");
                Assert.True(EntityManager.Me.GetEntityComponent<EntityAvatarComponent>(id).IsBodyPartVisiable(EntityBodyPart.Skeleton));
                // The view was requested at Vector3.zero but sits at the tiny entity's (7, 0, 8).
                Assert.Equal(new Vector3(7, 0, 8), L["tiny"]);

                // Lua learns the view's handle by the entity id and reaches the properties by it
                uint handle = view.handle;
                EntityViewProperty prop = view.Property;
                // An unknown id gives handle 0, and using handle 0 raises "Invalid EntityView
                // Handle", which pcall catches. setMoveSpeed writes into the same
                // EntityViewProperty held in prop.
                L.DoString(@"h = XEntityView.getEntityViewHandle(92001)
                    none = XEntityView.getEntityViewHandle(92404)
                    ok, err = pcall(XEntityView.getMoveSpeed, 0)
                    XEntityView.setMoveSpeed(h, 6.5)
                    speed = XEntityView.getMoveSpeed(h)
                    calrivio.EntityView.DestroyEntityView(92001)", "testb");
                Assert.Equal((double)handle, System.Convert.ToDouble(L["h"]));
                Assert.Equal(0.0, System.Convert.ToDouble(L["none"]));
                Assert.Contains("Invalid EntityView Handle", (string)L["err"]);
                Assert.Equal(6.5f, prop.MoveSpeed);
                Assert.Equal(6.5, System.Convert.ToDouble(L["speed"]));
                Assert.Null(EntityView.GetEntityView(id));
                XEntityView.update();
                // Right after destruction the handle still resolves, and it resolves to nothing
                // only after a frame, a 150 ms wait and a second update.
                Assert.NotNull(XEntityView.GetEntityView(handle));
                EngineLoop.RunFrame(0.2f);
                Assert.True(go == null);
                System.Threading.Thread.Sleep(150);
                XEntityView.update();
                Assert.Null(XEntityView.GetEntityView(handle));
            }
            finally
            {
                // Stops the host and removes both test entities.
                GameHost.Stop(id, tinyId);
            }
        }
    }
}
