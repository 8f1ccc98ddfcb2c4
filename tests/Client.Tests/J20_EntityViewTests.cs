using calrivio;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class J20_EntityViewTests
    {
        [Fact]
        public void CreatedViewCarriesItsPartsMovesHidesAndIsDestroyed()
        {
            GameHost.Start();
            EngineLoop.SimulatedRealtime = false;
            const long id = 92001, tinyId = 92002;
            try
            {
                EntityView view = EntityView.CreateEntityView(id, new[] { "AvatarPart", null, "MovePart", "EffectPart", "Unknown" }, new Vector3(1, 0, 2), "Default");
                GameObject go = EntityManager.Me.GetEntity(id);
                Assert.Equal("Default_" + id, go.name);
                Assert.Same(view, EntityView.GetEntityView(id));
                Assert.Same(view, XEntityView.GetEntityView(view.handle));
                Assert.Equal(new Vector3(1, 0, 2), go.transform.position);
                Assert.NotNull(EntityManager.Me.GetEntityComponent<EntityMoveComponent>(id));
                Assert.NotNull(EntityManager.Me.GetEntityComponent<EntityEffectComponent>(id));
                Assert.Null(EntityView.CreateEntityView(id, new string[0], Vector3.zero, "Default"));

                view.position = new Vector3(4, 0, -3);
                Assert.Equal(new Vector3(4, 0, -3), go.transform.position);
                EntityAvatarComponent avatar = EntityManager.Me.GetEntityComponent<EntityAvatarComponent>(id);
                view.SetVisiable(false);
                Assert.False(avatar.IsBodyPartVisiable(EntityBodyPart.Skeleton));
                view.SetVisiable(true);
                Assert.True(avatar.IsBodyPartVisiable(EntityBodyPart.Skeleton));

                // a tiny entity of the same id puts the view where the tiny entity is
                EntityView.CreateTinyEntity(tinyId, new Vector3(7, 0, 8), "Default", (int)EntityType.tEntity_Class_Monster, 0);
                EntityView tinyView = EntityView.CreateEntityView(tinyId, new[] { "AvatarPart" }, Vector3.zero, "Default");
                Assert.Equal(new Vector3(7, 0, 8), tinyView.position);

                uint handle = view.handle;
                EntityView.DestroyEntityView(id);
                Assert.Null(EntityView.GetEntityView(id));
                XEntityView.update();
                Assert.NotNull(XEntityView.GetEntityView(handle));
                EngineLoop.RunFrame(0.2f);
                Assert.True(go == null);
                System.Threading.Thread.Sleep(150);
                XEntityView.update();
                Assert.Null(XEntityView.GetEntityView(handle));
            }
            finally
            {
                GameHost.Stop(id, tinyId);
            }
        }
    }
}
