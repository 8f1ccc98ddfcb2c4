using System.IO;
using calrivio;
using calrivio.UnityObjectSystem;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class OwnEntityTests
    {
        [Fact]
        public void PropertyIdsIndexTheFieldsInOrder()
        {
            var fields = typeof(EntityViewProperty).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            int mapped = 0;
            foreach (var f in fields)
            {
                if (f.Name.StartsWith("_")) continue;
                var id = (EntityPropertyID)System.Enum.Parse(typeof(EntityPropertyID), f.Name);
                Assert.Same(f, EntityViewProperty.m_Properties[(int)id]);
                Assert.Equal(id, (EntityPropertyID)System.Enum.Parse(typeof(EntityPropertyID), "EPID_" + f.Name));
                mapped++;
            }
            Assert.Equal(58, mapped);
            Assert.True((int)EntityPropertyID.dissolve < 59);
        }

        [Fact]
        public void UosPrefabWrittenByTransferReadsBackIntoTheSameRecords()
        {
            UnityObjectRegistry.Register();
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(UnityPrefabMapper.FORMAT_VERSION);
            new UnityPrefab { m_LocalIdentfierInFile = 1, m_AssetPath = "a.prefab", m_GUID = "g", m_RootGameObject = 2 }.Transfer(w);
            w.Write(1);
            var go = new UnityGameObject { m_LocalIdentfierInFile = 2, m_Name = "root", m_Layer = 3 };
            go.m_Component.Add(10);
            go.m_Component.Add(11);
            go.Transfer(w);
            w.Write(2);
            var t = new UnityTransform { m_LocalIdentfierInFile = 10, m_LocalPosition = new Vector3(1, 2, 3), m_LocalScale = new Vector3(2, 2, 2) };
            t.m_Children.Add(20);
            w.Write((int)UnityClassID.Transform);
            t.Transfer(w);
            var mb = new UnityMonoBehaviour { m_LocalIdentfierInFile = 11, TypeFullName = "calrivio.GrassBehaviour", BinaryData = new byte[] { 1, 2, 3, 4 } };
            w.Write((int)UnityClassID.MonoBehaviour);
            mb.Transfer(w);
            w.Flush();

            var mapper = new UnityPrefabMapper();
            byte[] buf = ms.ToArray();
            Assert.True(mapper.ReadFromBuffer(buf, 0, buf.Length));
            Assert.Equal("a.prefab", mapper.m_Prefab.m_AssetPath);
            Assert.Equal(2L, (long)mapper.m_Prefab.m_RootGameObject);
            Assert.Equal("root", mapper.GameObjectFileIDMap[2].m_Name);
            var t2 = (UnityTransform)mapper.ComponentFileIDMap[10];
            Assert.Equal(new Vector3(1, 2, 3), t2.m_LocalPosition);
            Assert.Equal(20L, (long)t2.m_Children[0]);
            var mb2 = (UnityMonoBehaviour)mapper.ComponentFileIDMap[11];
            Assert.Equal("calrivio.GrassBehaviour", mb2.TypeFullName);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, mb2.BinaryData);
        }

        [Fact]
        public void EntityCarriesItsComponentsAndMovesShowsAndHides()
        {
            const long id = 90001;
            var obj = new GameObject("EntityPlayer_" + id);
            var entity = obj.AddComponent<EntityViewComponent>();
            entity.set_entityid(id);
            entity.CachedEntityAvatar = entity.AddEntityComponent<EntityAvatarComponent>(new EntityAvatarComponent());
            entity.PreInitEntity();
            entity.InitEntity();
            try
            {
                Assert.Same(entity, EntityManager.Me.GetEntityViewComponent(id));
                Assert.Same(entity.CachedEntityAvatar, EntityManager.Me.GetEntityComponent<EntityAvatarComponent>(id));
                Assert.NotEqual(0u, entity.entityView.handle);
                Assert.Same(entity.entityView, XEntityView.GetEntityView(entity.entityView.handle));

                entity.entityView.position = new Vector3(5, 0, 7);
                Assert.Equal(new Vector3(5, 0, 7), obj.transform.position);

                entity.SetInteger(EntityPropertyID.ShadowLevel, 2);
                Assert.Equal(2, entity.GetValue<int>(EntityPropertyID.ShadowLevel));

                var avatar = entity.CachedEntityAvatar;
                Assert.True(avatar.IsBodyPartVisiable(EntityBodyPart.Skeleton));
                avatar.ChangeBodyPartVisiable(EntityBodyPart.Skeleton, false, BodyPartHideType.HideByLogic);
                Assert.False(avatar.IsBodyPartVisiable(EntityBodyPart.Skeleton));
                Assert.False(avatar.IsBodyPartVisiable(EntityBodyPart.BodyMesh));
                avatar.ChangeBodyPartVisiable(EntityBodyPart.HEAD, false, EntityHideState.HideDistActorHead, EntityHideState.HideActorHeadAll);
                avatar.ChangeBodyPartVisiable(EntityBodyPart.Skeleton, true, BodyPartHideType.HideByLogic);
                Assert.False(avatar.IsBodyPartVisiable(EntityBodyPart.Skeleton));
                avatar.ChangeBodyPartVisiable(EntityBodyPart.HEAD, true, EntityHideState.HideDistActorHead, EntityHideState.HideActorHeadAll);
                Assert.True(avatar.IsBodyPartVisiable(EntityBodyPart.Skeleton));

                int seen = 0;
                entity.RegisterDynamicEvent((int)EntityEvent.OnEntityPartAttached, e => seen++);
                entity.TriggerEvent(EntityEvent.OnEntityPartAttached, new EntityPartAttachEvent());
                Assert.Equal(1, seen);
            }
            finally
            {
                EntityManager.Me.DestroyEntity(id);
            }
            Assert.Null(EntityManager.Me.GetEntityViewComponent(id));
        }

        [Fact]
        public void NetMessageDispatcherRoutesByKeyAndToAnyEndPoint()
        {
            Assert.NotEqual(NetMessageDispatcher.GetKey(1, 2, 3, 4), NetMessageDispatcher.GetKey(2, 1, 3, 4));
            int calls = 0;
            NetMessageDispatcher.Me.Register(0, 0, 99, 7, (head, buf, offset) => calls += offset);
            var h = new SGameMsgHead();
            h.KeyModule = 99;
            h.KeyAction = 7;
            NetMessageDispatcher.Me.OnRecv(h, new byte[8], 3);
            Assert.Equal(3, calls);
        }

        [Fact]
        public void SkillMessagesReachTheSkillEntityOfTheirEntity()
        {
            EntityMessageProcessor.Register();
            EntityMessageProcessor.Register();
            const long id = 90002;
            var entity = new GameObject("EntityMonster_" + id).AddComponent<EntityViewComponent>();
            entity.set_entityid(id);
            entity.PreInitEntity();
            entity.InitEntity();
            try
            {
                Assert.Null(entity.GetSkillSyncEntity(false));
                var msg = new torvefen.stMsgActionBreakSkillS();
                msg.uidEntity = id;
                var bb = new ByteBuffer();
                msg.WriteToBuffer(bb);
                byte[] body = bb.ToBytes();
                var buf = new byte[body.Length + 6];
                System.Array.Copy(body, 0, buf, 6, body.Length);
                var h = new SGameMsgHead();
                h.KeyModule = (ushort)torvefen.MSG_MODULEID.MSG_MODULEID_ACTION;
                h.KeyAction = (ushort)torvefen.MSG_ACTIONID.MSG_ACTION_BREAK_SKILL_S;
                NetMessageDispatcher.Me.OnRecv(h, buf, 6);
                Assert.NotNull(entity.GetSkillSyncEntity(false));
            }
            finally
            {
                EntityManager.Me.DestroyEntity(id);
            }
        }
    }
}
