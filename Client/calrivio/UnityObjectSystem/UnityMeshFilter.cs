/*
 * Serializes a mesh filter component after its base data as two length-prefixed strings, the mesh
 * name then the mesh path, read back in the same order.
 */
using System.IO;

namespace calrivio.UnityObjectSystem
{
    public class UnityMeshFilter : UnityComponent
    {
        public string m_Mesh_name = "";
        public string m_Mesh_path = "";

        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);
            m_Mesh_name = reader.ReadString();
            m_Mesh_path = reader.ReadString();
        }

        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);
            writer.Write(m_Mesh_name);
            writer.Write(m_Mesh_path);
        }
    }
}
