/*
 * Collider records are layered so that each Transfer calls its base first: the stream holds the
 * file ID, then enabled, trigger and material, then the mesh collider's fields. Reading and
 * writing must keep this same order, and a subclass adds its fields only after base.Transfer.
 */
using System.IO;

namespace calrivio.UnityObjectSystem
{
    /// <summary>
    /// Collider settings common to all colliders; the physic material is an asset path.
    /// </summary>
    public class UnityCollider : UnityComponent
    {
        public bool m_Enabled = true;
        public bool m_IsTrigger;
        public string m_Material = "";

        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);
            m_Enabled = reader.ReadBoolean();
            m_IsTrigger = reader.ReadBoolean();
            m_Material = reader.ReadString();
        }

        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);
            writer.Write(m_Enabled);
            writer.Write(m_IsTrigger);
            // BinaryWriter.Write(string) throws on null, so a null material is written as an empty
            // string and reads back as one.
            writer.Write(m_Material ?? "");
        }
    }

    /// <summary>
    /// The collider fields, then convex, cooking options, skin width and the mesh (name, path).
    /// </summary>
    public class UnityMeshCollider : UnityCollider
    {
        public bool m_Convex;
        /// <summary>
        /// Stored as a raw int, with no check against any set of flags.
        /// </summary>
        public int m_CookingOptions;
        public float m_SkinWidth;
        public string m_Mesh_name = "";
        public string m_Mesh_path = "";

        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);
            m_Convex = reader.ReadBoolean();
            m_CookingOptions = reader.ReadInt32();
            m_SkinWidth = reader.ReadSingle();
            // Name and path are read in that order to match the writer; swapping either side swaps
            // the two strings.
            m_Mesh_name = reader.ReadString();
            m_Mesh_path = reader.ReadString();
        }

        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);
            writer.Write(m_Convex);
            writer.Write(m_CookingOptions);
            writer.Write(m_SkinWidth);
            writer.Write(m_Mesh_name ?? "");
            writer.Write(m_Mesh_path ?? "");
        }
    }
}
