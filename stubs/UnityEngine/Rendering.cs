// Stands in for the game engine's runtime API (UnityEngine): rendering, kept as inert state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
        public float mipMapBias { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        Color32[] pixels = new Color32[0];

        public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, false) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            Resize(width, height);
            this.format = format;
        }

        public TextureFormat format { get; private set; }
        /// <summary>
        /// This is always 1, because the constructor ignores its mipmap argument. In Unity, a
        /// texture made with mipmaps reports its whole mip chain.
        /// </summary>
        public int mipmapCount { get { return 1; } }

        public bool Resize(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color32[width * height];
            return true;
        }

        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap) { this.format = format; return Resize(width, height); }

        // Keeps the encoded image; its size is read from a PNG header when it has one.
        public bool LoadImage(byte[] data)
        {
            encoded = data;
            // Only the size is read from the PNG header, and Resize leaves the pixels cleared.
            // Unity decodes PNG and JPG data into the texture's pixels.
            if (data != null && data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
                Resize((data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19], (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23]);
            return data != null;
        }

        internal byte[] encoded;

        /// <summary>
        /// Returns the bytes last given to LoadImage, or an empty array, whatever SetPixel has done
        /// since. Unity encodes the current pixels.
        /// </summary>
        public byte[] EncodeToPNG() { return encoded ?? new byte[0]; }
        /// <summary>
        /// Out-of-range coordinates give Color.clear here. Unity clamps or repeats them by the wrap
        /// mode.
        /// </summary>
        public Color GetPixel(int x, int y) { return InRange(x, y) ? (Color)pixels[y * width + x] : Color.clear; }
        public void SetPixel(int x, int y, Color color) { if (InRange(x, y)) pixels[y * width + x] = color; }
        public Color[] GetPixels() { return System.Array.ConvertAll(pixels, p => (Color)p); }
        public void SetPixels(Color[] colors) { for (int i = 0; i < colors.Length && i < pixels.Length; i++) pixels[i] = colors[i]; }
        public Color32[] GetPixels32() { return (Color32[])pixels.Clone(); }
        public void SetPixels32(Color32[] colors) { for (int i = 0; i < colors.Length && i < pixels.Length; i++) pixels[i] = colors[i]; }
        /// <summary>
        /// Apply and ReadPixels do nothing here. In Unity, Apply uploads pixel changes to the GPU
        /// and ReadPixels copies pixels from the active render target.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }

        // Lays the textures out left to right in rows within maximumAtlasSize; gives each one's UV rect.
        public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize)
        {
            Rect[] rects = new Rect[textures.Length];
            int x = 0, y = 0, rowHeight = 0, widest = 0;
            foreach (Texture2D t in textures)
            {
                if (x > 0 && x + t.width > maximumAtlasSize) { x = 0; y += rowHeight + padding; rowHeight = 0; }
                x += t.width + padding;
                rowHeight = Math.Max(rowHeight, t.height);
                widest = Math.Max(widest, x);
            }
            Resize(Math.Max(1, Math.Min(widest, maximumAtlasSize)), Math.Max(1, Math.Min(y + rowHeight, maximumAtlasSize)));
            x = 0; y = 0; rowHeight = 0;
            for (int i = 0; i < textures.Length; i++)
            {
                Texture2D t = textures[i];
                if (x > 0 && x + t.width > maximumAtlasSize) { x = 0; y += rowHeight + padding; rowHeight = 0; }
                rects[i] = new Rect((float)x / width, (float)y / height, (float)t.width / width, (float)t.height / height);
                x += t.width + padding;
                rowHeight = Math.Max(rowHeight, t.height);
            }
            return rects;
        }

        bool InRange(int x, int y) { return x >= 0 && y >= 0 && x < width && y < height; }
    }

    public sealed class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public static RenderTexture active { get; set; }
        /// <summary>
        /// Create allocates nothing and always succeeds. GetTemporary makes a new texture every
        /// call and ReleaseTemporary ignores it, where Unity pools temporary textures.
        /// </summary>
        public bool Create() { return true; }
        public void Release() { }
        public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture(width, height, depthBuffer, format); }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public sealed class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader here, where Unity returns null for a shader it cannot find.
        /// isSupported is likewise always true.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        public int renderQueue { get; set; }
        public bool isSupported { get { return true; } }
        public static int PropertyToID(string name) { return name.GetHashCode(); }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            shader = source.shader;
            renderQueue = source.renderQueue;
            foreach (KeyValuePair<string, object> pair in source.properties) properties[pair.Key] = pair.Value;
        }

        /// <summary>
        /// The shader source is ignored, leaving no shader and no properties.
        /// </summary>
        public Material(string contents) { }

        public Shader shader { get; set; }
        public int renderQueue { get; set; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

        T Get<T>(string name, T fallback) { object value; return properties.TryGetValue(name, out value) && value is T ? (T)value : fallback; }

        /// <summary>
        /// Only values set on this material count here. In Unity, a property declared by the shader
        /// counts before any value is set.
        /// </summary>
        public bool HasProperty(string propertyName) { return properties.ContainsKey(propertyName); }
        public Color GetColor(string propertyName) { return Get(propertyName, Color.white); }
        public void SetColor(string propertyName, Color color) { properties[propertyName] = color; }
        public float GetFloat(string propertyName) { return Get(propertyName, 0f); }
        public void SetFloat(string propertyName, float value) { properties[propertyName] = value; }
        public int GetInt(string propertyName) { return (int)GetFloat(propertyName); }
        public void SetInt(string propertyName, int value) { SetFloat(propertyName, value); }
        public Vector4 GetVector(string propertyName) { return Get(propertyName, Vector4.zero); }
        public void SetVector(string propertyName, Vector4 vector) { properties[propertyName] = vector; }
        public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }
        public void SetTexture(string propertyName, Texture texture) { properties[propertyName] = texture; }
        public Vector2 GetTextureOffset(string propertyName) { return Get(propertyName + "_Offset", Vector2.zero); }
        public void SetTextureOffset(string propertyName, Vector2 offset) { properties[propertyName + "_Offset"] = offset; }
        public Vector2 GetTextureScale(string propertyName) { return Get(propertyName + "_Scale", Vector2.one); }
        public void SetTextureScale(string propertyName, Vector2 scale) { properties[propertyName + "_Scale"] = scale; }
        public void CopyPropertiesFromMaterial(Material mat) { foreach (KeyValuePair<string, object> pair in mat.properties) properties[pair.Key] = pair.Value; }
    }

    public class Renderer : Component
    {
        Material[] materialList = new Material[0];

        public bool enabled { get; set; } = true;
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; }
        public bool castShadows { get; set; }
        public bool receiveShadows { get; set; }
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; }
        public bool useLightProbes { get; set; }
        public Vector4 lightmapTilingOffset { get; set; }
        /// <summary>
        /// Returns a zero-size box at the transform's position. Unity's bounds enclose the rendered
        /// mesh.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        public Material material
        {
            // A renderer of missing art holds a blank material, as the engine gives each renderer its own.
            get { if (materialList.Length == 0) materialList = new[] { new Material((Shader)null) }; return materialList[0]; }
            set { if (materialList.Length == 0) materialList = new Material[1]; materialList[0] = value; }
        }

        /// <summary>
        /// material and sharedMaterial are one object here. Unity's material and materials getters
        /// hand the renderer its own copies, so an edit through material here changes the shared
        /// one.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] sharedMaterials { get { return (Material[])materialList.Clone(); } set { materialList = (Material[])value.Clone(); } }
        public Material[] materials { get { return sharedMaterials; } set { sharedMaterials = value; } }

        public Material[] GetMaterials() { return sharedMaterials; }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public bool updateWhenOffscreen { get; set; }
    }

    public sealed class LineRenderer : Renderer
    {
        /// <summary>
        /// These setters keep nothing, where Unity stores the points, widths and colours.
        /// </summary>
        public void SetPosition(int index, Vector3 position) { }
        public void SetVertexCount(int count) { }
        public void SetWidth(float start, float end) { }
        public void SetColors(Color start, Color end) { }
    }

    public sealed class TrailRenderer : Renderer
    {
        public float time { get; set; }
        public float startWidth { get; set; }
        public float endWidth { get; set; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv2 { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public int[] triangles { get; set; } = new int[0];
        public int subMeshCount { get; set; } = 1;
        public int vertexCount { get { return vertices.Length; } }
        public Bounds bounds { get; set; }

        /// <summary>
        /// Normals, uv2 and colors32 survive Clear here. Unity clears all vertex data.
        /// </summary>
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; }
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            Bounds b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices) b.Encapsulate(v);
            bounds = b;
        }
        public void RecalculateNormals() { }
        public void Optimize() { }
        public void MarkDynamic() { }
        /// <summary>
        /// The submesh index is ignored by SetTriangles and GetTriangles, so all submeshes share
        /// one triangle list.
        /// </summary>
        public void SetTriangles(int[] triangles, int submesh) { this.triangles = triangles; }
        public int[] GetTriangles(int submesh) { return triangles; }
        public void CombineMeshes(CombineInstance[] combine) { CombineMeshes(combine, true, true); }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) { CombineMeshes(combine, mergeSubMeshes, true); }

        /// <summary>
        /// Only vertices and triangles are combined. Normals, uv and colours are dropped, and
        /// mergeSubMeshes and subMeshIndex are ignored, unlike Unity.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            List<Vector3> allVertices = new List<Vector3>();
            List<int> allTriangles = new List<int>();
            foreach (CombineInstance instance in combine)
            {
                if (instance.mesh == null) continue;
                int start = allVertices.Count;
                foreach (Vector3 v in instance.mesh.vertices) allVertices.Add(useMatrices ? instance.transform.MultiplyPoint3x4(v) : v);
                foreach (int i in instance.mesh.triangles) allTriangles.Add(start + i);
            }
            vertices = allVertices.ToArray();
            triangles = allTriangles.ToArray();
            RecalculateBounds();
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
        public Mesh sharedMesh { get { return mesh; } set { mesh = value; } }
    }

    public sealed class Camera : Behaviour
    {
        static readonly List<Camera> cameras = new List<Camera>();

        public Camera() { cameras.Add(this); }

        public static Camera main
        {
            get
            {
                foreach (Camera c in cameras)
                    if (!c.destroyed && c.enabled && c.gameObject.Live && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return cameras.FindAll(c => !c.destroyed && c.enabled && c.gameObject.Live).ToArray(); } }
        public static int allCamerasCount { get { return allCameras.Length; } }

        public float fieldOfView { get; set; } = 60f;
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; }
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        /// <summary>
        /// Setting aspect or pixelRect has no effect here. Unity lets both be overridden.
        /// </summary>
        public float aspect { get { return (float)Screen.width / Screen.height; } set { } }
        public int cullingMask { get; set; } = -1;
        public int eventMask { get; set; } = -1;
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } set { } }
        public float pixelWidth { get { return pixelRect.width; } }
        public float pixelHeight { get { return pixelRect.height; } }
        public RenderTexture targetTexture { get; set; }
        public bool useOcclusionCulling { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }

        public void Render() { }
        public void ResetAspect() { }

        // Screen and viewport mapping for an orthographic camera (the widget kit's); perspective
        // cameras map through the same plane.
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = transform.InverseTransformPoint(position);
            float halfHeight = orthographicSize, halfWidth = orthographicSize * aspect;
            return new Vector3(local.x / (2f * halfWidth) + 0.5f, local.y / (2f * halfHeight) + 0.5f, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float halfHeight = orthographicSize, halfWidth = orthographicSize * aspect;
            return transform.TransformPoint(new Vector3((position.x - 0.5f) * 2f * halfWidth, (position.y - 0.5f) * 2f * halfHeight, position.z));
        }

        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
        public Vector3 ViewportToScreenPoint(Vector3 position) { Rect r = pixelRect; return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z); }
        public Vector3 ScreenToViewportPoint(Vector3 position) { Rect r = pixelRect; return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z); }
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.forward); }
        public Ray ViewportPointToRay(Vector3 position) { return new Ray(ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.forward); }

        internal override void DestroyNow()
        {
            base.DestroyNow();
            cameras.Remove(this);
        }
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public enum DepthTextureMode
    {
        None = 0,
        Depth = 1,
        DepthNormals = 2
    }

    public enum FilterMode
    {
        Point,
        Bilinear,
        Trilinear
    }

    public enum TextureWrapMode
    {
        Repeat,
        Clamp
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7,
        DXT1 = 10,
        DXT5 = 12,
        PVRTC_RGB2 = 30,
        PVRTC_RGBA2 = 31,
        PVRTC_RGB4 = 32,
        PVRTC_RGBA4 = 33,
        ETC_RGB4 = 34
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        Default = 7
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }

        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }
        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }
}
