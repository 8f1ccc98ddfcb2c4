// Stand-in for UnityEngine.UI (the host engine's UI components): they keep what is set on them and rebuild the meshes of
// dirty graphics at the end of each frame; no drawing or layout.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    [Serializable]
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
        public Vector2 uv1;
        public static UIVertex simpleVert = new UIVertex { position = Vector3.zero, color = new Color32(255, 255, 255, 255), uv0 = Vector2.zero, uv1 = Vector2.zero };
    }

    // A placeholder font: no glyph data; TextGenerator lays each character out as a square of the font size.
    public class Font : Object
    {
        public Material material { get; set; }
    }

    public struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public float scaleFactor;
        public TextAnchor textAnchor;
        public bool alignByGeometry;
        public Vector2 generationExtents;
        public Vector2 pivot;
    }

    // Lays each character out as one quad on a single line (no font metrics exist here).
    public class TextGenerator
    {
        private readonly List<UIVertex> m_Verts = new List<UIVertex>();
        public bool PopulateWithErrors(string str, TextGenerationSettings settings, GameObject context) { return Populate(str, settings); }
        /// <summary>
        /// Ignores font, extents, alignment, pivot and scaleFactor and always returns true: each
        /// character becomes a square of the font size (14 when not positive) going right from x =
        /// 0 and down from y = 0, and four default vertices close the list, so "AB" yields 12
        /// vertices. Unity's generator lays out the font's glyphs with wrapping and alignment.
        /// </summary>
        public bool Populate(string str, TextGenerationSettings settings)
        {
            m_Verts.Clear();
            float size = settings.fontSize > 0 ? settings.fontSize : 14;
            float x = 0f;
            foreach (char c in str ?? string.Empty)
            {
                UIVertex v = UIVertex.simpleVert;
                v.color = settings.color;
                v.position = new Vector3(x, 0f, 0f); m_Verts.Add(v);
                v.position = new Vector3(x + size, 0f, 0f); m_Verts.Add(v);
                v.position = new Vector3(x + size, -size, 0f); m_Verts.Add(v);
                v.position = new Vector3(x, -size, 0f); m_Verts.Add(v);
                x += size;
            }
            UIVertex end = UIVertex.simpleVert;
            for (int i = 0; i < 4; i++) m_Verts.Add(end);
            return true;
        }
        public void GetVertices(List<UIVertex> vertices) { vertices.Clear(); vertices.AddRange(m_Verts); }
        /// <summary>
        /// Width is the character count times the font size, so "abc" at size 20 gives 60; Unity
        /// measures the font's glyphs.
        /// </summary>
        public float GetPreferredWidth(string str, TextGenerationSettings settings) { return (str ?? string.Empty).Length * (settings.fontSize > 0 ? settings.fontSize : 14); }
        public float GetPreferredHeight(string str, TextGenerationSettings settings) { return settings.fontSize > 0 ? settings.fontSize : 14; }
    }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public Camera worldCamera { get; set; }
        public float scaleFactor { get; set; } = 1f;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public class CanvasRenderer : Component
    {
        private float m_Alpha = 1f;
        public Mesh mesh { get; private set; }
        public Texture alphaTexture { get; private set; }
        public Texture texture { get; private set; }
        public Material material { get; private set; }
        public void SetMesh(Mesh m) { mesh = m; }
        public void Clear() { mesh = null; }
        public void SetAlphaTexture(Texture t) { alphaTexture = t; }
        public void SetMaterial(Material m, Texture t) { material = m; texture = t; }
        public void SetAlpha(float a) { m_Alpha = a; }
        public float GetAlpha() { return m_Alpha; }
    }

    public static class RectTransformUtility
    {
        private static Ray ScreenRay(Camera cam, Vector2 screenPos)
        {
            if (cam != null) return cam.ScreenPointToRay(screenPos);
            return new Ray(new Vector3(screenPos.x, screenPos.y, -100f), Vector3.forward);
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector2.zero;
            Ray ray = ScreenRay(cam, screenPoint);
            Vector3 n = rect.rotation * Vector3.back;
            float denom = Vector3.Dot(ray.direction, n);
            if (Mathf.Abs(denom) < 1e-6f) return false;
            float t = Vector3.Dot(rect.position - ray.origin, n) / denom;
            if (t < 0f) return false;
            worldPoint = ray.origin + ray.direction * t;
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 world;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }

    }
}

