/*
 * Defines the binary ID type and the base records of the object system. UnityFileID wraps a 64-bit
 * ID and converts implicitly to and from long. UnityNamedObject and UnityGameObject extend
 * UnityObject's Transfer pair. Each calls the base first, then reads or writes its own fields in
 * one fixed order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace calrivio.UnityObjectSystem
{
    #region UnityFileID

    public struct UnityFileID
    {
        public long ID;
        public void ReadFrom(BinaryReader reader)
        {
            ID = reader.ReadInt64();
        }
        public void WriteTo(BinaryWriter writer)
        {
            writer.Write(ID);
        }
        
        /// <summary>
        /// Together the two conversions let a long and a UnityFileID be used interchangeably, so
        /// writing (long)fileID gives the same eight bytes as WriteTo.
        /// </summary>
        public static implicit operator Int64(UnityFileID fileID)
        {
            return fileID.ID;
        }

        public static implicit operator UnityFileID(Int64 fileID)
        {
            UnityFileID temp = new UnityFileID();
            temp.ID = fileID;
            return temp;
        }
    }

    #endregion

    #region UnityNamedObject

    public class UnityNamedObject : UnityObject
    {
        public string m_Name = "";

        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);
            m_Name = reader.ReadString();
        }

        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);
            writer.Write(m_Name);
        }
    }

    #endregion

    #region UnityGameObject

    public class UnityGameObject: UnityObject
    {
        public string m_Name = "";
        public string m_TagString = "";
        public int m_Layer;
        public bool m_IsActive = true;
        public List<UnityFileID> m_Component = new List<UnityFileID>();
        /// <summary>
        /// Stored last in the stream, after the component IDs.
        /// </summary>
        public int TemplateGameObjectID;
        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);
            m_Layer = reader.ReadInt32();
            m_Name = reader.ReadString();
            m_TagString = reader.ReadString();
            m_IsActive = reader.ReadBoolean();
            m_Component.Clear();
            // The count is a signed 16-bit value; 0 or a negative value reads no IDs.
            Int16 size = reader.ReadInt16();
            for (int i = 0; i < size; ++i)
            {
                var fileID = reader.ReadUnityFileID();
                m_Component.Add(fileID);
            }
            this.TemplateGameObjectID = reader.ReadInt32();
        }

        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);
            writer.Write(m_Layer);
            writer.Write(m_Name);
            writer.Write(m_TagString);
            writer.Write(m_IsActive);
            Int16 size = (short)m_Component.Count;
            writer.Write(size);
            for (int i = 0; i < size; ++i)
            {
                // The cast to long selects BinaryWriter.Write(long), giving the same eight-byte
                // form as UnityFileID.WriteTo.
                writer.Write((long)m_Component[i]);
            }
            writer.Write(this.TemplateGameObjectID);
        }
    }

    #endregion
}
