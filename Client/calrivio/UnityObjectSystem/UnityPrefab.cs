/*
 * Prefab header record holding the asset path, GUID and root game object file ID, read and written
 * after the base fields. Both Transfer overloads use the same field order, which must stay in
 * step.
 */
namespace calrivio.UnityObjectSystem
{
    public class UnityPrefab : UnityObject
    {
        public string m_AssetPath;
        public string m_GUID;
        public UnityFileID m_RootGameObject;
        public override void Transfer(System.IO.BinaryReader reader)
        {
            base.Transfer(reader);
            m_AssetPath = reader.ReadString();
            m_GUID = reader.ReadString();
            m_RootGameObject = reader.ReadUnityFileID();
        }
        public override void Transfer(System.IO.BinaryWriter writer)
        {
            base.Transfer(writer);
            writer.Write(m_AssetPath);
            writer.Write(m_GUID);
            writer.Write((long)m_RootGameObject);
        }
    }
}
