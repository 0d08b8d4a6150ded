// Stand-in for the Unity 4 engine: cameras, renderers, materials, shaders, textures, meshes, GUI
// textures and texts, lights, gizmos and the render settings. Nothing is drawn (there is no
// renderer on this machine): each keeps the values the code sets and reads, and the camera's
// screen, viewport and world conversions are computed from its transform and projection.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's rendering types without drawing anything: the value types (Rect, Bounds,
    /// Ray, Matrix4x4) do their arithmetic, and the components mostly keep whatever the game sets
    /// on them. Camera converts points between world, viewport and screen space using its
    /// transform, its field of view or orthographic size, and Screen's size. Renderer.isVisible and
    /// GUITexture.HitTest build on those conversions. Materials keep their properties in a
    /// dictionary. A renderer copies its materials the first time material or materials is read, so
    /// later edits reach only that renderer.
    /// </summary>
    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float left, float top, float width, float height)
        {
            x = left;
            y = top;
            this.width = width;
            this.height = height;
        }

        public float xMin { get { return x; } }
        public float yMin { get { return y; } }

        public bool Contains(Vector3 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
        }
    }

    public struct Bounds
    {
        private Vector3 m_Center;
        private Vector3 m_Extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            m_Center = center;
            m_Extents = size * 0.5f;
        }

        public Vector3 center { get { return m_Center; } }
        public Vector3 size { get { return m_Extents * 2f; } }
        public Vector3 min { get { return m_Center - m_Extents; } }
        public Vector3 max { get { return m_Center + m_Extents; } }

        internal void Encapsulate(Vector3 point)
        {
            Vector3 lo = Vector3.Min(min, point);
            Vector3 hi = Vector3.Max(max, point);
            m_Center = (lo + hi) * 0.5f;
            m_Extents = (hi - lo) * 0.5f;
        }
    }

    public struct Ray
    {
        private Vector3 m_Origin;
        private Vector3 m_Direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            m_Origin = origin;
            m_Direction = direction.normalized;
        }

        public Vector3 origin { get { return m_Origin; } }
        public Vector3 direction { get { return m_Direction; } }
    }

    /// <summary>A transform's matrix: rotation and scale in the upper 3x3, the position in the last column.</summary>
    public struct Matrix4x4
    {
        public float m00, m01, m02, m03;
        public float m10, m11, m12, m13;
        public float m20, m21, m22, m23;
        public float m30, m31, m32, m33;

        internal static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Vector3 x = q * new Vector3(s.x, 0f, 0f);
            Vector3 y = q * new Vector3(0f, s.y, 0f);
            Vector3 z = q * new Vector3(0f, 0f, s.z);
            Matrix4x4 m = new Matrix4x4();
            m.m00 = x.x; m.m01 = y.x; m.m02 = z.x; m.m03 = pos.x;
            m.m10 = x.y; m.m11 = y.y; m.m12 = z.y; m.m13 = pos.y;
            m.m20 = x.z; m.m21 = y.z; m.m22 = z.z; m.m23 = pos.z;
            m.m33 = 1f;
            return m;
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            Matrix4x4 m = new Matrix4x4();
            m.m00 = a.m00 * b.m00 + a.m01 * b.m10 + a.m02 * b.m20 + a.m03 * b.m30;
            m.m01 = a.m00 * b.m01 + a.m01 * b.m11 + a.m02 * b.m21 + a.m03 * b.m31;
            m.m02 = a.m00 * b.m02 + a.m01 * b.m12 + a.m02 * b.m22 + a.m03 * b.m32;
            m.m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m02 * b.m23 + a.m03 * b.m33;
            m.m10 = a.m10 * b.m00 + a.m11 * b.m10 + a.m12 * b.m20 + a.m13 * b.m30;
            m.m11 = a.m10 * b.m01 + a.m11 * b.m11 + a.m12 * b.m21 + a.m13 * b.m31;
            m.m12 = a.m10 * b.m02 + a.m11 * b.m12 + a.m12 * b.m22 + a.m13 * b.m32;
            m.m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m12 * b.m23 + a.m13 * b.m33;
            m.m20 = a.m20 * b.m00 + a.m21 * b.m10 + a.m22 * b.m20 + a.m23 * b.m30;
            m.m21 = a.m20 * b.m01 + a.m21 * b.m11 + a.m22 * b.m21 + a.m23 * b.m31;
            m.m22 = a.m20 * b.m02 + a.m21 * b.m12 + a.m22 * b.m22 + a.m23 * b.m32;
            m.m23 = a.m20 * b.m03 + a.m21 * b.m13 + a.m22 * b.m23 + a.m23 * b.m33;
            m.m30 = a.m30 * b.m00 + a.m31 * b.m10 + a.m32 * b.m20 + a.m33 * b.m30;
            m.m31 = a.m30 * b.m01 + a.m31 * b.m11 + a.m32 * b.m21 + a.m33 * b.m31;
            m.m32 = a.m30 * b.m02 + a.m31 * b.m12 + a.m32 * b.m22 + a.m33 * b.m32;
            m.m33 = a.m30 * b.m03 + a.m31 * b.m13 + a.m32 * b.m23 + a.m33 * b.m33;
            return m;
        }

        public Vector3 MultiplyPoint(Vector3 p)
        {
            float w = m30 * p.x + m31 * p.y + m32 * p.z + m33;
            w = w == 0f ? 1f : 1f / w;
            return new Vector3((m00 * p.x + m01 * p.y + m02 * p.z + m03) * w,
                               (m10 * p.x + m11 * p.y + m12 * p.z + m13) * w,
                               (m20 * p.x + m21 * p.y + m22 * p.z + m23) * w);
        }
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        Depth = 3,
    }

    /// <summary>A camera keeps its settings; nothing is drawn. The point conversions use its transform and projection.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public int cullingMask = -1;
        public Color backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0f);
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);

        /// <summary>The first enabled camera tagged MainCamera, as the engine answers.</summary>
        public static Camera main
        {
            get
            {
                foreach (Object o in FindObjectsOfType(typeof(Camera)))
                {
                    Camera c = (Camera)o;
                    if (c.gameObject.CompareTag("MainCamera"))
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        private float pixelWidth { get { return Screen.width * rect.width; } }
        private float pixelHeight { get { return Screen.height * rect.height; } }
        private float aspect { get { return pixelHeight == 0f ? 1f : pixelWidth / pixelHeight; } }

        /// <summary>Half the height of the view at this distance from the camera.</summary>
        private float HalfHeight(float distance)
        {
            return orthographic ? orthographicSize : distance * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            Vector3 local = new Vector3((position.x * 2f - 1f) * h * aspect, (position.y * 2f - 1f) * h, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(local.z);
            if (h == 0f)
            {
                return new Vector3(0.5f, 0.5f, local.z);
            }
            return new Vector3(local.x / (h * aspect) * 0.5f + 0.5f, local.y / h * 0.5f + 0.5f, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }
    }

    public class Light : Behaviour
    {
    }

    public class GUILayer : Behaviour
    {
    }

    public class GUIElement : Behaviour
    {
    }

    /// <summary>A texture drawn on the screen: keeps its texture, colour and pixel rectangle; HitTest uses them.</summary>
    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        /// <summary>Whether the screen point falls on the texture: its transform places it in viewport space, pixelInset in pixels.</summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 p = transform.position;
            Rect r = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
            return r.Contains(screenPosition);
        }
    }

    public enum TextAlignment
    {
        Center = 1,
    }

    public enum TextAnchor
    {
        MiddleCenter = 4,
    }

    public class GUIText : GUIElement
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public TextAnchor anchor;
        public TextAlignment alignment;
    }

    public class TextMesh : Component
    {
    }

    public class Shader : Object
    {
        /// <summary>The shader of that name; whether it runs depends on the graphics device, and there is none.</summary>
        public static Shader Find(string name)
        {
            // Always returns a new shader in this stub, even for a name that no shader has,
            // whereas Unity returns null then, so a null check after Find never fires here.
            Shader s = new Shader();
            s.name = name;
            return s;
        }

        public bool isSupported
        {
            get { return SystemInfo.supportsImageEffects; }
        }
    }

    public class Texture : Object
    {
        [SerializeField]
        internal int m_Width;
        [SerializeField]
        internal int m_Height;

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
    }

    public class Texture2D : Texture
    {
    }

    public class Cubemap : Texture
    {
    }

    public class RenderTexture : Texture
    {
        internal RenderTexture(int width, int height)
        {
            m_Width = width;
            m_Height = height;
        }

        /// <summary>
        /// Always makes a new texture in this stub, whereas Unity hands back a pooled one of
        /// matching size and format when one is free.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height)
        {
            return new RenderTexture(width, height);
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            // Destroys the texture here, whereas Unity returns it to the pool for a later
            // GetTemporary.
            DestroyImmediate(temp);
        }
    }

    /// <summary>A material keeps its shader and the properties set on it.</summary>
    public class Material : Object
    {
        public Shader shader;
        private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();

        /// <summary>A blank material, as Resources.Load gives for one that is not packaged.</summary>
        private Material()
        {
        }

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_Properties = new Dictionary<string, object>(source.m_Properties);
        }

        private T Get<T>(string propertyName, T fallback)
        {
            object v;
            return m_Properties.TryGetValue(propertyName, out v) && v is T ? (T)v : fallback;
        }

        public bool HasProperty(string propertyName)
        {
            // True only for properties set through this material in this stub, whereas in Unity it
            // tells whether the shader declares the property, set or not.
            return m_Properties.ContainsKey(propertyName);
        }

        public void SetColor(string propertyName, Color color) { m_Properties[propertyName] = color; }
        public void SetFloat(string propertyName, float value) { m_Properties[propertyName] = value; }
        public void SetVector(string propertyName, Vector4 vector) { m_Properties[propertyName] = vector; }
        public void SetTexture(string propertyName, Texture texture) { m_Properties[propertyName] = texture; }
        public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }
        public void SetTextureOffset(string propertyName, Vector2 offset) { m_Properties[propertyName + "_Offset"] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { return Get(propertyName + "_Offset", Vector2.zero); }
        public void SetTextureScale(string propertyName, Vector2 scale) { m_Properties[propertyName + "_Scale"] = scale; }
    }

    /// <summary>Draws nothing; keeps its enabled state and materials. material gives the renderer its own copy, as the engine does.</summary>
    public class Renderer : Component
    {
        public bool enabled = true;
        [SerializeField]
        internal Material[] m_Materials = new Material[0];
        private bool m_Instanced;

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                if (m_Materials.Length == 0)
                {
                    m_Materials = new Material[1];
                }
                m_Materials[0] = value;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = (Material[])value.Clone(); }
        }

        public Material material
        {
            get
            {
                if (m_Materials.Length == 0)
                {
                    m_Materials = new Material[] { new Material(Shader.Find("Diffuse")) };
                }
                return materials[0];
            }
            set { sharedMaterial = value; }
        }

        public Material[] materials
        {
            get
            {
                if (!m_Instanced)
                {
                    m_Instanced = true;
                    for (int i = 0; i < m_Materials.Length; i++)
                    {
                        if ((object)m_Materials[i] != null)
                        {
                            m_Materials[i] = new Material(m_Materials[i]) { name = m_Materials[i].name + " (Instance)" };
                        }
                    }
                }
                return (Material[])m_Materials.Clone();
            }
            set { m_Materials = (Material[])value.Clone(); }
        }

        /// <summary>
        /// Nothing is drawn; it counts as seen when an enabled camera that draws its layer has its
        /// position in view (in front, within the clip planes and the screen).
        /// </summary>
        public bool isVisible
        {
            get
            {
                if (!enabled || !gameObject.activeInHierarchy)
                {
                    return false;
                }
                foreach (Object o in FindObjectsOfType(typeof(Camera)))
                {
                    Camera c = (Camera)o;
                    if (!c.enabled || (c.cullingMask & (1 << gameObject.layer)) == 0)
                    {
                        continue;
                    }
                    // Only the transform's position is tested here. Unity counts the renderer as
                    // visible when any part of its bounds must be rendered by a camera, shadows
                    // included, so a large object whose pivot is off screen reads false here.
                    Vector3 v = c.WorldToViewportPoint(transform.position);
                    if (v.z >= c.nearClipPlane && v.z <= c.farClipPlane && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
    }

    public class ParticleSystemRenderer : Renderer
    {
        public float maxParticleSize = 0.5f;
    }

    /// <summary>A mesh keeps its vertices, uvs and triangles; its bounds are computed from them.</summary>
    public class Mesh : Object
    {
        private Vector3[] m_Vertices = new Vector3[0];

        public Vector3[] vertices
        {
            get { return (Vector3[])m_Vertices.Clone(); }
            set { m_Vertices = (Vector3[])value.Clone(); }
        }

        public Vector2[] uv { get; set; }

        public int[] triangles { get; set; }

        public Bounds bounds
        {
            get
            {
                if (m_Vertices.Length == 0)
                {
                    return new Bounds(Vector3.zero, Vector3.zero);
                }
                Bounds b = new Bounds(m_Vertices[0], Vector3.zero);
                foreach (Vector3 v in m_Vertices)
                {
                    b.Encapsulate(v);
                }
                return b;
            }
        }

        /// <summary>Normals are for drawing only, and nothing is drawn here.</summary>
        public void RecalculateNormals()
        {
        }
    }

    public class MeshFilter : Component
    {
        [SerializeField]
        private Mesh m_Mesh;

        /// <summary>The model's mesh; a filter on a blank placeholder (a model no one made) holds a blank mesh.</summary>
        public Mesh sharedMesh
        {
            get
            {
                if (m_Mesh == null && (object)gameObject != null && EngineHost.IsPlaceholder(gameObject))
                {
                    m_Mesh = new Mesh();
                    m_Mesh.name = gameObject.name;
                }
                return m_Mesh;
            }
            set { m_Mesh = value; }
        }

        public Mesh mesh
        {
            // Returns the shared mesh itself in this stub, whereas Unity's mesh getter gives the
            // filter its own copy the first time it is read, so edits here reach every filter
            // sharing that mesh.
            get { return sharedMesh; }
            set { sharedMesh = value; }
        }
    }

    public static class Graphics
    {
        /// <summary>No graphics device: nothing is copied.</summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
        {
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        /// <summary>Gizmos are drawn only in the editor.</summary>
        public static void DrawSphere(Vector3 center, float radius)
        {
        }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }

        /// <summary>No renderer: the level changes nothing drawn.</summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
        }
    }
}
