/*
 * Serializes renderer settings after the base component data: shadow, occlusion, motion vector and
 * probe options as bools and bytes, then a byte-counted list of material path strings, the probe
 * anchor file ID and three sorting integers. Both Transfer overloads must list the fields in the
 * same order, and subclasses inherit this layout.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace calrivio.UnityObjectSystem
{
    public class UnityRenderer : UnityComponent
    {
        public bool m_Enabled;
        public byte m_CastShadows;
        public bool m_ReceiveShadows;
        public bool m_DynamicOccludee;
        public byte m_MotionVectors;
        public byte m_LightProbeUsage;
        public byte m_ReflectionProbeUsage;
        public List<string> m_Materials = new List<string>();

        public UnityFileID m_ProbeAnchor;
        public int m_SortingLayerID;
        public int m_SortingLayer;
        public int m_SortingOrder;

        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);

            m_Enabled = reader.ReadBoolean();
            m_CastShadows = reader.ReadByte();
            m_ReceiveShadows = reader.ReadBoolean();
            m_DynamicOccludee = reader.ReadBoolean();
            m_MotionVectors = reader.ReadByte();
            m_LightProbeUsage = reader.ReadByte();
            m_ReflectionProbeUsage = reader.ReadByte();

            byte materialCount = reader.ReadByte();
            // Cleared before filling, so a reused renderer holds only the materials just read.
            m_Materials.Clear();
            for (int i = 0; i < materialCount; i++)
            {
                var matPath = reader.ReadString();
                m_Materials.Add(matPath);
            }

            m_ProbeAnchor = reader.ReadUnityFileID();
            m_SortingLayerID = reader.ReadInt32();
            m_SortingLayer = reader.ReadInt32();
            m_SortingOrder = reader.ReadInt32();
        }

        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);

            writer.Write(m_Enabled);
            writer.Write(m_CastShadows);
            writer.Write(m_ReceiveShadows);
            writer.Write(m_DynamicOccludee);
            writer.Write(m_MotionVectors);
            writer.Write(m_LightProbeUsage);
            writer.Write(m_ReflectionProbeUsage);

            // Only the low byte of the count is stored, so 256 materials write a count of 0 and no
            // strings are written; the entries written always match the count the reader expects.
            byte materialCount = (byte)m_Materials.Count;
            writer.Write(materialCount);
            for (int i = 0; i < materialCount; i++)
            {
                writer.Write(m_Materials[i]);
            }

            // Written through the ID's long conversion, which pairs with ReadUnityFileID on the
            // read side.
            writer.Write((long)m_ProbeAnchor);
            writer.Write(m_SortingLayerID);
            writer.Write(m_SortingLayer);
            writer.Write(m_SortingOrder);
        }
    }
}
