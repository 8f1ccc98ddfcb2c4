// Stand-in for the host engine's rendering objects (renderers, materials, shaders, meshes, textures, cameras, lights):
// they keep what is set on them and give it back; nothing is drawn. Cameras project with real maths.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    [Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20, ETC_RGB4 = 34, ETC2_RGBA8 = 47, ASTC_RGB_4x4 = 48 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, ARGB2101010 = 8, DefaultHDR = 9, ARGBFloat = 11, RGFloat = 12, RGHalf = 13, RFloat = 14, RHalf = 15, R8 = 16, RGB111110Float = 22 }
    public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }
    [Flags] public enum MaterialGlobalIlluminationFlags { None = 0, RealtimeEmissive = 1, BakedEmissive = 2, EmissiveIsBlack = 4, AnyEmissive = 3 }
    public enum MotionVectorGenerationMode { Camera = 0, Object = 1, ForceNoMotion = 2 }
    public enum LightmapsMode { NonDirectional = 0, CombinedDirectional = 1 }
    public enum LODFadeMode { None = 0, CrossFade = 1, SpeedTree = 2 }

    public class Shader : Object
    {
        private static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        private static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        private static readonly HashSet<string> s_Keywords = new HashSet<string>();
        internal static readonly Dictionary<int, object> s_Globals = new Dictionary<int, object>();
        /// <summary>
        /// Every shader gets the same default queue of 2000, which is the Geometry value. In the
        /// engine, the queue comes from the shader's own source.
        /// </summary>
        public int renderQueue { get; set; } = 2000;
        /// <summary>
        /// This always reports true, even for a name that no real shader has.
        /// </summary>
        public bool isSupported { get { return true; } }
        /// <summary>
        /// Null or empty names give null. Any other name creates a Shader on first request and
        /// caches it, so the same name returns the same instance. The engine returns null when no
        /// shader of that name exists.
        /// </summary>
        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Shader s;
            if (!s_Shaders.TryGetValue(name, out s) || s == null) { s = new Shader(); s.name = name; s_Shaders[name] = s; }
            return s;
        }
        public static int PropertyToID(string name)
        {
            // Ids are handed out as 1, 2, 3 and so on, in the order names are first requested. A
            // given name's number therefore depends on call order, while repeated calls for the
            // same name agree.
            lock (s_Ids) { int id; if (!s_Ids.TryGetValue(name, out id)) { id = s_Ids.Count + 1; s_Ids[name] = id; } return id; }
        }
        public static void EnableKeyword(string keyword) { s_Keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { s_Keywords.Remove(keyword); }
        public static void SetGlobalFloat(string name, float value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalFloat(int nameID, float value) { s_Globals[nameID] = value; }
        public static void SetGlobalColor(string name, Color value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalColor(int nameID, Color value) { s_Globals[nameID] = value; }
        public static void SetGlobalVector(string name, Vector4 value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalVector(int nameID, Vector4 value) { s_Globals[nameID] = value; }
        public static void SetGlobalTexture(string name, Texture value) { s_Globals[PropertyToID(name)] = value; }
        public static void SetGlobalTexture(int nameID, Texture value) { s_Globals[nameID] = value; }
    }

    public class Material : Object
    {
        private readonly Dictionary<int, object> m_Props = new Dictionary<int, object>();
        private readonly HashSet<string> m_Keywords = new HashSet<string>();
        private readonly Dictionary<string, bool> m_Passes = new Dictionary<string, bool>();
        private int m_RenderQueue = -1;
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            if (source == null) return;
            shader = source.shader;
            foreach (var kv in source.m_Props) m_Props[kv.Key] = kv.Value;
            foreach (var k in source.m_Keywords) m_Keywords.Add(k);
            m_RenderQueue = source.m_RenderQueue;
            name = source.name;
        }
        public Shader shader { get; set; }
        public int renderQueue { get { return m_RenderQueue >= 0 ? m_RenderQueue : (shader != null ? shader.renderQueue : 2000); } set { m_RenderQueue = value; } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public bool enableInstancing { get; set; }
        public bool doubleSidedGI { get; set; }
        public MaterialGlobalIlluminationFlags globalIlluminationFlags { get; set; }
        public string[] shaderKeywords { get { return new List<string>(m_Keywords).ToArray(); } set { m_Keywords.Clear(); if (value != null) foreach (var k in value) m_Keywords.Add(k); } }
        private T Get<T>(int id, T def) { object v; return m_Props.TryGetValue(id, out v) && v is T t ? t : def; }
        /// <summary>
        /// This is true only once a value has been set on this material, or copied in from a source
        /// material. In the engine, HasProperty reports whether the shader declares the property,
        /// whether or not a value was set.
        /// </summary>
        public bool HasProperty(string name) { return m_Props.ContainsKey(Shader.PropertyToID(name)); }
        public bool HasProperty(int nameID) { return m_Props.ContainsKey(nameID); }
        public void SetFloat(string name, float value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int nameID, float value) { m_Props[nameID] = value; }
        public float GetFloat(string name) { return Get(Shader.PropertyToID(name), 0f); }
        public float GetFloat(int nameID) { return Get(nameID, 0f); }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public void SetInt(int nameID, int value) { SetFloat(nameID, value); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public int GetInt(int nameID) { return (int)GetFloat(nameID); }
        public void SetColor(string name, Color value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetColor(int nameID, Color value) { m_Props[nameID] = value; }
        public Color GetColor(string name) { return Get(Shader.PropertyToID(name), default(Color)); }
        public Color GetColor(int nameID) { return Get(nameID, default(Color)); }
        public void SetVector(string name, Vector4 value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetVector(int nameID, Vector4 value) { m_Props[nameID] = value; }
        public Vector4 GetVector(string name) { return Get(Shader.PropertyToID(name), default(Vector4)); }
        public Vector4 GetVector(int nameID) { return Get(nameID, default(Vector4)); }
        public void SetTexture(string name, Texture value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetTexture(int nameID, Texture value) { m_Props[nameID] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(Shader.PropertyToID(name), null); }
        public Texture GetTexture(int nameID) { return Get<Texture>(nameID, null); }
        public void SetTextureOffset(string name, Vector2 value) { m_Props[Shader.PropertyToID(name + "_ST.offset")] = value; }
        public void SetTextureScale(string name, Vector2 value) { m_Props[Shader.PropertyToID(name + "_ST.scale")] = value; }
        public void EnableKeyword(string keyword) { m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
        /// <summary>
        /// SetPass accepts only pass 0, and FindPass returns -1 for every name. The engine finds
        /// the index of a named pass that the shader has. The pass flags stored by
        /// SetShaderPassEnabled are never read.
        /// </summary>
        public bool SetPass(int pass) { return pass == 0; }
        public int FindPass(string passName) { return -1; }
        public void SetShaderPassEnabled(string passName, bool enabled) { m_Passes[passName] = enabled; }
    }

    public sealed class MaterialPropertyBlock
    {
        private readonly Dictionary<int, object> m_Props = new Dictionary<int, object>();
        public bool isEmpty { get { return m_Props.Count == 0; } }
        public void Clear() { m_Props.Clear(); }
        public void SetFloat(string name, float value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int nameID, float value) { m_Props[nameID] = value; }
        public void SetColor(string name, Color value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetColor(int nameID, Color value) { m_Props[nameID] = value; }
        public void SetVector(string name, Vector4 value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetVector(int nameID, Vector4 value) { m_Props[nameID] = value; }
        public void SetTexture(string name, Texture value) { m_Props[Shader.PropertyToID(name)] = value; }
        public void SetTexture(int nameID, Texture value) { m_Props[nameID] = value; }
        public float GetFloat(string name) { object v; return m_Props.TryGetValue(Shader.PropertyToID(name), out v) && v is float f ? f : 0f; }
        public float GetFloat(int nameID) { object v; return m_Props.TryGetValue(nameID, out v) && v is float f ? f : 0f; }
        public Color GetColor(string name) { object v; return m_Props.TryGetValue(Shader.PropertyToID(name), out v) && v is Color c ? c : default(Color); }
        public Vector4 GetVector(string name) { object v; return m_Props.TryGetValue(Shader.PropertyToID(name), out v) && v is Vector4 c ? c : default(Vector4); }
        internal void CopyTo(MaterialPropertyBlock other) { other.m_Props.Clear(); foreach (var kv in m_Props) other.m_Props[kv.Key] = kv.Value; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        private Color[] m_Pixels;
        private static Texture2D s_Black;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true, false) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height, textureFormat, mipChain, false) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
        {
            this.width = width; this.height = height; format = textureFormat;
            // The pixel array starts as default colours, which are transparent black. Only a
            // non-positive width*height gives an empty array rather than a throw.
            m_Pixels = new Color[Math.Max(0, width * height)];
        }
        public TextureFormat format { get; private set; }
        public static Texture2D blackTexture { get { if (s_Black == null) { s_Black = new Texture2D(4, 4); s_Black.Fill(Color.black); } return s_Black; } }
        private void Fill(Color c) { for (int i = 0; i < m_Pixels.Length; i++) m_Pixels[i] = c; }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) m_Pixels[y * width + x] = color; }
        public void SetPixels(Color[] colors) { if (colors != null) Array.Copy(colors, m_Pixels, Math.Min(colors.Length, m_Pixels.Length)); }
        public void SetPixels32(Color32[] colors) { if (colors != null) for (int i = 0; i < Math.Min(colors.Length, m_Pixels.Length); i++) m_Pixels[i] = colors[i]; }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        // Reads the image size from a PNG or JPEG header; pixels are not decoded.
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            int w, h;
            if (!ImageSize(data, out w, out h)) return false;
            width = w; height = h; m_Pixels = new Color[w * h];
            return true;
        }
        public bool LoadImage(byte[] data) { return LoadImage(data, false); }
        /// <summary>
        /// The check reads only the header. For a PNG, width and height are the big-endian words at
        /// bytes 16 to 23, so 00 00 01 00 gives 256. For a JPEG, the scan stops at the first
        /// start-of-frame marker. Data shorter than 24 bytes, or in any other format, fails.
        /// </summary>
        private static bool ImageSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d == null || d.Length < 24) return false;
            if (d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return w > 0 && h > 0;
            }
            if (d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    byte m = d[i + 1];
                    int len = (d[i + 2] << 8) | d[i + 3];
                    if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                    {
                        h = (d[i + 5] << 8) | d[i + 6];
                        w = (d[i + 7] << 8) | d[i + 8];
                        return w > 0 && h > 0;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
    }

    public class Texture3D : Texture
    {
        private Color32[] m_Pixels;
        public Texture3D(int width, int height, int depth, TextureFormat format, bool mipChain) { this.width = width; this.height = height; this.depth = depth; m_Pixels = new Color32[width * height * depth]; }
        public int depth { get; private set; }
        public void SetPixels32(Color32[] colors, int miplevel) { if (colors != null) Array.Copy(colors, m_Pixels, Math.Min(colors.Length, m_Pixels.Length)); }
        public void SetPixels(Color[] colors) { if (colors != null) for (int i = 0; i < Math.Min(colors.Length, m_Pixels.Length); i++) m_Pixels[i] = colors[i]; }
        public void Apply() { }
    }

    public class RenderTexture : Texture
    {
        private static readonly List<RenderTexture> s_Pool = new List<RenderTexture>();
        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite) { this.width = width; this.height = height; this.depth = depth; this.format = format; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; } = 1;
        public bool isCreated { get; private set; }
        public static RenderTexture active { get; set; }
        public bool Create() { isCreated = true; return true; }
        public void Release() { isCreated = false; }
        /// <summary>
        /// Reuse matches only width, height, depth and format. A pooled texture can come back with
        /// a different antiAliasing or readWrite than requested, and a new texture is not created
        /// (isCreated is false). The engine matches the full descriptor.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default, int antiAliasing = 1)
        {
            for (int i = 0; i < s_Pool.Count; i++)
            {
                RenderTexture t = s_Pool[i];
                if (t != null && t.width == width && t.height == height && t.depth == depthBuffer && t.format == format) { s_Pool.RemoveAt(i); return t; }
            }
            return new RenderTexture(width, height, depthBuffer, format, readWrite) { antiAliasing = antiAliasing };
        }
        /// <summary>
        /// Released textures stay pooled forever and are never freed, unlike the engine, which
        /// drops unused temporaries after a few frames. Any RenderTexture is accepted here,
        /// including one not made by GetTemporary.
        /// </summary>
        public static void ReleaseTemporary(RenderTexture temp) { if (temp != null && !s_Pool.Contains(temp)) s_Pool.Add(temp); }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Texture2D associatedAlphaSplitTexture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit };
        }
    }

    public class Mesh : Object
    {
        private Vector3[] m_Vertices = new Vector3[0];
        private Vector3[] m_Normals = new Vector3[0];
        private Vector4[] m_Tangents = new Vector4[0];
        private Color[] m_Colors = new Color[0];
        private readonly List<Vector4>[] m_Uvs = new List<Vector4>[8];
        private readonly List<int[]> m_SubMeshes = new List<int[]> { new int[0] };
        /// <summary>
        /// Nothing ever fills this list, so blendShapeCount is always 0 and GetBlendShapeIndex
        /// always returns -1.
        /// </summary>
        private readonly List<string> m_BlendShapes = new List<string>();
        private Bounds m_Bounds;
        public Mesh() { }
        public int vertexCount { get { return m_Vertices.Length; } }
        public int subMeshCount { get { return m_SubMeshes.Count; } set { while (m_SubMeshes.Count < value) m_SubMeshes.Add(new int[0]); if (value >= 0 && m_SubMeshes.Count > value) m_SubMeshes.RemoveRange(value, m_SubMeshes.Count - value); } }
        public int blendShapeCount { get { return m_BlendShapes.Count; } }
        public Bounds bounds { get { return m_Bounds; } set { m_Bounds = value; } }
        public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0]; RecalculateBounds(); } }
        public Vector3[] normals { get { return (Vector3[])m_Normals.Clone(); } set { m_Normals = value != null ? (Vector3[])value.Clone() : new Vector3[0]; } }
        public Color[] colors { get { return (Color[])m_Colors.Clone(); } set { m_Colors = value != null ? (Color[])value.Clone() : new Color[0]; } }
        public Vector2[] uv { get { return GetUv2(0); } set { SetUv2(0, value); } }
        public Vector2[] uv2 { get { return GetUv2(1); } set { SetUv2(1, value); } }
        public int[] triangles
        {
            get { List<int> all = new List<int>(); foreach (int[] s in m_SubMeshes) all.AddRange(s); return all.ToArray(); }
            set { m_SubMeshes.Clear(); m_SubMeshes.Add(value != null ? (int[])value.Clone() : new int[0]); }
        }
        private Vector2[] GetUv2(int ch) { List<Vector4> l = m_Uvs[ch]; if (l == null) return new Vector2[0]; Vector2[] r = new Vector2[l.Count]; for (int i = 0; i < r.Length; i++) r[i] = l[i]; return r; }
        private void SetUv2(int ch, Vector2[] v) { List<Vector4> l = new List<Vector4>(); if (v != null) foreach (Vector2 x in v) l.Add(x); m_Uvs[ch] = l; }
        public void Clear() { Clear(true); }
        public void Clear(bool keepVertexLayout)
        {
            m_Vertices = new Vector3[0]; m_Normals = new Vector3[0]; m_Tangents = new Vector4[0]; m_Colors = new Color[0];
            for (int i = 0; i < m_Uvs.Length; i++) m_Uvs[i] = null;
            m_SubMeshes.Clear(); m_SubMeshes.Add(new int[0]);
            m_Bounds = default(Bounds);
        }
        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0) { m_Bounds = default(Bounds); return; }
            Bounds b = new Bounds(m_Vertices[0], Vector3.zero);
            for (int i = 1; i < m_Vertices.Length; i++) b.Encapsulate(m_Vertices[i]);
            m_Bounds = b;
        }
        public void MarkDynamic() { }
        public void UploadMeshData(bool markNoLongerReadable) { }
        public void SetVertices(List<Vector3> inVertices) { vertices = inVertices.ToArray(); }
        public void GetVertices(List<Vector3> v) { v.Clear(); v.AddRange(m_Vertices); }
        public void SetNormals(List<Vector3> inNormals) { normals = inNormals.ToArray(); }
        public void GetNormals(List<Vector3> n) { n.Clear(); n.AddRange(m_Normals); }
        public void SetTangents(List<Vector4> inTangents) { m_Tangents = inTangents.ToArray(); }
        public void GetTangents(List<Vector4> t) { t.Clear(); t.AddRange(m_Tangents); }
        public void SetColors(List<Color> inColors) { colors = inColors.ToArray(); }
        public void GetColors(List<Color> c) { c.Clear(); c.AddRange(m_Colors); }
        public void SetUVs(int channel, List<Vector2> uvs) { List<Vector4> l = new List<Vector4>(); foreach (Vector2 x in uvs) l.Add(x); m_Uvs[channel] = l; }
        public void SetUVs(int channel, List<Vector3> uvs) { List<Vector4> l = new List<Vector4>(); foreach (Vector3 x in uvs) l.Add(x); m_Uvs[channel] = l; }
        public void SetUVs(int channel, List<Vector4> uvs) { m_Uvs[channel] = new List<Vector4>(uvs); }
        public void GetUVs(int channel, List<Vector2> uvs) { uvs.Clear(); if (m_Uvs[channel] != null) foreach (Vector4 x in m_Uvs[channel]) uvs.Add(x); }
        public void GetUVs(int channel, List<Vector3> uvs) { uvs.Clear(); if (m_Uvs[channel] != null) foreach (Vector4 x in m_Uvs[channel]) uvs.Add(x); }
        public void GetUVs(int channel, List<Vector4> uvs) { uvs.Clear(); if (m_Uvs[channel] != null) uvs.AddRange(m_Uvs[channel]); }
        public void SetTriangles(List<int> tris, int submesh) { SetTriangles(tris.ToArray(), submesh); }
        /// <summary>
        /// An index past the end grows subMeshCount instead of failing, and indices are not checked
        /// against vertexCount. The engine reports an error for an out-of-range submesh. A null
        /// array throws.
        /// </summary>
        public void SetTriangles(int[] tris, int submesh) { subMeshCount = Math.Max(subMeshCount, submesh + 1); m_SubMeshes[submesh] = (int[])tris.Clone(); }
        public int[] GetTriangles(int submesh) { return (int[])m_SubMeshes[submesh].Clone(); }
        public void GetTriangles(List<int> tris, int submesh) { tris.Clear(); tris.AddRange(m_SubMeshes[submesh]); }
        public uint GetIndexCount(int submesh) { return (uint)m_SubMeshes[submesh].Length; }
        public int GetBlendShapeIndex(string blendShapeName) { return m_BlendShapes.IndexOf(blendShapeName); }
        public string GetBlendShapeName(int shapeIndex) { return m_BlendShapes[shapeIndex]; }
        public void ClearBlendShapes() { m_BlendShapes.Clear(); }
    }

    public class MeshFilter : Component
    {
        private Mesh m_Mesh;
        public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; } }
        /// <summary>
        /// This returns the stored mesh itself, so edits through mesh also change sharedMesh and
        /// every other user of it. The engine copies the shared mesh on first access.
        /// </summary>
        public Mesh mesh { get { if (m_Mesh == null) m_Mesh = new Mesh(); return m_Mesh; } set { m_Mesh = value; } }
    }

    public class Renderer : Component
    {
        private Material[] m_Materials = new Material[0];
        private bool m_Instanced;
        private MaterialPropertyBlock m_Block;
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Visibility is just enabled plus active-in-hierarchy. In the engine, it means some camera
        /// actually sees the renderer.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        /// <summary>
        /// This is a zero-size box at the transform position, not the world box around the rendered
        /// geometry.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Material[] sharedMaterials { get { return (Material[])m_Materials.Clone(); } set { m_Materials = value != null ? (Material[])value.Clone() : new Material[0]; m_Instanced = false; } }
        public Material sharedMaterial { get { return m_Materials.Length > 0 ? m_Materials[0] : null; } set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; m_Instanced = false; } }
        public Material[] materials
        {
            get { Instance(); return (Material[])m_Materials.Clone(); }
            set { sharedMaterials = value; m_Instanced = true; }
        }
        public Material material
        {
            get { Instance(); return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set { sharedMaterial = value; m_Instanced = true; }
        }
        private void Instance()
        {
            if (m_Instanced) return;
            for (int i = 0; i < m_Materials.Length; i++) if (m_Materials[i] != null) { Material m = new Material(m_Materials[i]); m.name = m_Materials[i].name + " (Instance)"; m_Materials[i] = m; }
            m_Instanced = true;
        }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
        public bool isPartOfStaticBatch { get; internal set; }
        public bool allowOcclusionWhenDynamic { get; set; } = true;
        public bool receiveShadows { get; set; } = true;
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public LightProbeUsage lightProbeUsage { get; set; } = LightProbeUsage.BlendProbes;
        public ReflectionProbeUsage reflectionProbeUsage { get; set; } = ReflectionProbeUsage.BlendProbes;
        public MotionVectorGenerationMode motionVectorGenerationMode { get; set; }
        public Transform probeAnchor { get; set; }
        public bool staticShadowCaster { get; set; }
        public void SetPropertyBlock(MaterialPropertyBlock properties) { if (properties == null) { m_Block = null; return; } if (m_Block == null) m_Block = new MaterialPropertyBlock(); properties.CopyTo(m_Block); }
        public void GetPropertyBlock(MaterialPropertyBlock dest) { if (m_Block != null) m_Block.CopyTo(dest); else dest.Clear(); }
    }

    public class MeshRenderer : Renderer
    {
        public Mesh additionalVertexStreams { get; set; }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        private readonly Dictionary<int, float> m_Weights = new Dictionary<int, float>();
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public void SetBlendShapeWeight(int index, float value) { m_Weights[index] = value; }
        /// <summary>
        /// BakeMesh copies positions, normals, uv0 and submesh triangles unskinned: bones and
        /// blend-shape weights are ignored, and colours, tangents and other UV channels are
        /// dropped. With no sharedMesh, the target is left cleared.
        /// </summary>
        public void BakeMesh(Mesh mesh)
        {
            mesh.Clear();
            if (sharedMesh == null) return;
            mesh.vertices = sharedMesh.vertices;
            mesh.normals = sharedMesh.normals;
            mesh.uv = sharedMesh.uv;
            mesh.subMeshCount = sharedMesh.subMeshCount;
            for (int i = 0; i < sharedMesh.subMeshCount; i++) mesh.SetTriangles(sharedMesh.GetTriangles(i), i);
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class TrailRenderer : Renderer
    {
        /// <summary>
        /// Clearing does nothing, because no trail points are kept.
        /// </summary>
        public void Clear() { }
    }

    public class ParticleSystemRenderer : Renderer { }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public int cullingMask { get; set; } = -1;
    }

    public class Camera : Behaviour
    {
        private static readonly List<Camera> s_Cameras = new List<Camera>();
        private readonly Dictionary<CameraEvent, List<CommandBuffer>> m_Buffers = new Dictionary<CameraEvent, List<CommandBuffer>>();
        private float m_Aspect = -1f;
        private Matrix4x4? m_Projection;
        private Matrix4x4? m_WorldToCamera;
        /// <summary>
        /// Every constructed camera is registered. Live() later drops destroyed ones, keeps only
        /// active and enabled cameras, and orders them by ascending depth, so main returns the
        /// lowest-depth camera tagged MainCamera.
        /// </summary>
        public Camera() { lock (s_Cameras) s_Cameras.Add(this); }

        private static Camera[] Live()
        {
            lock (s_Cameras)
            {
                s_Cameras.RemoveAll(c => c == null);
                List<Camera> r = s_Cameras.FindAll(c => c.isActiveAndEnabled);
                r.Sort((a, b) => a.depth.CompareTo(b.depth));
                return r.ToArray();
            }
        }
        public static Camera main { get { foreach (Camera c in Live()) if (c.gameObject.tag == "MainCamera") return c; return null; } }
        public static Camera current { get; internal set; }
        public static Camera[] allCameras { get { return Live(); } }

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public bool allowHDR { get; set; }
        public float[] layerCullDistances { get; set; } = new float[32];
        public DepthTextureMode depthTextureMode { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect pixelRect
        {
            get { Rect r = rect; float w = targetTexture != null ? targetTexture.width : Screen.width, h = targetTexture != null ? targetTexture.height : Screen.height; return new Rect(r.x * w, r.y * h, r.width * w, r.height * h); }
            set { float w = targetTexture != null ? targetTexture.width : Screen.width, h = targetTexture != null ? targetTexture.height : Screen.height; rect = new Rect(value.x / w, value.y / h, value.width / w, value.height / h); }
        }
        public float aspect
        {
            get { if (m_Aspect > 0f) return m_Aspect; Rect p = pixelRect; return p.height > 0f ? p.width / p.height : 1f; }
            set { m_Aspect = value; }
        }

        // Camera space looks down -z; view = flip(z) * inverse(camera transform without scale).
        public Matrix4x4 worldToCameraMatrix
        {
            get { return m_WorldToCamera ?? Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse; }
            set { m_WorldToCamera = value; }
        }
        public void ResetWorldToCameraMatrix() { m_WorldToCamera = null; }
        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (m_Projection.HasValue) return m_Projection.Value;
                Matrix4x4 m = new Matrix4x4();
                float n = nearClipPlane, f = farClipPlane;
                if (orthographic)
                {
                    float h = orthographicSize, w = h * aspect;
                    m.m00 = 1f / w; m.m11 = 1f / h; m.m22 = -2f / (f - n); m.m23 = -(f + n) / (f - n); m.m33 = 1f;
                }
                else
                {
                    float t = 1f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
                    m.m00 = t / aspect; m.m11 = t; m.m22 = -(f + n) / (f - n); m.m23 = -2f * f * n / (f - n); m.m32 = -1f;
                }
                return m;
            }
            set { m_Projection = value; }
        }
        public void ResetProjectionMatrix() { m_Projection = null; }

        private void HalfExtents(float dist, out float hw, out float hh)
        {
            hh = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * dist;
            hw = hh * aspect;
        }
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            // Projection uses only the transform and the field-of-view or orthographic settings.
            // Matrices assigned to worldToCameraMatrix or projectionMatrix are ignored here and by
            // every point and ray conversion below, unlike the engine.
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float hw, hh;
            HalfExtents(local.z, out hw, out hh);
            if (hw == 0f || hh == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(local.x / (2f * hw) + 0.5f, local.y / (2f * hh) + 0.5f, local.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float hw, hh;
            HalfExtents(position.z, out hw, out hh);
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * hw, (position.y - 0.5f) * 2f * hh, position.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 ViewportToScreenPoint(Vector3 position) { Rect p = pixelRect; return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z); }
        public Vector3 ScreenToViewportPoint(Vector3 position) { Rect p = pixelRect; return new Vector3(p.width != 0f ? (position.x - p.x) / p.width : 0f, p.height != 0f ? (position.y - p.y) / p.height : 0f, position.z); }
        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 origin = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 dir = orthographic ? transform.rotation * Vector3.forward : (origin - transform.position).normalized;
            return new Ray(origin, dir);
        }
        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }

        /// <summary>
        /// Nothing is rendered, and current is left as it was.
        /// </summary>
        public void Render() { Camera old = current; current = this; current = old; }
        /// <summary>
        /// The camera's layer is not copied, and neither are aspect, depthTextureMode,
        /// layerCullDistances or assigned matrices, whereas the engine's CopyFrom also copies the
        /// layer and the rest of the camera's settings.
        /// </summary>
        public void CopyFrom(Camera other)
        {
            if (other == null) return;
            fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane; orthographic = other.orthographic;
            orthographicSize = other.orthographicSize; depth = other.depth; cullingMask = other.cullingMask; clearFlags = other.clearFlags;
            backgroundColor = other.backgroundColor; rect = other.rect; targetTexture = other.targetTexture; allowHDR = other.allowHDR;
            transform.position = other.transform.position; transform.rotation = other.transform.rotation;
        }
        /// <summary>
        /// Buffers are only stored in lists and never executed.
        /// </summary>
        public void AddCommandBuffer(CameraEvent evt, CommandBuffer buffer) { List<CommandBuffer> l; if (!m_Buffers.TryGetValue(evt, out l)) m_Buffers[evt] = l = new List<CommandBuffer>(); l.Add(buffer); }
        public void RemoveCommandBuffer(CameraEvent evt, CommandBuffer buffer) { List<CommandBuffer> l; if (m_Buffers.TryGetValue(evt, out l)) l.Remove(buffer); }
    }

    public struct LOD
    {
        public LOD(float screenRelativeTransitionHeight, Renderer[] renderers) { this.screenRelativeTransitionHeight = screenRelativeTransitionHeight; this.renderers = renderers; fadeTransitionWidth = 0f; }
        public float screenRelativeTransitionHeight;
        public float fadeTransitionWidth;
        public Renderer[] renderers;
    }

    public class LODGroup : Component
    {
        private LOD[] m_Lods = new LOD[0];
        public bool enabled { get; set; } = true;
        public Vector3 localReferencePoint { get; set; }
        public float size { get; set; } = 1f;
        public int lodCount { get { return m_Lods.Length; } }
        public LODFadeMode fadeMode { get; set; }
        public bool animateCrossFading { get; set; }
        public int forcedLOD { get; private set; } = -1;
        public LOD[] GetLODs() { return (LOD[])m_Lods.Clone(); }
        public void SetLODs(LOD[] lods) { m_Lods = lods != null ? (LOD[])lods.Clone() : new LOD[0]; }
        public void ForceLOD(int index) { forcedLOD = index; }
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapColor { get; set; }
        public Texture2D lightmapDir { get; set; }
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
        public static LightmapsMode lightmapsMode { get; set; }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; } = Color.gray;
        public static Material skybox { get; set; }
    }

    public static class QualitySettings
    {
        private static int s_Level;
        public static int GetQualityLevel() { return s_Level; }
        public static void SetQualityLevel(int index) { s_Level = index; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_Level = index; }
        public static int vSyncCount { get; set; } = 1;
    }

    public static class GL
    {
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth) { }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        /// <summary>
        /// Blit copies nothing, so dest keeps its old contents and RenderTexture.active is not
        /// changed.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { }
        public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation) { }
        public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    public static class GeometryUtility
    {
        // Planes point inwards: left, right, bottom, top, near, far (from the camera's real frustum).
        public static Plane[] CalculateFrustumPlanes(Camera camera)
        {
            Vector3 p = camera.transform.position;
            Vector3 fwd = camera.transform.rotation * Vector3.forward;
            float n = camera.nearClipPlane, f = camera.farClipPlane;
            Vector3 nbl = camera.ViewportToWorldPoint(new Vector3(0, 0, n)), ntl = camera.ViewportToWorldPoint(new Vector3(0, 1, n));
            Vector3 ntr = camera.ViewportToWorldPoint(new Vector3(1, 1, n)), nbr = camera.ViewportToWorldPoint(new Vector3(1, 0, n));
            Vector3 fbl = camera.ViewportToWorldPoint(new Vector3(0, 0, f)), ftl = camera.ViewportToWorldPoint(new Vector3(0, 1, f));
            Vector3 ftr = camera.ViewportToWorldPoint(new Vector3(1, 1, f)), fbr = camera.ViewportToWorldPoint(new Vector3(1, 0, f));
            return new Plane[]
            {
                new Plane(nbl, ntl, ftl), new Plane(ntr, nbr, fbr), new Plane(nbr, nbl, fbl),
                new Plane(ntl, ntr, ftr), new Plane(fwd, p + fwd * n), new Plane(-fwd, p + fwd * f),
            };
        }
        public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
        {
            foreach (Plane pl in planes)
            {
                Vector3 nrm = pl.normal, e = bounds.extents;
                float r = e.x * Mathf.Abs(nrm.x) + e.y * Mathf.Abs(nrm.y) + e.z * Mathf.Abs(nrm.z);
                if (pl.GetDistanceToPoint(bounds.center) + r < 0f) return false;
            }
            return true;
        }
    }

    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject[] gos, GameObject staticBatchRoot)
        {
            // Only the flag is set on MeshRenderers of the listed objects; no meshes are merged
            // and staticBatchRoot is ignored.
            foreach (GameObject go in gos) if (go != null) foreach (MeshRenderer r in go.GetComponents<MeshRenderer>()) r.isPartOfStaticBatch = true;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
    public enum LightProbeUsage { Off = 0, BlendProbes = 1, UseProxyVolume = 2 }
    public enum ReflectionProbeUsage { Off, BlendProbes, BlendProbesAndSkybox, Simple }
    public enum CameraEvent { BeforeDepthTexture = 0, AfterDepthTexture, BeforeDepthNormalsTexture, AfterDepthNormalsTexture, BeforeGBuffer, AfterGBuffer, BeforeLighting, AfterLighting, BeforeFinalPass, AfterFinalPass, BeforeForwardOpaque, AfterForwardOpaque, BeforeImageEffectsOpaque, AfterImageEffectsOpaque, BeforeSkybox, AfterSkybox, BeforeForwardAlpha, AfterForwardAlpha, BeforeImageEffects, AfterImageEffects, AfterEverything }
    public enum GraphicsDeviceType { Direct3D11 = 2, Null = 4, OpenGLES2 = 8, OpenGLES3 = 11, Metal = 16, OpenGLCore = 17, Direct3D12 = 18, Vulkan = 21 }
    public enum RenderQueue { Background = 1000, Geometry = 2000, AlphaTest = 2450, GeometryLast = 2500, Transparent = 3000, Overlay = 4000 }

    /// <summary>
    /// The buffer records nothing: no command methods exist, and Clear, Release and Dispose do
    /// nothing.
    /// </summary>
    public class CommandBuffer : IDisposable
    {
        public string name { get; set; }
        public void Clear() { }
        public void Release() { }
        public void Dispose() { }
    }
}
