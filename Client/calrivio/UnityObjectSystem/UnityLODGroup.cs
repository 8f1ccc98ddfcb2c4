/*
 * Reads and writes a level-of-detail group component as a flat binary record. The record holds the
 * base component data, five group settings, then a byte count followed by that many LOD entries.
 * Each LOD entry holds two floats and a byte-counted list of renderer file IDs. The reader and
 * writer methods must keep the same field order, since nothing in the stream marks where one field
 * ends.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace calrivio.UnityObjectSystem
{
    public class UnityLOD
    {
        public float screenRelativeHeight;
        public float fadeTransitionWidth;
        public List<UnityFileID> renderers = new List<UnityFileID>();

        /// <summary>
        /// Clears the list first, so reading into a reused instance replaces the renderers instead
        /// of appending to them.
        /// </summary>
        public void ReadFrom(BinaryReader reader)
        {
            screenRelativeHeight = reader.ReadSingle();
            fadeTransitionWidth = reader.ReadSingle();
            byte renderCount = reader.ReadByte();
            renderers.Clear();
            for (int j = 0; j < renderCount; ++j)
            {
                UnityFileID fileID = reader.ReadUnityFileID();
                renderers.Add(fileID);
            }
        }

        public void WriteTo(BinaryWriter writer)
        {
            writer.Write(screenRelativeHeight);
            writer.Write(fadeTransitionWidth);
            // The count is cast to a byte, so it wraps modulo 256 (300 renderers give 44), and the
            // loop writes only that many IDs, the same number ReadFrom will read back.
            byte renderCount = (byte)renderers.Count;
            writer.Write(renderCount);
            for (int j = 0; j < renderCount; ++j)
            {
                // Written through the ID's long conversion; ReadUnityFileID must read the same
                // form back.
                writer.Write((long)renderers[j]);
            }
        }
    }

    public class UnityLODGroup : UnityComponent
    {
        public bool m_Enabled;
        public Vector3 m_LocalReferencePoint;
        public float m_Size;
        public byte m_FadeMode;
        public bool m_AnimateCrossFading;

        public List<UnityLOD> m_LODs = new List<UnityLOD>();

        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);

            m_Enabled = reader.ReadBoolean();
            m_LocalReferencePoint = reader.ReadVector3();
            m_Size = reader.ReadSingle();
            m_FadeMode = reader.ReadByte();
            m_AnimateCrossFading = reader.ReadBoolean();

            byte lodCount = reader.ReadByte();
            m_LODs.Clear();
            for (int i = 0; i < lodCount; ++i)
            {
                var lod = new UnityLOD();
                lod.ReadFrom(reader);
                m_LODs.Add(lod);
            }
        }

        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);

            writer.Write(m_Enabled);
            writer.Write(m_LocalReferencePoint);
            writer.Write(m_Size);
            writer.Write(m_FadeMode);
            writer.Write(m_AnimateCrossFading);

            byte lodCount = (byte)m_LODs.Count;
            writer.Write(lodCount);
            for (int i = 0; i < lodCount; ++i)
            {
                m_LODs[i].WriteTo(writer);
            }
        }
    }
}
