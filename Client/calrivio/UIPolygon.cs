using UnityEngine;
using UnityEngine.UI;

namespace calrivio
{
    /// <summary>
    /// UI折线
    /// Draws vertexList as a strip lineWidth wide: every point gives a vertex pair across the line
    /// (with its colour and uv), and each pair is joined to the next by a quad.
    /// </summary>
    public class UIPolygon : MaskableGraphic
    {
        public Vector2[] vertexList;
        public Color32[] colorList;
        public Vector2[] uvList;
        public float lineWidth = 2f;

        public void Clear()
        {
            vertexList = null;
            colorList = null;
            uvList = null;
            SetVerticesDirty();
        }

        public void Flush()
        {
            SetVerticesDirty();
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            if (null == vertexList || vertexList.Length < 2)
            {
                return;
            }
            float half = lineWidth * 0.5f;
            for (int i = 0; i < vertexList.Length; ++i)
            {
                Vector2 from = vertexList[i > 0 ? i - 1 : i];
                Vector2 to = vertexList[i < vertexList.Length - 1 ? i + 1 : i];
                Vector2 dir = to - from;
                dir = dir.sqrMagnitude > 0f ? dir.normalized : Vector2.right;
                Vector2 side = new Vector2(-dir.y, dir.x) * half;
                Color32 c = (null != colorList && i < colorList.Length) ? colorList[i] : (Color32)color;
                Vector2 uv = (null != uvList && i < uvList.Length) ? uvList[i] : Vector2.zero;
                vh.AddVert(vertexList[i] + side, c, uv);
                vh.AddVert(vertexList[i] - side, c, uv);
                if (i > 0)
                {
                    int v = i * 2;
                    vh.AddTriangle(v - 2, v - 1, v + 1);
                    vh.AddTriangle(v + 1, v, v - 2);
                }
            }
        }
    }
}
