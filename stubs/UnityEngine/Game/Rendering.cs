// Stand-in for the Unity engine's rendering assets and components (Shader, Material, Texture,
// Texture2D, RenderTexture, Sprite, Font, Mesh, Renderer and its kinds): plain
// holders of what the game sets and reads; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, ETC_RGB4 = 34 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }

    public sealed partial class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        /// <summary>Shaders are known by name; every name finds one (nothing compiles them).</summary>
        public static Shader Find(string name)
        {
            // Unity returns null for a name with no shader, while here any name yields a shader,
            // cached so that the same name gives the same object.
            if (name == null) return null;
            if (!s_Shaders.TryGetValue(name, out var s)) s_Shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    public partial class Material : Object
    {
        readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }

        /// <summary>
        /// True only for names set on this material; Unity answers from the shader's declared
        /// properties, so a property the shader has but that was never set reads false here.
        /// </summary>
        public bool HasProperty(string name) => m_Props.ContainsKey(name);
        public void SetFloat(string name, float value) => m_Props[name] = value;
        public float GetFloat(string name) => m_Props.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void SetInt(string name, int value) => m_Props[name] = (float)value;
        public void SetColor(string name, Color value) => m_Props[name] = value;
        public Color GetColor(string name) => m_Props.TryGetValue(name, out var v) && v is Color c ? c : Color.white;
        public void SetVector(string name, Vector4 value) => m_Props[name] = value;
        public Vector4 GetVector(string name) => m_Props.TryGetValue(name, out var v) && v is Vector4 c ? c : default;
        public void SetTexture(string name, Texture value) => m_Props[name] = value;
        public Texture GetTexture(string name) => m_Props.TryGetValue(name, out var v) ? v as Texture : null;
    }

    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public sealed partial class Texture2D : Texture
    {
        Color[] m_Pixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height; this.format = format;
            m_Pixels = new Color[Math.Max(0, width * height)];
        }
        public TextureFormat format { get; }

        // Pixels are kept row by row from the bottom row up, as the engine numbers them.
        public Color[] GetPixels() => (Color[])m_Pixels.Clone();
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var r = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    r[j * blockWidth + i] = GetPixel(x + i, y + j);
            return r;
        }
        public Color GetPixel(int x, int y)
        {
            // Out-of-range coordinates are always clamped to the edge here, while Unity clamps or
            // repeats them by the texture's wrap mode.
            x = Mathf.Clamp(x, 0, width - 1); y = Mathf.Clamp(y, 0, height - 1);
            return width > 0 && height > 0 ? m_Pixels[y * width + x] : default;
        }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) m_Pixels[y * width + x] = color; }
        public void SetPixels(Color[] colors) => SetPixels(0, 0, width, height, colors);
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    SetPixel(x + i, y + j, colors[j * blockWidth + i]);
        }
        /// <summary>Reads the screen into the texture; nothing is drawn here, so the area reads black.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int j = 0; j < (int)source.height; j++)
                for (int i = 0; i < (int)source.width; i++)
                    SetPixel(destX + i, destY + j, new Color(0, 0, 0, 1));
        }
        public void Apply() { }
        public bool Resize(int width, int height) { this.width = width; this.height = height; m_Pixels = new Color[width * height]; return true; }

        /// <summary>Takes PNG file bytes (8-bit grey, RGB or RGBA, not interlaced) with their pixels, or a
        /// JPEG's size alone (no JPEG decoder here: its pixels stay blank).</summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24) return false;
            if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G') return PngCodec.Decode(data, this);
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                for (int i = 2; i + 8 < data.Length;)
                {
                    if (data[i] != 0xFF) { i++; continue; }
                    byte marker = data[i + 1];
                    int len = data[i + 2] << 8 | data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3) { Resize(data[i + 7] << 8 | data[i + 8], data[i + 5] << 8 | data[i + 6]); return true; }
                    i += 2 + len;
                }
            }
            return false;
        }
        public byte[] EncodeToPNG() => PngCodec.Encode(this);
        /// <summary>No JPEG encoder here: the image is written as PNG, which LoadImage reads back.</summary>
        public byte[] EncodeToJPG() => PngCodec.Encode(this);
    }

    /// <summary>PNG reading and writing for Texture2D (zlib through System.IO.Compression).</summary>
    static class PngCodec
    {
        static int BE(byte[] d, int o) => d[o] << 24 | d[o + 1] << 16 | d[o + 2] << 8 | d[o + 3];

        public static bool Decode(byte[] d, Texture2D tex)
        {
            int w = BE(d, 16), h = BE(d, 20), depth = d[24], type = d[25], interlace = d[28];
            int ch = type == 0 ? 1 : type == 2 ? 3 : type == 4 ? 2 : type == 6 ? 4 : 0;
            // Palette, 16-bit and interlaced PNGs get the right size but blank pixels and still
            // report success, while Unity decodes their pixels.
            if (depth != 8 || ch == 0 || interlace != 0) { tex.Resize(w, h); return true; }
            var idat = new System.IO.MemoryStream();
            for (int o = 8; o + 8 <= d.Length;)
            {
                int len = BE(d, o); string kind = System.Text.Encoding.ASCII.GetString(d, o + 4, 4);
                if (kind == "IDAT") idat.Write(d, o + 8, len);
                if (kind == "IEND") break;
                o += 12 + len;
            }
            idat.Position = 0;
            var raw = new System.IO.MemoryStream();
            using (var z = new System.IO.Compression.ZLibStream(idat, System.IO.Compression.CompressionMode.Decompress)) z.CopyTo(raw);
            var b = raw.ToArray();
            int stride = w * ch;
            var prev = new byte[stride]; var cur = new byte[stride];
            tex.Resize(w, h);
            for (int y = 0; y < h; y++)
            {
                int f = b[y * (stride + 1)];
                Array.Copy(b, y * (stride + 1) + 1, cur, 0, stride);
                for (int i = 0; i < stride; i++)
                {
                    int a = i >= ch ? cur[i - ch] : 0, up = prev[i], c = i >= ch ? prev[i - ch] : 0;
                    int add = f == 1 ? a : f == 2 ? up : f == 3 ? (a + up) / 2 : f == 4 ? Paeth(a, up, c) : 0;
                    cur[i] = (byte)(cur[i] + add);
                }
                for (int x = 0; x < w; x++)
                {
                    int p = x * ch;
                    var col = ch == 1 ? new Color32(cur[p], cur[p], cur[p], 255)
                            : ch == 2 ? new Color32(cur[p], cur[p], cur[p], cur[p + 1])
                            : new Color32(cur[p], cur[p + 1], cur[p + 2], ch == 4 ? cur[p + 3] : (byte)255);
                    tex.SetPixel(x, h - 1 - y, col);
                }
                var t = prev; prev = cur; cur = t;
            }
            return true;
        }

        static int Paeth(int a, int b, int c)
        {
            int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
            return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
        }

        public static byte[] Encode(Texture2D tex)
        {
            int w = tex.width, h = tex.height;
            var raw = new System.IO.MemoryStream();
            using (var z = new System.IO.Compression.ZLibStream(raw, System.IO.Compression.CompressionMode.Compress, true))
                for (int y = h - 1; y >= 0; y--)
                {
                    z.WriteByte(0);
                    for (int x = 0; x < w; x++)
                    {
                        Color32 c = tex.GetPixel(x, y);
                        z.WriteByte(c.r); z.WriteByte(c.g); z.WriteByte(c.b); z.WriteByte(c.a);
                    }
                }
            var o = new System.IO.MemoryStream();
            o.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 });
            var ihdr = new byte[13];
            Put(ihdr, 0, w); Put(ihdr, 4, h); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(o, "IHDR", ihdr); Chunk(o, "IDAT", raw.ToArray()); Chunk(o, "IEND", new byte[0]);
            return o.ToArray();
        }

        static void Put(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }
        static void Chunk(System.IO.Stream s, string kind, byte[] data)
        {
            var head = new byte[8]; Put(head, 0, data.Length);
            var k = System.Text.Encoding.ASCII.GetBytes(kind); Array.Copy(k, 0, head, 4, 4);
            s.Write(head, 0, 8); s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            foreach (var x in k) crc = Crc(crc, x);
            foreach (var x in data) crc = Crc(crc, x);
            var c = new byte[4]; Put(c, 0, (int)~crc); s.Write(c, 0, 4);
        }
        static uint Crc(uint crc, byte b)
        {
            crc ^= b;
            for (int i = 0; i < 8; i++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            return crc;
        }
    }

    public partial class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        /// <summary>
        /// Always a new texture here; Unity hands back a pooled one when a matching temporary
        /// texture was released.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) => new RenderTexture(width, height, depthBuffer);
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) => new RenderTexture(width, height, depthBuffer, format);
        public static void ReleaseTemporary(RenderTexture temp) { temp?.Release(); }
        public void Release() { }
    }

    public sealed partial class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
            => new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
    }

    public sealed partial class Font : Object
    {
        public Font() { }
        public Material material { get; set; }
        public int fontSize { get; set; }
    }

    public sealed partial class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        /// <summary>
        /// Fixed at one here, while Unity reports the mesh's real number of submeshes.
        /// </summary>
        public int subMeshCount => 1;
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; normals = new Vector3[0]; }

        /// <summary>This mesh becomes the meshes of the instances one after another (their vertices and
        /// triangles joined, indices moved along).</summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            // The instances' transforms are not applied and mergeSubMeshes is ignored, while Unity
            // moves each mesh's vertices by its instance's transform when useMatrices is true;
            // colors and normals always end up empty here.
            var v = new List<Vector3>(); var t = new List<int>(); var u = new List<Vector2>();
            foreach (var ci in combine)
            {
                if (ci.mesh == null) continue;
                int b = v.Count;
                v.AddRange(ci.mesh.vertices); u.AddRange(ci.mesh.uv);
                foreach (var i in ci.mesh.triangles) t.Add(b + i);
            }
            vertices = v.ToArray(); triangles = t.ToArray(); uv = u.ToArray(); colors = new Color[0]; normals = new Vector3[0];
        }
    }

    public partial class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        public Material[] sharedMaterials { get => m_Materials; set => m_Materials = value ?? new Material[0]; }
        public Material sharedMaterial { get => m_Materials.Length > 0 ? m_Materials[0] : null; set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; } }
        /// <summary>
        /// The same array as sharedMaterials, so edits reach every user of those materials; Unity's
        /// materials getter gives this renderer its own copies.
        /// </summary>
        public Material[] materials { get => m_Materials; set => sharedMaterials = value; }
        /// <summary>
        /// Returns the shared material itself, while Unity makes a copy for this renderer on first
        /// access.
        /// </summary>
        public Material material { get => sharedMaterial; set => sharedMaterial = value; }
        public int sortingOrder { get; set; }
    }

    public partial class MeshRenderer : Renderer { }
    public partial class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }
    public sealed partial class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        /// <summary>
        /// Returns the shared mesh itself, or a new empty one if none is set, while Unity copies
        /// the shared mesh for this filter on first access.
        /// </summary>
        public Mesh mesh { get => sharedMesh ?? (sharedMesh = new Mesh()); set => sharedMesh = value; }
    }
}

