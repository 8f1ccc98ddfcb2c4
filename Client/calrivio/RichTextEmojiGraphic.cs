/*
 * MaskableGraphic that shows the emoji quads RichText builds. UpdateMeshAndMaterial loads
 * vertices, UVs and triangles into one static Mesh, hands it to this object's CanvasRenderer and
 * refreshes the material along with the alpha-split texture. OnEnable and
 * OnRectTransformDimensionsChange are emptied, so enabling or resizing does not start the base
 * Graphic's own rebuild. ClearMesh just clears the renderer.
 */
using UnityEngine;
using UnityEngine.UI;

namespace calrivio
{
    public class RichTextEmojiGraphic : MaskableGraphic
    {

        /// <summary>
        /// Static, so every instance loads its data into this one Mesh. It is created on first use
        /// with HideAndDontSave, which keeps it out of the hierarchy and out of saved scenes.
        /// </summary>
        static Mesh s_EmojiMesh;
        protected static Mesh emojiMesh
        {
            get
            {
                if (s_EmojiMesh == null)
                {
                    s_EmojiMesh = new Mesh();
                    s_EmojiMesh.name = "Shared UI Mesh";
                    s_EmojiMesh.hideFlags = HideFlags.HideAndDontSave;
                }

                return s_EmojiMesh;
            }
        }

        Texture m_emojiTexture;

        public override Texture mainTexture
        {
            get
            {
                // When no emoji texture is set, the built-in white texture is returned.
                if (null == m_emojiTexture)
                {
                    return s_WhiteTexture;
                }

                return m_emojiTexture;
            }
        }

        public virtual Texture emojiTexture
        {
            get
            {
                return m_emojiTexture;
            }

            set
            {
                m_emojiTexture = value;
            }
        }

        Texture m_emojiAlphaTexture;

        public virtual Texture emojiAlphaTexture
        {
            get
            {
                return m_emojiAlphaTexture;
            }

            set
            {
                m_emojiAlphaTexture = value;
            }
        }


        public override Material material
        {
            get
            {
                // An alpha-split texture selects Image.defaultETC1GraphicMaterial, which reads
                // alpha from a separate texture; otherwise the default UI material is used. A
                // value passed to the setter is not returned here.
                if (null != emojiAlphaTexture)
                {
                    return Image.defaultETC1GraphicMaterial;
                }
                else
                {
                    return defaultMaterial;
                }
            }
            set
            {
                base.material = value;
            }
        }

        protected override void OnEnable()
        { }

        protected override void OnRectTransformDimensionsChange()
        { }

        protected override void UpdateMaterial()
        {
            base.UpdateMaterial();
            // The alpha texture is set after the base has applied the material and main texture.
            canvasRenderer.SetAlphaTexture(emojiAlphaTexture);
        }

        public virtual void UpdateMeshAndMaterial(Vector3[] vertices, Vector2[] uvs, int[] triangles)
        {
            emojiMesh.Clear();
            emojiMesh.vertices = vertices;
            emojiMesh.uv = uvs;
            emojiMesh.triangles = triangles;
            canvasRenderer.SetMesh(emojiMesh);
            UpdateMaterial();
        }

        public virtual void ClearMesh()
        {
            canvasRenderer.Clear();
        }
    }
}
