/*
 * Extension methods that give each read a matching write of the same shape, so a record's two
 * Transfer methods can stay mirror images. Components go out as consecutive 4-byte floats in
 * BinaryWriter's little-endian form, so a Vector2 takes 8 bytes, a Vector3 12, and a Vector4 or
 * Color 16.
 */
using System;
using System.IO;
using UnityEngine;

namespace calrivio.UnityObjectSystem
{
    /// <summary>
    /// Reads and writes of the serialized object stream: a file ID is a 64-bit integer, vectors
    /// and colours are their float components in order (x, y, z, w and r, g, b, a).
    /// </summary>
    public static class BinaryStreamExtension
    {
        /// <summary>
        /// A fresh UnityFileID is filled by its own ReadFrom; UnityObject writes the same value by
        /// casting it to long.
        /// </summary>
        public static UnityFileID ReadUnityFileID(this BinaryReader reader)
        {
            UnityFileID fileID = new UnityFileID();
            fileID.ReadFrom(reader);
            return fileID;
        }

        public static Vector2 ReadVector2(this BinaryReader reader)
        {
            // BinaryReader throws EndOfStreamException if the stream ends before all components
            // are read, so a truncated record fails instead of yielding a partial vector.
            float x = reader.ReadSingle();
            float y = reader.ReadSingle();
            return new Vector2(x, y);
        }

        public static Vector3 ReadVector3(this BinaryReader reader)
        {
            float x = reader.ReadSingle();
            float y = reader.ReadSingle();
            float z = reader.ReadSingle();
            return new Vector3(x, y, z);
        }

        public static Vector4 ReadVector4(this BinaryReader reader)
        {
            float x = reader.ReadSingle();
            float y = reader.ReadSingle();
            float z = reader.ReadSingle();
            float w = reader.ReadSingle();
            return new Vector4(x, y, z, w);
        }

        public static Color ReadColor(this BinaryReader reader)
        {
            float r = reader.ReadSingle();
            float g = reader.ReadSingle();
            float b = reader.ReadSingle();
            float a = reader.ReadSingle();
            return new Color(r, g, b, a);
        }

        public static void Write(this BinaryWriter writer, Vector2 v)
        {
            writer.Write(v.x);
            writer.Write(v.y);
        }

        public static void Write(this BinaryWriter writer, Vector3 v)
        {
            writer.Write(v.x);
            writer.Write(v.y);
            writer.Write(v.z);
        }

        public static void Write(this BinaryWriter writer, Vector4 v)
        {
            writer.Write(v.x);
            writer.Write(v.y);
            writer.Write(v.z);
            writer.Write(v.w);
        }

        /// <summary>
        /// The colour stays as four floats rather than bytes, so component values above 1 survive
        /// the round trip.
        /// </summary>
        public static void Write(this BinaryWriter writer, Color c)
        {
            writer.Write(c.r);
            writer.Write(c.g);
            writer.Write(c.b);
            writer.Write(c.a);
        }
    }
}
