/*
 * A UI graphic that draws one sprite as many quads, one per position gathered between
 * BeginUpdatePosition and EndUpdatePosition. Each position carries x and y in this graphic's local
 * space and a scale in z. EndUpdatePosition marks the mesh dirty, and OnPopulateMesh rebuilds all
 * quads from the list at the next canvas update.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;

namespace calrivio
{
    public class MapIconSetImage : MaskableGraphic
    {
        [SerializeField]
        Sprite m_Sprite;

        List<Vector3> m_PositionList = new List<Vector3>();

        public string spriteName
        {
            get
            {
                if (null == m_Sprite)
                {
                    return null;
                }

                return m_Sprite.name;
            }
        }

        /// <summary>
        /// Falls back to the material's texture, then the built-in white texture, when no sprite is
        /// set.
        /// </summary>
        public override Texture mainTexture
        {
            get
            {
                if (m_Sprite == null)
                {
                    if (material != null && material.mainTexture != null)
                        return material.mainTexture;
                    return s_WhiteTexture;
                }

                return m_Sprite.texture;
            }
        }

		/// <summary>
		/// Sprite rect size in pixels, zero without a sprite; the quad size before the per-position
		/// scale.
		/// </summary>
		public Vector2 iconSize
		{
			get {
				if (null == m_Sprite)
				{
					return Vector2.zero;
				}
				return m_Sprite.rect.size;
			}
		}


        protected override void UpdateMaterial()
        {
            base.UpdateMaterial();

            // Clears the alpha texture without a sprite; with a sprite it is set only if the
            // sprite has a split alpha texture.
            if (m_Sprite == null)
            {
                canvasRenderer.SetAlphaTexture(null);
            }
            else
            {
                Texture2D alphaTex = m_Sprite.associatedAlphaSplitTexture;
                if (alphaTex != null)
                    canvasRenderer.SetAlphaTexture(alphaTex);
            }
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            // VertexHelper是网格的顶点属性 操作基本是 Clear, eg: vh.Clear();
            // 添加顶点 vh.AddVert() ( 顶点坐标 , Color32 , 和 UV0 ) 
            // 添加三角形 vh.AddTriangle( 三角形索引 0 , 三角形索引 1 , 三角形索引 2 )
            
            vh.Clear();

            // Nothing is drawn without a sprite or positions, so an empty list hides every icon.
            if (null == m_Sprite || 0 == m_PositionList.Count)
            {
                return;
            }

            // uv 坐标 xy 为左下角，zw 为右上角
            var uv = UnityEngine.Sprites.DataUtility.GetOuterUV(m_Sprite);

            Color32 color32 = color;

            Vector2 halfIconSize = iconSize * 0.5f;

            // Corners go bottom-left, top-left, top-right, bottom-right, each paired with the
            // matching outer UV corner; only positions change per quad.
            UIVertex[] vertexArray = {
                new UIVertex() {
                    color = color32,
                    uv0 = new Vector2(uv.x, uv.y),
                },
                new UIVertex() {
                    color = color32,
                    uv0 = new Vector2(uv.x, uv.w),
                },
                new UIVertex() {
                    color = color32,
                    uv0 = new Vector2(uv.z, uv.w),
                },
                new UIVertex() {
                    color = color32,
                    uv0 = new Vector2(uv.z, uv.y),
                },
            };

            for (int i = 0; i < m_PositionList.Count; ++i)
            {
                var pos = m_PositionList[i];

                // Example: a 16x16 sprite at pos (40, 20, 1.5) has half size 8 scaled to 12,
                // giving a quad from (28, 8) to (52, 32).
                vertexArray[0].position = new Vector3(pos.x - halfIconSize.x * pos.z, pos.y - halfIconSize.y * pos.z, 0f);
                vertexArray[1].position = new Vector3(pos.x - halfIconSize.x * pos.z, pos.y + halfIconSize.y * pos.z, 0f);
                vertexArray[2].position = new Vector3(pos.x + halfIconSize.x * pos.z, pos.y + halfIconSize.y * pos.z, 0f);
                vertexArray[3].position = new Vector3(pos.x + halfIconSize.x * pos.z, pos.y - halfIconSize.y * pos.z, 0f);

                vh.AddUIVertexQuad(vertexArray);
            }
        }

        // 开始收集当前帧位置
        public void BeginUpdatePosition()
        {
            m_PositionList.Clear();
        }

        public void UpdatePosition(Vector3 pos)
        {
            // Only appends; nothing is redrawn until EndUpdatePosition marks the vertices dirty.
            m_PositionList.Add(pos);
        }

        // 结束收集当前帧位置
        public void EndUpdatePosition()
        {
            SetVerticesDirty();
        }
    }
}
