/*
 * Shifts and optionally doubles the glyph quads of the Text on the same object each time UGUI
 * rebuilds its mesh. ModifyMesh returns early for an inactive effect or empty text, and runs
 * ApplySpacing only when TextSpace is non-zero. It then appends the bold copies, so the copies are
 * taken from vertices that are already spaced. ApplySpacing splits the quads into lines by x
 * position before offsetting them. ResetWidth is a separate call that resizes the RectTransform
 * from the character count of the longest '\n' line.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace calrivio
{
    /// <summary>
    /// 文字间距
    /// Mesh effect for a Text: moves every character TextSpace units from the one before it on its
    /// line (keeping the line's alignment) and, with NeedBold, draws each character a second time
    /// one unit to the right. The text mesh has four vertices per visible character.
    /// </summary>
    public class TextSpacing : BaseMeshEffect
    {
        public bool NeedBold = false;
        public float TextSpace = 0f;

        private Text m_Text;

        private Text CachedText
        {
            get
            {
                if (null == m_Text)
                {
                    m_Text = GetComponent<Text>();
                }
                return m_Text;
            }
        }

        /// <summary>
        /// Widens the rect by the spacing added to its longest line.
        /// </summary>
        public void ResetWidth()
        {
            Text text = CachedText;
            if (null == text)
            {
                return;
            }
            // Characters are counted per '\n' line, spaces included. For example, a longest line
            // "abcd" with TextSpace 2 adds 2 * 3 = 6 to preferredWidth. Max(0, …) keeps an empty
            // text from subtracting width.
            int longest = 0;
            string[] lines = (text.text ?? string.Empty).Split('\n');
            for (int i = 0; i < lines.Length; ++i)
            {
                longest = Mathf.Max(longest, lines[i].Length);
            }
            RectTransform rect = transform as RectTransform;
            if (null != rect)
            {
                Vector2 size = rect.sizeDelta;
                size.x = text.preferredWidth + TextSpace * Mathf.Max(0, longest - 1);
                rect.sizeDelta = size;
            }
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive() || null == vh)
            {
                return;
            }
            Text text = CachedText;
            if (null == text || string.IsNullOrEmpty(text.text))
            {
                return;
            }
            // Vertices past the last multiple of four are ignored; for example, 22 vertices give 5
            // quads.
            int quadCount = vh.currentVertCount / 4;
            if (TextSpace != 0f)
            {
                ApplySpacing(vh, text, quadCount);
            }
            if (NeedBold)
            {
                // The copies are appended after the original vertices, so indices below quadCount
                // * 4 keep addressing the originals while this loop runs. One quad array and one
                // vertex are reused for every quad.
                UIVertex[] quad = new UIVertex[4];
                UIVertex vertex = new UIVertex();
                for (int q = 0; q < quadCount; ++q)
                {
                    for (int k = 0; k < 4; ++k)
                    {
                        vh.PopulateUIVertex(ref vertex, q * 4 + k);
                        vertex.position += new Vector3(1f, 0f, 0f);
                        quad[k] = vertex;
                    }
                    vh.AddUIVertexQuad(quad);
                }
            }
        }

        private void ApplySpacing(VertexHelper vh, Text text, int quadCount)
        {
            // Left anchors keep 0, so the first character of a line stays put. A factor of 0.5
            // keeps a line centred and 1 keeps its last character put.
            float alignFactor = 0f;
            switch (text.alignment)
            {
                case TextAnchor.UpperCenter:
                case TextAnchor.MiddleCenter:
                case TextAnchor.LowerCenter:
                    alignFactor = 0.5f;
                    break;
                case TextAnchor.UpperRight:
                case TextAnchor.MiddleRight:
                case TextAnchor.LowerRight:
                    alignFactor = 1f;
                    break;
            }
            // A quad left of the one before it starts a new line (spaces and tags have no quad).
            int[] indexInLine = new int[quadCount];
            int[] lineOf = new int[quadCount];
            List<int> lineCounts = new List<int>();
            UIVertex vertex = new UIVertex();
            float lastX = float.MinValue;
            for (int q = 0; q < quadCount; ++q)
            {
                vh.PopulateUIVertex(ref vertex, q * 4);
                // For example, first-vertex x values of 0, 10, 20, 2, 12 give two lines of 3 and 2
                // quads.
                if (0 == lineCounts.Count || vertex.position.x < lastX)
                {
                    lineCounts.Add(0);
                }
                lastX = vertex.position.x;
                lineOf[q] = lineCounts.Count - 1;
                // The post-increment stores the quad's 0-based position in its line and grows that
                // line's count in one step.
                indexInLine[q] = lineCounts[lineOf[q]]++;
            }
            for (int q = 0; q < quadCount; ++q)
            {
                // Worked case: a centred line of 3 quads with TextSpace 4 gives 4 * (i - 0.5 * 2),
                // i.e. -4, 0, +4, so the line widens equally both ways. Right-aligned gives -8,
                // -4, 0.
                float offset = TextSpace * (indexInLine[q] - alignFactor * (lineCounts[lineOf[q]] - 1));
                for (int k = 0; k < 4; ++k)
                {
                    vh.PopulateUIVertex(ref vertex, q * 4 + k);
                    vertex.position += new Vector3(offset, 0f, 0f);
                    vh.SetUIVertex(vertex, q * 4 + k);
                }
            }
        }
    }
}
