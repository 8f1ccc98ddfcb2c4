/*
 * Holds a material's saved settings and reads or writes them as binary. UnityMaterial adds to the
 * named-object data the shader name and path, keywords, lightmap and instancing flags and the
 * render queue. After those come four count-prefixed lists of named properties: textures, floats,
 * colors and vectors. Each texture entry is a texture string plus offset and scale, handled by
 * UnityMaterialPropertyTexEnv. The stream has no field names, so the reading and writing Transfer
 * methods must visit fields in exactly the same order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using System.IO;

namespace calrivio.UnityObjectSystem
{
    /// <summary>
    /// One texture property's value: the texture reference as a string plus its UV offset and
    /// scale.
    /// </summary>
    public class UnityMaterialPropertyTexEnv
    {
        public string m_Texture = "";
        public Vector2 m_Offset;
        public Vector2 m_Scale;

        /// <summary>
        /// Reads the fields in the same order WriteTo writes them: texture string, offset, scale.
        /// </summary>
        public void RendFrom(BinaryReader reader)
        {
            m_Texture = reader.ReadString();
            m_Offset = reader.ReadVector2();
            m_Scale = reader.ReadVector2();
        }

        public void WriteTo(BinaryWriter writer)
        {
            writer.Write(m_Texture);
            writer.Write(m_Offset);
            writer.Write(m_Scale);
        }
    }

    public class UnityMaterial : UnityNamedObject
    {
        public const string BUILTIN_SHADER_PATH = "Resources/unity_builtin_extra";

        public string m_Shader_name;
        public string m_Shader_path;
        public List<string> m_ShaderKeywords = new List<string>();
        public int m_LightmapFlags;
        public bool m_EnableInstancingVariants;
        public bool m_DoubleSidedGI;
        /// <summary>
        /// Deserialize_Material copies this value to Material.renderQueue, where -1 means the
        /// shader's own queue is used.
        /// </summary>
        public int m_CustomRenderQueue = -1;
        /// <summary>
        /// Properties are lists of pairs rather than dictionaries, so stream order is kept and a
        /// name may appear more than once.
        /// </summary>
        public List<KeyValuePair<string, UnityMaterialPropertyTexEnv>> m_SavedProperties_TexEnvs = new List<KeyValuePair<string, UnityMaterialPropertyTexEnv>>();
        public List<KeyValuePair<string, float>> m_SavedProperties_Floats = new List<KeyValuePair<string, float>>();
        public List<KeyValuePair<string, Color>> m_SavedProperties_Colors = new List<KeyValuePair<string, Color>>();
        public List<KeyValuePair<string, Vector4>> m_SavedProperties_Vectors = new List<KeyValuePair<string, Vector4>>();

        public override void Transfer(BinaryReader reader)
        {
            // Base-class fields come first in the stream, and this material's data starts right
            // after them.
            base.Transfer(reader);
            m_Shader_name = reader.ReadString();
            m_Shader_path = reader.ReadString();
            m_ShaderKeywords.Clear();
            // Every list is prefixed by an unsigned 16-bit count, so a list holds 0 to 65535
            // entries; a count of 0 reads nothing.
            UInt16 num = reader.ReadUInt16();
            for (int i = 0; i < num; ++i)
            {
                string key = reader.ReadString();
                m_ShaderKeywords.Add(key);
            }

            m_LightmapFlags = reader.ReadInt32();
            m_EnableInstancingVariants = reader.ReadBoolean();
            m_DoubleSidedGI = reader.ReadBoolean();
            m_CustomRenderQueue = reader.ReadInt32();

            m_SavedProperties_TexEnvs.Clear();
            num = reader.ReadUInt16();
            for(int i = 0; i < num; ++i)
            {
                string key = reader.ReadString();
                UnityMaterialPropertyTexEnv o = new UnityMaterialPropertyTexEnv();
                // The texture entry's own fields follow its key directly, mirroring the
                // key-then-WriteTo order used when writing.
                o.RendFrom(reader);
                m_SavedProperties_TexEnvs.Add(new KeyValuePair<string, UnityMaterialPropertyTexEnv>(key, o));
            }
            num = reader.ReadUInt16();
            for (int i = 0; i < num; ++i)
            {
                string key = reader.ReadString();
                float o = reader.ReadSingle();
                m_SavedProperties_Floats.Add(new KeyValuePair<string, float>(key, o));
            }
            num = reader.ReadUInt16();
            for (int i = 0; i < num; ++i)
            {
                string key = reader.ReadString();
                Color o = reader.ReadColor();
                m_SavedProperties_Colors.Add(new KeyValuePair<string, Color>(key, o));
            }
            num = reader.ReadUInt16();
            for (int i = 0; i < num; ++i)
            {
                string key = reader.ReadString();
                Vector4 o = reader.ReadVector4();
                m_SavedProperties_Vectors.Add(new KeyValuePair<string, Vector4>(key, o));
            }
        }

        public override void Transfer(BinaryWriter writer)
        {
            base.Transfer(writer);
            writer.Write(m_Shader_name);
            writer.Write(m_Shader_path);
            // Each count is written as UInt16 to match the reader, and the loop runs to that same
            // value, so the entries written always equal the count written.
            var size1 = (UInt16)m_ShaderKeywords.Count;
            writer.Write(size1);
            for (int i = 0; i < size1; ++i)
            {
                writer.Write(m_ShaderKeywords[i]);
            }
            // Scalar fields follow the keywords in the reader's order: lightmap flags, instancing,
            // double-sided GI, render queue.
            writer.Write(m_LightmapFlags);
            writer.Write(m_EnableInstancingVariants);
            writer.Write(m_DoubleSidedGI);
            writer.Write(m_CustomRenderQueue);

            var size2 = (UInt16)m_SavedProperties_TexEnvs.Count;
            writer.Write(size2);
            for(int i = 0; i < size2; ++i)
            {
                var pair = m_SavedProperties_TexEnvs[i];
                writer.Write(pair.Key);
                pair.Value.WriteTo(writer);
            }

            var size3 = (UInt16)m_SavedProperties_Floats.Count;
            writer.Write(size3);
            for (int i = 0; i < size3; ++i)
            {
                var pair = m_SavedProperties_Floats[i];
                writer.Write(pair.Key);
                writer.Write(pair.Value);
            }

            var size4 = (UInt16)m_SavedProperties_Colors.Count;
            writer.Write(size4);
            for (int i = 0; i < size4; ++i)
            {
                var pair = m_SavedProperties_Colors[i];
                writer.Write(pair.Key);
                writer.Write(pair.Value);
            }

            var size5 = (UInt16)m_SavedProperties_Vectors.Count;
            writer.Write(size5);
            for (int i = 0; i < size5; ++i)
            {
                var pair = m_SavedProperties_Vectors[i];
                writer.Write(pair.Key);
                writer.Write(pair.Value);
            }
        }
    }
}
