// Stand-in for the Unity engine: cameras, renderers, materials, textures, meshes, shaders, lights.
// Nothing is drawn; cameras project with real maths, textures keep their pixels in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public int cullingMask = -1;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);

        // The first enabled camera tagged "MainCamera" on an active object.
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineLoop.s_Objects)
                {
                    if (go.m_Destroyed || go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    foreach (Component c in go.m_Components)
                    {
                        Camera cam = c as Camera;
                        if (!ReferenceEquals(cam, null) && !cam.m_Destroyed && cam.m_Enabled) return cam;
                    }
                }
                return null;
            }
        }

        Rect PixelRect
        {
            get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
        }

        float Aspect
        {
            get
            {
                Rect p = PixelRect;
                return p.height > 0f ? p.width / p.height : 1f;
            }
        }

        // x, y in 0..1 across the camera's rect; z the distance in front of the camera.
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = orthographic ? orthographicSize : local.z * Mathf.Sin(fieldOfView * 0.5f * Mathf.Deg2Rad) / Mathf.Cos(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float halfWidth = halfHeight * Aspect;
            float nx = halfWidth != 0f ? local.x / halfWidth : 0f;
            float ny = halfHeight != 0f ? local.y / halfHeight : 0f;
            return new Vector3((nx + 1f) * 0.5f, (ny + 1f) * 0.5f, local.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            Rect p = PixelRect;
            return new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z);
        }

        // From the near plane through the screen point.
        public Ray ScreenPointToRay(Vector3 position)
        {
            Rect p = PixelRect;
            float nx = p.width > 0f ? (position.x - p.x) / p.width * 2f - 1f : 0f;
            float ny = p.height > 0f ? (position.y - p.y) / p.height * 2f - 1f : 0f;
            Quaternion rot = transform.rotation;
            if (orthographic)
            {
                Vector3 offset = new Vector3(nx * orthographicSize * Aspect, ny * orthographicSize, nearClipPlane);
                return new Ray(transform.position + rot * offset, rot * Vector3.forward);
            }
            float tan = Mathf.Sin(fieldOfView * 0.5f * Mathf.Deg2Rad) / Mathf.Cos(fieldOfView * 0.5f * Mathf.Deg2Rad);
            Vector3 dir = new Vector3(nx * tan * Aspect, ny * tan, 1f);
            return new Ray(transform.position + rot * (dir * nearClipPlane), rot * dir);
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class Renderer : Component
    {
        [SerializeField] internal bool m_Enabled = true;
        [SerializeField] Material[] m_Materials = new Material[0];

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        // The renderer's own material (one is made when it has none).
        public Material material
        {
            get
            {
                // The renderer's stored material is handed out as it is, so changing it changes
                // that very object; Unity instead copies the shared material into an instance for
                // this renderer on first access.
                if (m_Materials.Length == 0 || m_Materials[0] == null) material = new Material((Shader)null);
                return m_Materials[0];
            }
            set
            {
                if (m_Materials.Length == 0) m_Materials = new Material[1];
                m_Materials[0] = value;
            }
        }

        public Material[] materials
        {
            // Only the array is copied, not its materials; Unity's materials getter gives
            // instanced copies of each material.
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;

        // The mesh as posed now: here the shared mesh as it is.
        public void BakeMesh(Mesh mesh)
        {
            mesh.vertices = sharedMesh != null ? sharedMesh.vertices : new Vector3[0];
        }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;

        public Mesh mesh
        {
            get
            {
                // Returns the shared mesh itself; Unity's mesh getter duplicates the shared mesh
                // for this filter on first access and leaves the shared one untouched.
                if (sharedMesh == null) sharedMesh = new Mesh();
                return sharedMesh;
            }
            set { sharedMesh = value; }
        }
    }

    public class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        Bounds m_Bounds;

        public Vector3[] vertices
        {
            get { return (Vector3[])m_Vertices.Clone(); }
            set
            {
                m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone();
                RecalculateBounds();
            }
        }

        public Bounds bounds { get { return m_Bounds; } }

        public int[] triangles = new int[0];

        public void RecalculateBounds()
        {
            m_Bounds = new Bounds(m_Vertices.Length > 0 ? m_Vertices[0] : Vector3.zero, Vector3.zero);
            foreach (Vector3 v in m_Vertices) m_Bounds.Encapsulate(v);
        }

        /// <summary>
        /// Does nothing here; Unity computes the vertex normals from the triangles and vertices.
        /// </summary>
        public void RecalculateNormals()
        {
        }
    }

    public class Shader : Object
    {
        // No shader runs here.
        public bool isSupported { get { return false; } }

        // A shader only by its name, as no renderer compiles one here.
        public static Shader Find(string name)
        {
            // Every name gives a new shader, even a name no shader has; Unity's Shader.Find gives
            // null for a name it does not know.
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        Dictionary<string, float> m_Floats = new Dictionary<string, float>();

        public Shader shader;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public void SetFloat(string propertyName, float value) { m_Floats[propertyName] = value; }

        public float GetFloat(string propertyName)
        {
            float value;
            return m_Floats.TryGetValue(propertyName, out value) ? value : 0f;
        }

        internal override Object CloneAsset()
        {
            Material copy = (Material)base.CloneAsset();
            copy.m_Floats = new Dictionary<string, float>(m_Floats);
            return copy;
        }
    }

    public enum TextureFormat { RGB24 = 3, ARGB32 = 5 }

    public class Texture : Object
    {
        public virtual int width { get { return 0; } }
        public virtual int height { get { return 0; } }
    }

    // Pixels kept in memory, row by row from the bottom, as in Unity.
    public class Texture2D : Texture
    {
        readonly int m_Width, m_Height;
        Color[] m_Pixels;
        readonly TextureFormat m_Format;
        readonly bool m_Mipmap;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) {}

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            m_Width = width;
            m_Height = height;
            m_Format = format;
            m_Mipmap = mipmap;
            m_Pixels = new Color[Math.Max(0, width * height)];
        }

        public override int width { get { return m_Width; } }
        public override int height { get { return m_Height; } }
        public TextureFormat format { get { return m_Format; } }

        public int mipmapCount
        {
            get
            {
                if (!m_Mipmap) return 1;
                int n = 1;
                for (int size = Math.Max(m_Width, m_Height); size > 1; size >>= 1) n++;
                return n;
            }
        }

        public Color[] GetPixels() { return (Color[])m_Pixels.Clone(); }

        // Smaller mip levels are not kept: they read as blank.
        public Color[] GetPixels(int miplevel)
        {
            if (miplevel == 0) return GetPixels();
            return new Color[Math.Max(1, m_Width >> miplevel) * Math.Max(1, m_Height >> miplevel)];
        }

        public Color32[] GetPixels32() { return Array.ConvertAll(m_Pixels, c => (Color32)c); }

        public void SetPixels(Color[] colors) { SetPixels(colors, 0); }

        // Only the full-size level is kept; smaller levels are not stored.
        public void SetPixels(Color[] colors, int miplevel)
        {
            if (miplevel == 0) Array.Copy(colors, m_Pixels, Math.Min(colors.Length, m_Pixels.Length));
        }

        public void SetPixels32(Color32[] colors)
        {
            for (int i = 0; i < Math.Min(colors.Length, m_Pixels.Length); i++) m_Pixels[i] = colors[i];
        }

        Color Pixel(int x, int y)
        {
            x = Mathf.Clamp(x, 0, m_Width - 1);
            y = Mathf.Clamp(y, 0, m_Height - 1);
            return m_Pixels[y * m_Width + x];
        }

        public Color GetPixelBilinear(float u, float v)
        {
            if (m_Pixels.Length == 0) return Color.clear;
            float x = u * m_Width - 0.5f, y = v * m_Height - 0.5f;
            int x0 = (int)Math.Floor(x), y0 = (int)Math.Floor(y);
            float fx = x - x0, fy = y - y0;
            Color a = Lerp(Pixel(x0, y0), Pixel(x0 + 1, y0), fx);
            Color b = Lerp(Pixel(x0, y0 + 1), Pixel(x0 + 1, y0 + 1), fx);
            return Lerp(a, b, fy);
        }

        static Color Lerp(Color a, Color b, float t)
        {
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        // Nothing is drawn, so the screen reads as black.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                {
                    int px = destX + x, py = destY + y;
                    if (px >= 0 && py >= 0 && px < m_Width && py < m_Height) m_Pixels[py * m_Width + px] = Color.black;
                }
            }
        }

        /// <summary>
        /// Does nothing, as the pixels only live in memory; Unity uploads them to the GPU here.
        /// </summary>
        public void Apply()
        {
        }

        public void Apply(bool updateMipmaps)
        {
        }

        internal override Object CloneAsset()
        {
            Texture2D copy = (Texture2D)base.CloneAsset();
            copy.m_Pixels = (Color[])m_Pixels.Clone();
            return copy;
        }

        // An RGBA PNG of the pixels.
        public byte[] EncodeToPNG()
        {
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
            {
                for (int y = m_Height - 1; y >= 0; y--)
                {
                    z.WriteByte(0);
                    for (int x = 0; x < m_Width; x++)
                    {
                        Color32 c = m_Pixels[y * m_Width + x];
                        z.WriteByte(c.r); z.WriteByte(c.g); z.WriteByte(c.b); z.WriteByte(c.a);
                    }
                }
            }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] header = new byte[13];
            BigEndian(header, 0, m_Width);
            BigEndian(header, 4, m_Height);
            header[8] = 8;
            header[9] = 6;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void BigEndian(byte[] b, int at, int value)
        {
            b[at] = (byte)(value >> 24); b[at + 1] = (byte)(value >> 16); b[at + 2] = (byte)(value >> 8); b[at + 3] = (byte)value;
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] head = new byte[8];
            BigEndian(head, 0, data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8; i++) crc = Crc(crc, head[i]);
            foreach (byte b in data) crc = Crc(crc, b);
            byte[] tail = new byte[4];
            BigEndian(tail, 0, (int)(crc ^ 0xFFFFFFFF));
            s.Write(tail, 0, 4);
        }

        static uint Crc(uint crc, byte b)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            return crc;
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        /// <summary>
        /// These draw nothing here; in Unity they draw in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 from, Vector3 to) {}
        public static void DrawCube(Vector3 center, Vector3 size) {}
        public static void DrawIcon(Vector3 center, string name) {}
    }

    public static class GUI
    {
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            // The value comes back unchanged, as nothing is drawn or dragged; Unity draws a slider
            // and returns the value the user has dragged it to.
            return value;
        }
    }
}