namespace UnityEngine
{
    public partial struct CharacterInfo
    {
        public int index;
        public int size;
        public int advance { get; set; }
    }

    public sealed partial class Font
    {
        /// <summary>Glyph metrics as the text layout uses them: wide (CJK) characters take the font size, others half.</summary>
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            if (size <= 0) size = fontSize > 0 ? fontSize : 14;
            info = new CharacterInfo { index = ch, size = size, advance = ch >= 0x2E80 ? size : (int)Math.Round(size * 0.5f) };
            // Always true with the estimated advance, while Unity returns false for a character
            // not yet requested into the font texture.
            return true;
        }
        public void RequestCharactersInTexture(string characters, int size) { }
    }

    public sealed partial class Shader
    {
        public bool isSupported => true;
    }

    public sealed partial class CanvasRenderer
    {
        Mesh m_Mesh;
        public void SetMesh(Mesh mesh) => m_Mesh = mesh;
    }

    public partial class Camera
    {
        public bool useOcclusionCulling { get; set; } = true;
    }

    public sealed partial class AudioClip
    {
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
            => Create(name, lengthSamples, channels, frequency, stream);
    }

    public partial class Animator
    {
        /// <summary>
        /// The normalizedTime argument is dropped here, while Unity starts the target state at that
        /// point.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) => CrossFade(stateName, transitionDuration, layer);
    }
}

namespace UnityEngine
{
    public partial class SkinnedMeshRenderer
    {
        public Transform rootBone { get; set; }
    }
}
