/*
 * Serializes a transform component to and from a binary stream: the base component fields first,
 * then rotation, position, scale, the list of child file IDs and the father's ID. The two Transfer
 * overloads must keep the same field order and widths, because nothing in the stream marks where
 * one field ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace calrivio.UnityObjectSystem
{
    /// <summary>
    /// Local rotation (x, y, z, w), position, scale, then the children's file IDs (Int16 count)
    /// and the father's file ID (0 for a root).
    /// </summary>
    public class UnityTransform : UnityComponent
    {
        public Quaternion m_LocalRotation = Quaternion.identity;
        public Vector3 m_LocalPosition = Vector3.zero;
        public Vector3 m_LocalScale = Vector3.one;
        public List<UnityFileID> m_Children = new List<UnityFileID>();
        public UnityFileID m_Father;

        public override void Transfer(BinaryReader reader)
        {
            base.Transfer(reader);
            Vector4 q = reader.ReadVector4();
            m_LocalRotation = new Quaternion(q.x, q.y, q.z, q.w);
            m_LocalPosition = reader.ReadVector3();
            m_LocalScale = reader.ReadVector3();
            // Cleared first so that reading into an existing object replaces its children instead
            // of appending to them.
            m_Children.Clear();
            Int16 size = reader.ReadInt16();
            for (int i = 0; i < size; ++i)
            {
                m_Children.Add(reader.ReadUnityFileID());
            }
            m_Father = reader.ReadUnityFileID();
        }

        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);
            // The rotation is written as a Vector4 of x, y, z, w, the same form the reader
            // rebuilds it from.
            writer.Write(new Vector4(m_LocalRotation.x, m_LocalRotation.y, m_LocalRotation.z, m_LocalRotation.w));
            writer.Write(m_LocalPosition);
            writer.Write(m_LocalScale);
            Int16 size = (short)m_Children.Count;
            writer.Write(size);
            for (int i = 0; i < size; ++i)
            {
                writer.Write((long)m_Children[i]);
            }
            writer.Write((long)m_Father);
        }
    }
}
