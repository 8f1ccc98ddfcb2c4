/*
 * Writes a small prefab in the binary form that the UnityObjectSystem types produce with Transfer,
 * then checks that UnityPrefabMapper rebuilds it as live GameObjects. The stream holds a format
 * version, the prefab header naming its root, a count of GameObjects, and a count of components,
 * each component led by its class id. Objects, components and children refer to each other by
 * local identifiers. ReadFromBuffer rejects a stream with an older version or an unknown class id.
 */
using System.IO;
using calrivio;
using calrivio.UnityObjectSystem;
using UnityEngine;
using Xunit;

namespace Client.Tests
{
    public class UosPrefabTests
    {
        /// <summary>
        /// Root object 2 holds components 10 and 11. Inactive child 3 holds transform 30, whose
        /// father is transform 10, and transform 10 lists 30 as its child.
        /// </summary>
        static byte[] WritePrefab(int version, int grassTypeId)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(version);
            new UnityPrefab { m_LocalIdentfierInFile = 1, m_AssetPath = "grass.prefab", m_GUID = "g", m_RootGameObject = 2 }.Transfer(w);
            // Count of GameObjects that follow.
            w.Write(2);
            var root = new UnityGameObject { m_LocalIdentfierInFile = 2, m_Name = "root", m_Layer = 3, m_TagString = "Untagged" };
            root.m_Component.Add(10);
            root.m_Component.Add(11);
            root.Transfer(w);
            var child = new UnityGameObject { m_LocalIdentfierInFile = 3, m_Name = "leaf", m_TagString = "Untagged", m_IsActive = false };
            child.m_Component.Add(30);
            child.Transfer(w);
            // Count of components that follow, each preceded by its class id.
            w.Write(3);
            var t = new UnityTransform { m_LocalIdentfierInFile = 10, m_LocalPosition = new Vector3(1, 2, 3) };
            t.m_Children.Add(30);
            w.Write((int)UnityClassID.Transform);
            t.Transfer(w);
            w.Write((int)UnityClassID.Transform);
            new UnityTransform { m_LocalIdentfierInFile = 30, m_Father = 10, m_LocalPosition = new Vector3(0, 5, 0), m_LocalScale = new Vector3(2, 2, 2) }.Transfer(w);
            // The GrassBehaviour's own data is taken from a temporary instance through
            // UOS_Serialize and stored as the MonoBehaviour's BinaryData. The instance is
            // destroyed once serialized.
            var source = new GameObject("src").AddComponent<GrassBehaviour>();
            source.Frequency = 1.5f;
            source.Resistance = 0.25f;
            var data = new MemoryStream();
            source.UOS_Serialize(new BinaryWriter(data));
            Object.DestroyImmediate(source.gameObject);
            // grassTypeId stands in the class id slot of this last component, so a caller can
            // write one that the mapper does not know.
            w.Write(grassTypeId);
            new UnityMonoBehaviour { m_LocalIdentfierInFile = 11, TypeFullName = "calrivio.GrassBehaviour", BinaryData = data.ToArray() }.Transfer(w);
            w.Flush();
            return ms.ToArray();
        }

        [Fact]
        public void PrefabWrittenByTransferIsRebuiltAsGameObjects()
        {
            // Registers the object types so the mapper can read them by class id.
            UnityObjectRegistry.Register();
            byte[] buf = WritePrefab(UnityPrefabMapper.FORMAT_VERSION, (int)UnityClassID.MonoBehaviour);
            var mapper = new UnityPrefabMapper();
            Assert.True(mapper.ReadFromBuffer(buf, 0, buf.Length));
            var go = (GameObject)mapper.MapAndBuildObject();
            try
            {
                Assert.Equal("root", go.name);
                Assert.Equal(3, go.layer);
                Assert.Equal(new Vector3(1, 2, 3), go.transform.localPosition);
                // The built root carries a UOSComponent, and its GrassBehaviour gets back the
                // field values written above.
                Assert.NotNull(go.GetComponent<UOSComponent>());
                var grass = go.GetComponent<GrassBehaviour>();
                Assert.Equal(1.5f, grass.Frequency);
                Assert.Equal(0.25f, grass.Resistance);
                Transform leaf = go.transform.Find("leaf");
                Assert.Equal(1, go.transform.childCount);
                Assert.Equal(new Vector3(0, 5, 0), leaf.localPosition);
                Assert.Equal(new Vector3(2, 2, 2), leaf.localScale);
                Assert.False(leaf.gameObject.activeSelf);
            }
            finally
            {
                Object.DestroyImmediate(go);
            }

            byte[] old = WritePrefab(UnityPrefabMapper.FORMAT_VERSION - 1, (int)UnityClassID.MonoBehaviour);
            Assert.False(new UnityPrefabMapper().ReadFromBuffer(old, 0, old.Length));
            byte[] unknown = WritePrefab(UnityPrefabMapper.FORMAT_VERSION, 987654);
            Assert.False(new UnityPrefabMapper().ReadFromBuffer(unknown, 0, unknown.Length));
        }
    }
}
