/*
 * Text component that also draws animated emoji and reports clicks and long presses. Each mesh
 * rebuild finds the emoji quad tags, lets the text generator lay out the string, blanks the UVs of
 * each tag's quad and adds the glyph quads to the mesh. BuildEmojiAnimList then matches sprites
 * from the list asset by name prefix. FillEmojiMesh sends one quad per emoji to the separate
 * RichTextEmojiGraphic. Update advances emoji frames and fires onLongPress after a held press, and
 * OnPointerClick reports which character quads lie under the pointer.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace calrivio
{
    [AddComponentMenu("UI/RichText (calrivio)")]
    public class RichText : Text, IPointerClickHandler,IPointerUpHandler, IPointerDownHandler,IPointerEnterHandler
    {
        /// <summary>
        /// Emoji frames per second. OnEnable turns 0 into 5 because Update divides by this value.
        /// </summary>
        public int m_EmojiAnimFrameRate = 5;

        /// <summary>
        /// One entry per matched emoji tag: its name, its first vertex in m_UIVertices, its frame
        /// sprites sorted by name, and the current frame index.
        /// </summary>
        private class EmojiAnimInfo
        {
            public string emoji;
            public int vertexStartIndex;
            public List<Sprite> sprites;
            public int frame;
        }

        /// <summary>
        /// The event receives the full text plus the first and last quad index hit, or -1 and -1
        /// when nothing is hit.
        /// </summary>
        [System.Serializable]
        public class RichTextClickEvent : UnityEvent<string,int,int>
        {
        }

        [SerializeField]
        RichTextEmojiListAsset m_EmojiListAsset;
        float m_EmojiAnimTime = 0;

        [SerializeField]
        RichTextEmojiGraphic m_EmojiGraphic;

        readonly UIVertex[] m_TempVerts = new UIVertex[4];

        [SerializeField]
        RichTextClickEvent m_OnClick = new RichTextClickEvent();
        [SerializeField]
        List<RichTextEmoji> m_EmojiList = new List<RichTextEmoji>();
        /// <summary>
        /// Generator vertices from the last layout, four per character, kept after OnPopulateMesh.
        /// All but the final four are rescaled by 1/pixelsPerUnit. Click hit tests and emoji quad
        /// positions read them.
        /// </summary>
        readonly List<UIVertex> m_UIVertices = new List<UIVertex>();

        List<EmojiAnimInfo> m_EmojiAnimList = new List<EmojiAnimInfo>();

        /// <summary>
        /// Example: &lt;quad size=32 width=1 emoji=#smile/&gt; gives size "32", width "1" and name
        /// "smile". Size and width may have a decimal part or a trailing %.
        /// </summary>
        static readonly Regex EmojiTagRegex = new Regex(@"<quad size=(\d*\.?\d+%?) width=(\d*\.?\d+%?) emoji=#(\w+)/>", RegexOptions.Singleline);

        public RichTextClickEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }

        public RichTextEmojiListAsset EmojiListAsset
        {
            get
            {
                return m_EmojiListAsset;
            }

            set
            {
                if (value != m_EmojiListAsset)
                {
                    m_EmojiListAsset = value;
                }
            }
        }

        public RichTextEmojiGraphic emojiGraphic
        {
            get
            {
                return m_EmojiGraphic;
            }
        }

        protected override void Awake()
        {
            base.Awake();
        }

        protected override void OnEnable()
        {
            if (m_EmojiAnimFrameRate == 0)
            {
                m_EmojiAnimFrameRate = 5;
            }
            m_EmojiAnimTime = 0;
            base.OnEnable();
            // Each enable turns alignByGeometry on and marks vertices dirty, so the emoji mesh is
            // rebuilt together with the text.
            alignByGeometry = true;
            SetVerticesDirty();
        }

        public override string text
        {
            get
            {
                return base.text;
            }
            set
            {
                // Assigning the same string does nothing, so it does not trigger a rebuild.
                if (text != value)
                {
                    base.text = value;
                }
            }
        }

        public override void SetVerticesDirty()
        {
            base.SetVerticesDirty();
        }

        /// <summary>
        /// Recomputed from the current text on every OnPopulateMesh. chIndex is the tag's character
        /// position in the raw string, and the mesh code multiplies it by four to find the tag's
        /// quad.
        /// </summary>
        private void RebuildEmojiList()
        {
            if (null != emojiGraphic)
            {
                emojiGraphic.ClearMesh();
            }
            m_EmojiList.Clear();
            if (!string.IsNullOrEmpty(text))
            {
                foreach (Match match in EmojiTagRegex.Matches(text))
                {
                    if (match.Groups.Count == 4)
                    {
                        RichTextEmoji emoji = new RichTextEmoji();
                        emoji.chIndex = match.Index;
                        emoji.chLength = match.Length;
                        // A size or width that fails to parse, such as "50%", is left at 0.
                        float.TryParse(match.Groups[1].Value, out emoji.size);
                        float.TryParse(match.Groups[2].Value, out emoji.width);
                        emoji.emoji = match.Groups[3].Value;
                        m_EmojiList.Add(emoji);
                    }
                }
            }
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            if(null == font)
            {
                return;
            }

            RebuildEmojiList();

            m_UIVertices.Clear();
            m_DisableFontTextureRebuiltCallback = true; // 文字计算过程中禁用 FontTextureRebuiltCallback，防止其导致无限循环（兼顾mask？）
            Vector2 extents = rectTransform.rect.size;
            var settings = GetGenerationSettings(extents);
            cachedTextGenerator.PopulateWithErrors(text, settings, gameObject);
            cachedTextGenerator.GetVertices(m_UIVertices);
            // Nothing was laid out, so both meshes are cleared. With m_EmojiList empty,
            // BuildEmojiAnimList builds nothing and FillEmojiMesh clears the emoji graphic.
            if (m_UIVertices.Count == 0)
            {
                toFill.Clear();
                m_DisableFontTextureRebuiltCallback = false;
                m_EmojiList.Clear();
                BuildEmojiAnimList();
                FillEmojiMesh();
                return;
            }

            // Apply the offset to the vertices
            var inverseScale = 1.0f / pixelsPerUnit;
            // The last four generator vertices are not scaled and not added to the mesh below.
            int vertexCountForEmoji = m_UIVertices.Count - 4;
            // The offset snaps the first vertex to the pixel grid and is applied to every vertex,
            // so the block moves as one. Example: if x 10.4 snaps to 10, every x shifts by -0.4.
            Vector2 roundingOffset = new Vector2(m_UIVertices[0].position.x, m_UIVertices[0].position.y) * inverseScale;
            roundingOffset = PixelAdjustPoint(roundingOffset) - roundingOffset;
            toFill.Clear();

            bool notfound = false;

            foreach (RichTextEmoji emoji in m_EmojiList)
            {
                // A tag at chIndex 3 uses vertices 12 to 15. When chIndex*4+4 reaches the vertex
                // count, which includes the final quad, the whole emoji list is dropped, not just
                // this entry.
                if (emoji.chIndex * 4 + 4 >= m_UIVertices.Count)
                {
                    notfound = true;
                    break;
                }
                // With uv0 at zero, the quad samples the font texture's origin instead of a glyph,
                // leaving a placeholder whose position the emoji quad reuses.
                for (int index = emoji.chIndex * 4; index < emoji.chIndex * 4 + 4; ++index)
                {
                    var randomVertex = m_UIVertices[index];
                    randomVertex.uv0 = Vector2.zero;
                    m_UIVertices[index] = randomVertex;
                }
            }
            if (notfound)
            {
                m_EmojiList.Clear();
            }


            if (roundingOffset != Vector2.zero)
            {
                // i & 3 is the corner within the current quad; each fourth vertex completes
                // m_TempVerts, which is added as one quad. The scaled vertex is written back so
                // that clicks and emoji quads use the mesh's coordinates.
                for (int i = 0; i < vertexCountForEmoji; ++i)
                {
                    int tempVertsIndex = i & 3;
                    m_TempVerts[tempVertsIndex] = m_UIVertices[i];
                    m_TempVerts[tempVertsIndex].position *= inverseScale;
                    m_TempVerts[tempVertsIndex].position.x += roundingOffset.x;
                    m_TempVerts[tempVertsIndex].position.y += roundingOffset.y;
                    m_UIVertices[i] = m_TempVerts[tempVertsIndex];

                    if ((i + 1) % 4 == 0)
                    {
                        toFill.AddUIVertexQuad(m_TempVerts);
                    }
                }
            }
            else
            {
                // Same as the loop above, without the rounding offset.
                for (int i = 0; i < vertexCountForEmoji; ++i)
                {
                    int tempVertsIndex = i & 3;
                    m_TempVerts[tempVertsIndex] = m_UIVertices[i];
                    m_TempVerts[tempVertsIndex].position *= inverseScale;
                    m_UIVertices[i] = m_TempVerts[tempVertsIndex];
                    if ((i + 1) % 4 == 0)
                    {
                        toFill.AddUIVertexQuad(m_TempVerts);
                    }
                }
            }

            m_DisableFontTextureRebuiltCallback = false;

            BuildEmojiAnimList();
            FillEmojiMesh();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // Clearing m_lastPressedTime stops Update from firing onLongPress for this press.
            m_lastPressedTime = -1;
            Vector2 localPosition;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out localPosition);
            List<int> indexes = new List<int>();
            // Each quad's box runs from vertex i (xMin, yMax) to vertex i+2 (xMax, yMin). Hits are
            // collected in order, so the event gets the first and last. Example: a pointer over
            // quads 5 and 6 reports 5 and 6.
            for (int i = 0; i < m_UIVertices.Count; i += 4)
            {
                Rect rect = new Rect();
                rect.xMin = m_UIVertices[i].position.x;
                rect.xMax = m_UIVertices[i + 2].position.x;
                rect.yMin = m_UIVertices[i + 2].position.y;
                rect.yMax = m_UIVertices[i].position.y;
                if(rect.Contains(localPosition))
                {
                    indexes.Add(i / 4);
                }
            }
            if (m_OnClick != null)
            {
                if (indexes.Count > 0)
                {
                    m_OnClick.Invoke(text,indexes[0], indexes[indexes.Count - 1]);
                }
                else
                {
                    m_OnClick.Invoke(text,-1, -1);
                }
            }
        }

        void Update()
        {
            // At 5 fps a frame advances once m_EmojiAnimTime passes 0.2 s. The timer then resets
            // to 0 and drops any leftover time, and FillEmojiMesh redraws with the new frames.
            m_EmojiAnimTime += Time.deltaTime;
            if (m_EmojiAnimTime > 1.0f / m_EmojiAnimFrameRate)
            {
                m_EmojiAnimTime = 0.0f;
                foreach (var anim in m_EmojiAnimList)
                {
                    if (anim.sprites.Count == 0)
                    {
                        continue;
                    }

                    // Example: with 3 sprites, frame 2 wraps to 0.
                    anim.frame = (++anim.frame) % anim.sprites.Count;
                }
                FillEmojiMesh();
            }

            // A press held longer than m_LongPressTime seconds of real time fires onLongPress
            // once. Resetting to -1 blocks repeats until the next OnPointerDown.
            if (m_lastPressedTime > 0 && Time.realtimeSinceStartup - m_lastPressedTime > m_LongPressTime)
            {
                m_lastPressedTime = -1;
                if (m_OnLongPress != null)
                {
                    m_OnLongPress.Invoke();
                }
            }
        }

        /// <summary>
        /// Runs after every mesh fill, so each emoji restarts at frame 0 whenever the text is laid
        /// out again.
        /// </summary>
        void BuildEmojiAnimList()
        {
            m_EmojiAnimList.Clear();
            if (null == m_EmojiListAsset || m_EmojiListAsset.EmojiList.Count == 0)
            {
                return;
            }

            foreach (var emoji in m_EmojiList)
            {
                var animInfo = new EmojiAnimInfo();
                animInfo.emoji = emoji.emoji;
                animInfo.vertexStartIndex = emoji.chIndex * 4;
                // Frames are the non-null sprites whose names start with the tag name. Example:
                // for tag "smile", sprites smile_1 and smile_0 become frames smile_0, smile_1.
                animInfo.sprites = m_EmojiListAsset.EmojiList.FindAll(sp => null == sp ? false : sp.name.StartsWith(animInfo.emoji));
                animInfo.sprites.Sort((sp0, sp1) => sp0.name.CompareTo(sp1.name));
                m_EmojiAnimList.Add(animInfo);
            }
        }

        void FillEmojiMesh()
        {
            if (null == m_EmojiGraphic)
            {
                return;
            }
            if (m_EmojiAnimList.Count == 0 || null == m_EmojiListAsset || m_EmojiListAsset.EmojiList.Count == 0)
            {
                m_EmojiGraphic.ClearMesh();
                return;
            }

            var vertices = new List<Vector3>();
            var uvs = new List<Vector2>();
            var triangles = new List<int>();

            // The texture and alpha-split texture come only from the first sprite, and every
            // emoji's UVs are read against them.
            Texture emojiTexture = m_EmojiListAsset.EmojiList[0].texture;
            Texture emojiAlphaSplitTexture = m_EmojiListAsset.EmojiList[0].associatedAlphaSplitTexture;
            m_EmojiGraphic.emojiTexture = emojiTexture;
            m_EmojiGraphic.emojiAlphaTexture = emojiAlphaSplitTexture;

            int index = 0;
            foreach (var anim in m_EmojiAnimList)
            {
                if (anim.sprites.Count == 0)
                {
                    continue;
                }
                // The emoji quad takes the four positions of the placeholder glyph.
                vertices.Add(m_UIVertices[anim.vertexStartIndex].position);
                vertices.Add(m_UIVertices[anim.vertexStartIndex + 1].position);
                vertices.Add(m_UIVertices[anim.vertexStartIndex + 2].position);
                vertices.Add(m_UIVertices[anim.vertexStartIndex + 3].position);

                Sprite sprite = anim.sprites[anim.frame];
                // GetOuterUV gives (left, bottom, right, top). The UVs follow the glyph vertex
                // order: top-left, top-right, bottom-right, bottom-left.
                var uv = UnityEngine.Sprites.DataUtility.GetOuterUV(sprite);
                uvs.Add(new Vector2(uv.x, uv.w));
                uvs.Add(new Vector2(uv.z, uv.w));
                uvs.Add(new Vector2(uv.z, uv.y));
                uvs.Add(new Vector2(uv.x, uv.y));


                // Two triangles per quad, 0-1-2 and 2-3-0, offset by index*4. index counts only
                // emoji that added vertices.
                triangles.Add(index * 4);
                triangles.Add(index * 4 + 1);
                triangles.Add(index * 4 + 2);
                triangles.Add(index * 4 + 2);
                triangles.Add(index * 4 + 3);
                triangles.Add(index * 4);
                ++index;
            }

            m_EmojiGraphic.UpdateMeshAndMaterial(vertices.ToArray(), uvs.ToArray(), triangles.ToArray());
        }

        [SerializeField]
        UnityEvent m_OnLongPress = new UnityEvent();

        public UnityEvent onLongPress
        {
            get { return m_OnLongPress; }
            set { m_OnLongPress = value; }
        }


        [SerializeField]
        float m_LongPressTime = 1.0f;

        public float longPressTime
        {
            get { return m_LongPressTime; }
            set { m_LongPressTime = value; }
        }
        /// <summary>
        /// Press start in realtimeSinceStartup seconds, or -1 when no press is pending.
        /// </summary>
        float m_lastPressedTime = -1;
        public void OnPointerDown(PointerEventData eventData)
        {
            m_lastPressedTime = Time.realtimeSinceStartup;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            m_lastPressedTime = -1;
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            
        }
    }
}