namespace UnityEngine.Sprites
{
    public static class DataUtility
    {
        public static Vector4 GetOuterUV(Sprite sprite)
        {
            if (sprite == null || sprite.texture == null || sprite.texture.width == 0 || sprite.texture.height == 0) return new Vector4(0f, 0f, 1f, 1f);
            Rect r = sprite.textureRect;
            float w = sprite.texture.width, h = sprite.texture.height;
            return new Vector4(r.xMin / w, r.yMin / h, r.xMax / w, r.yMax / h);
        }
    }
}

namespace UnityEngine.UI
{
    public interface ILayoutElement { }
    public interface IMeshModifier { void ModifyMesh(VertexHelper verts); }

    public class VertexHelper : IDisposable
    {
        private readonly List<UIVertex> m_Verts = new List<UIVertex>();
        private readonly List<int> m_Indices = new List<int>();
        public int currentVertCount { get { return m_Verts.Count; } }
        public void Clear() { m_Verts.Clear(); m_Indices.Clear(); }
        public void Dispose() { Clear(); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0) { UIVertex v = UIVertex.simpleVert; v.position = position; v.color = color; v.uv0 = uv0; m_Verts.Add(v); }
        public void AddTriangle(int idx0, int idx1, int idx2) { m_Indices.Add(idx0); m_Indices.Add(idx1); m_Indices.Add(idx2); }
        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = m_Verts.Count;
            for (int i = 0; i < 4; i++) m_Verts.Add(verts[i]);
            AddTriangle(start, start + 1, start + 2);
            AddTriangle(start + 2, start + 3, start);
        }
        /// <summary>
        /// Unlike Unity's, this fills no normals or tangents and does not check the 65000-vertex
        /// limit.
        /// </summary>
        public void FillMesh(Mesh mesh)
        {
            mesh.Clear();
            mesh.vertices = m_Verts.ConvertAll(v => v.position).ToArray();
            mesh.colors = m_Verts.ConvertAll(v => (Color)v.color).ToArray();
            mesh.uv = m_Verts.ConvertAll(v => v.uv0).ToArray();
            mesh.uv2 = m_Verts.ConvertAll(v => v.uv1).ToArray();
            mesh.triangles = m_Indices.ToArray();
        }
    }

    public abstract class Graphic : UIBehaviour
    {
        protected static Material s_DefaultUI;
        protected static Texture2D s_WhiteTexture;
        protected Material m_Material;
        protected Color m_Color = Color.white;
        private CanvasRenderer m_CanvasRenderer;
        private event UnityAction m_OnDirtyVertsCallback;
        private static readonly HashSet<Graphic> s_DirtyVerts = new HashSet<Graphic>();
        public static Material defaultGraphicMaterial { get { if (s_DefaultUI == null) s_DefaultUI = new Material(Shader.Find("UI/Default")); return s_DefaultUI; } }
        public virtual Color color { get { return m_Color; } set { if (m_Color != value) { m_Color = value; SetVerticesDirty(); } } }
        public virtual bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        public CanvasRenderer canvasRenderer { get { if (m_CanvasRenderer == null) { m_CanvasRenderer = GetComponent<CanvasRenderer>(); if (m_CanvasRenderer == null) m_CanvasRenderer = gameObject.AddComponent<CanvasRenderer>(); } return m_CanvasRenderer; } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material material { get { return m_Material != null ? m_Material : defaultMaterial; } set { if (m_Material != value) { m_Material = value; SetMaterialDirty(); } } }
        /// <summary>
        /// s_WhiteTexture is never assigned in this stub, so this is null; Unity's Graphic returns
        /// Texture2D.whiteTexture.
        /// </summary>
        public virtual Texture mainTexture { get { return s_WhiteTexture; } }
        public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
        /// <summary>
        /// This and SetMaterialDirty do nothing here; Unity queues a layout rebuild and a material
        /// rebuild, the latter calling UpdateMaterial.
        /// </summary>
        public virtual void SetLayoutDirty() { }
        /// <summary>
        /// An inactive graphic is not queued but the callback still runs; Unity returns before both
        /// when the graphic is not active.
        /// </summary>
        public virtual void SetVerticesDirty() { if (IsActive()) s_DirtyVerts.Add(this); if (m_OnDirtyVertsCallback != null) m_OnDirtyVertsCallback(); }
        public virtual void SetMaterialDirty() { }
        public void RegisterDirtyVerticesCallback(UnityAction action) { m_OnDirtyVertsCallback += action; }
        public void UnregisterDirtyVerticesCallback(UnityAction action) { m_OnDirtyVertsCallback -= action; }
        protected virtual void UpdateMaterial() { canvasRenderer.SetMaterial(material, mainTexture); }

        // The canvas update at the end of a frame: each active graphic marked dirty fills its vertices, the mesh modifiers
        // on its object change them, and the mesh goes to its CanvasRenderer.
        internal static void RebuildDirtyGraphics()
        {
            Graphic[] dirty = new Graphic[s_DirtyVerts.Count];
            s_DirtyVerts.CopyTo(dirty);
            s_DirtyVerts.Clear();
            foreach (Graphic g in dirty)
            {
                if (!IsAlive(g) || !g.IsActive()) continue;
                try { g.UpdateGeometry(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        protected virtual void UpdateGeometry()
        {
            VertexHelper vh = new VertexHelper();
            RectTransform rt = rectTransform;
            if (rt != null && rt.rect.width >= 0f && rt.rect.height >= 0f) OnPopulateMesh(vh);
            foreach (IMeshModifier m in GetComponents<IMeshModifier>()) m.ModifyMesh(vh);
            Mesh mesh = new Mesh();
            vh.FillMesh(mesh);
            canvasRenderer.SetMesh(mesh);
        }
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = rectTransform != null ? rectTransform.rect : new Rect(0f, 0f, 0f, 0f);
            Color32 c = color;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }
        public virtual void SetNativeSize() { }
        public Vector2 PixelAdjustPoint(Vector2 point) { return point; }
        protected override void OnEnable() { base.OnEnable(); SetAllDirty(); }
    }

    public abstract class MaskableGraphic : Graphic { }

    /// <summary>
    /// No mesh override: any sprite, type or fill amount draws as the plain rect quad with UVs 0 to
    /// 1, where Unity uses the sprite's UVs and the chosen type and fill.
    /// </summary>
    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        private static Material s_ETC1DefaultUI;
        private Sprite m_Sprite;
        private float m_FillAmount = 1f;
        public static Material defaultETC1GraphicMaterial { get { if (s_ETC1DefaultUI == null) s_ETC1DefaultUI = new Material(Shader.Find("UI/DefaultETC1")); return s_ETC1DefaultUI; } }
        public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite != value) { m_Sprite = value; SetAllDirty(); } } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
        public override Texture mainTexture { get { return m_Sprite != null ? m_Sprite.texture : s_WhiteTexture; } }
        /// <summary>
        /// Uses the sprite rect in pixels; Unity divides it by pixelsPerUnit and also sets
        /// anchorMax to anchorMin.
        /// </summary>
        public override void SetNativeSize() { if (m_Sprite != null && rectTransform != null) rectTransform.sizeDelta = m_Sprite.rect.size; }
    }

    public class RawImage : MaskableGraphic
    {
        private Texture m_Texture;
        public Texture texture { get { return m_Texture; } set { if (m_Texture != value) { m_Texture = value; SetAllDirty(); } } }
        public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public override Texture mainTexture { get { return m_Texture != null ? m_Texture : s_WhiteTexture; } }
        public override void SetNativeSize()
        {
            // Unity also rounds each size to an integer and sets anchorMax to anchorMin; here the
            // product is used as it is.
            if (m_Texture != null && rectTransform != null) rectTransform.sizeDelta = new Vector2(m_Texture.width * uvRect.width, m_Texture.height * uvRect.height);
        }
    }

    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] protected string m_Text = string.Empty;
        protected bool m_DisableFontTextureRebuiltCallback;
        private TextGenerator m_TextCache;
        private Font m_Font;
        private int m_FontSize = 14;
        public TextGenerator cachedTextGenerator { get { if (m_TextCache == null) m_TextCache = new TextGenerator(); return m_TextCache; } }
        public virtual string text
        {
            get { return m_Text; }
            set { string v = value ?? string.Empty; if (m_Text != v) { m_Text = v; SetVerticesDirty(); SetLayoutDirty(); } }
        }
        public Font font { get { return m_Font; } set { if (m_Font != value) { m_Font = value; SetAllDirty(); } } }
        public int fontSize { get { return m_FontSize; } set { if (m_FontSize != value) { m_FontSize = value; SetVerticesDirty(); SetLayoutDirty(); } } }
        public TextAnchor alignment { get; set; }
        public bool alignByGeometry { get; set; }
        public float pixelsPerUnit { get { Canvas c = canvas; return c != null && c.scaleFactor > 0f ? c.scaleFactor : 1f; } }
        public override Texture mainTexture { get { return font != null && font.material != null ? font.material.mainTexture : s_WhiteTexture; } }
        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            return new TextGenerationSettings
            {
                generationExtents = extents, font = font, color = color, fontSize = fontSize, scaleFactor = pixelsPerUnit,
                textAnchor = alignment, alignByGeometry = alignByGeometry, pivot = rectTransform != null ? rectTransform.pivot : new Vector2(0.5f, 0.5f),
            };
        }
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
            if (font == null) return;
            List<UIVertex> verts = new List<UIVertex>();
            cachedTextGenerator.PopulateWithErrors(text, GetGenerationSettings(rectTransform != null ? rectTransform.rect.size : Vector2.zero), gameObject);
            cachedTextGenerator.GetVertices(verts);
            UIVertex[] quad = new UIVertex[4];
            // Stops before the four closing vertices the generator appends: for "AB" there are 12
            // vertices, quads start at 0 and 4, and the loop ends at 8. Unlike Unity, positions
            // are not scaled by 1/pixelsPerUnit nor snapped to pixels.
            for (int i = 0; i + 3 < verts.Count - 4; i += 4)
            {
                for (int k = 0; k < 4; k++) quad[k] = verts[i + k];
                toFill.AddUIVertexQuad(quad);
            }
        }
        public virtual float preferredWidth { get { return cachedTextGenerator.GetPreferredWidth(m_Text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; } }
        public virtual float preferredHeight { get { return cachedTextGenerator.GetPreferredHeight(m_Text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; } }
    }

    public struct ColorBlock { }
    public struct SpriteState { }

    public class Selectable : UIBehaviour
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }
        public bool interactable { get; set; } = true;
        // False when the selectable or a CanvasGroup above it (up to one that ignores its parents) is not interactable.
        public virtual bool IsInteractable()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g != null) { if (!g.interactable) return false; if (g.ignoreParentGroups) break; }
            }
            return interactable;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }
        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !IsInteractable()) return;
            m_OnClick.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public enum ToggleTransition { None, Fade }
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }
        private bool m_IsOn;
        private ToggleGroup m_Group;
        public ToggleEvent onValueChanged = new ToggleEvent();
        public ToggleGroup group
        {
            get { return m_Group; }
            set { if (m_Group != null) m_Group.UnregisterToggle(this); m_Group = value; if (m_Group != null) { m_Group.RegisterToggle(this); if (m_IsOn) m_Group.NotifyToggleOn(this); } }
        }
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value) return;
                m_IsOn = value;
                // The group rule applies even when the toggle or group is inactive; Unity applies
                // it only when both are active and enabled.
                if (m_Group != null && (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))) { m_IsOn = true; m_Group.NotifyToggleOn(this); }
                onValueChanged.Invoke(m_IsOn);
            }
        }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable()) isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        private readonly List<Toggle> m_Toggles = new List<Toggle>();
        public bool allowSwitchOff { get; set; }
        /// <summary>
        /// A toggle that was never registered is accepted and every registered one is turned off;
        /// Unity throws ArgumentException for a toggle outside the group.
        /// </summary>
        public void NotifyToggleOn(Toggle toggle) { foreach (Toggle t in m_Toggles.ToArray()) if (t != toggle) t.isOn = false; }
        public void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }
        public void RegisterToggle(Toggle toggle) { if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle); }
        public bool AnyTogglesOn() { return m_Toggles.Exists(t => t.isOn); }
    }

    public class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
        [Serializable]
        public class SliderEvent : UnityEvent<float> { }
        private float m_MinValue;
        private float m_MaxValue = 1f;
        private bool m_WholeNumbers;
        private float m_Value;
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float minValue { get { return m_MinValue; } set { m_MinValue = value; Set(m_Value); } }
        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value); } }
        public bool wholeNumbers { get { return m_WholeNumbers; } set { m_WholeNumbers = value; Set(m_Value); } }
        public virtual float value { get { return m_Value; } set { Set(value); } }
        // Clamps into [minValue, maxValue] (rounded when wholeNumbers) and reports a change to onValueChanged.
        protected virtual void Set(float input)
        {
            float v = Mathf.Clamp(input, Mathf.Min(m_MinValue, m_MaxValue), Mathf.Max(m_MinValue, m_MaxValue));
            if (m_WholeNumbers) v = Mathf.Round(v);
            if (m_Value == v) return;
            m_Value = v;
            onValueChanged.Invoke(v);
        }
    }

    public class Scrollbar : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
        [Serializable]
        public class ScrollEvent : UnityEvent<float> { }
        private float m_Value;
        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
        public float value { get { return m_Value; } set { float v = Mathf.Clamp01(value); if (v != m_Value) { m_Value = v; onValueChanged.Invoke(v); } } }
        public float size { get; set; } = 0.2f;
    }

    public class ScrollRect : UIBehaviour
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        public enum ScrollbarVisibility { Permanent, AutoHide, AutoHideAndExpandViewport }
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }
        private Vector2 m_Normalized;
        public RectTransform content { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
        /// <summary>
        /// Only stores the value and raises the event; content never moves, while Unity derives
        /// this position from content and viewport and moves content when it is set.
        /// </summary>
        public Vector2 normalizedPosition { get { return m_Normalized; } set { if (m_Normalized != value) { m_Normalized = value; onValueChanged.Invoke(value); } } }
        public float horizontalNormalizedPosition { get { return m_Normalized.x; } set { normalizedPosition = new Vector2(value, m_Normalized.y); } }
        public float verticalNormalizedPosition { get { return m_Normalized.y; } set { normalizedPosition = new Vector2(m_Normalized.x, value); } }
    }

    public class InputField : Selectable
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum InputType { Standard, AutoCorrect, Password }
        public enum CharacterValidation { None, Integer, Decimal, Alphanumeric, Name, EmailAddress }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }
        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }
        private string m_Text = string.Empty;
        public int characterLimit { get; set; }
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? string.Empty;
                if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
                if (m_Text == v) return;
                m_Text = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
            public string text { get; set; }
            public Sprite image { get; set; }
        }
        [Serializable]
        public class DropdownEvent : UnityEvent<int> { }
        private int m_Value;
        public List<OptionData> options { get; set; } = new List<OptionData>();
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
        public int value
        {
            get { return m_Value; }
            set { int v = options.Count == 0 ? 0 : Mathf.Clamp(value, 0, options.Count - 1); if (m_Value != v) { m_Value = v; onValueChanged.Invoke(v); } }
        }
        public void AddOptions(List<string> opts) { foreach (string s in opts) options.Add(new OptionData(s)); }
        public void ClearOptions() { options.Clear(); m_Value = 0; }
    }

    public class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
    }

    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        protected override void OnEnable() { Graphic g = GetComponent<Graphic>(); if (g != null) g.SetVerticesDirty(); }
        protected override void OnDisable() { Graphic g = GetComponent<Graphic>(); if (g != null) g.SetVerticesDirty(); }
        /// <summary>
        /// Does nothing; Unity's version wraps the mesh in a VertexHelper, calls
        /// ModifyMesh(VertexHelper) and writes the result back.
        /// </summary>
        public virtual void ModifyMesh(Mesh mesh) { }
        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class Shadow : BaseMeshEffect
    {
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);
        /// <summary>
        /// Leaves the vertices unchanged, so Shadow and Outline add nothing; Unity's Shadow adds an
        /// offset copy in effectColor, and Outline adds four.
        /// </summary>
        public override void ModifyMesh(VertexHelper vh) { }
    }

    public class Outline : Shadow { }

    public class PositionAsUV1 : BaseMeshEffect
    {
        public override void ModifyMesh(VertexHelper vh)
        {
            UIVertex v = new UIVertex();
            for (int i = 0; i < vh.currentVertCount; i++) { vh.PopulateUIVertex(ref v, i); v.uv1 = new Vector2(v.position.x, v.position.y); vh.SetUIVertex(v, i); }
        }
    }

    public abstract class LayoutGroup : UIBehaviour, ILayoutElement
    {
        public RectOffset padding { get; set; } = new RectOffset();
        public TextAnchor childAlignment { get; set; }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
        public Vector2 spacing { get; set; }
        public Constraint constraint { get; set; }
        public int constraintCount { get; set; } = 2;
    }

    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        public virtual float minWidth { get; set; } = -1;
        public virtual float minHeight { get; set; } = -1;
        public virtual float preferredWidth { get; set; } = -1;
        public virtual float preferredHeight { get; set; } = -1;
    }

    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }
    }

    public static class LayoutUtility { }

    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public enum Unit { Centimeters, Millimeters, Inches, Points, Picas }
        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
    }

    public class GraphicRaycaster : BaseRaycaster
    {
        /// <summary>
        /// A world-space canvas without a camera gives null here; Unity falls back to Camera.main.
        /// </summary>
        public override Camera eventCamera { get { Canvas c = GetComponent<Canvas>(); return c != null && c.renderMode != RenderMode.ScreenSpaceOverlay ? c.worldCamera : null; } }
        /// <summary>
        /// Appends no results, so nothing is ever hit through this raycaster; Unity adds each
        /// raycast-target graphic under the pointer.
        /// </summary>
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { }
    }
}
