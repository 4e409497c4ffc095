// Stand-in for Unity's rendering types (the engine isn't available here): Renderer, Material, textures,
// Camera, lightmaps, render settings, TextMesh, GUIText and UI.Image keep the values set; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Texture : Object { public int width, height; }

    public partial class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public partial class Sprite : Object { public Texture2D texture; }

    public partial class Material : Object
    {
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        internal Renderer owner; // the renderer this is a private instance of (see Renderer.material)
        public Color color = Color.white;
        public Material() { name = "Default-Material"; }
        /// <summary>A copy of source (its colour and textures).</summary>
        public Material(Material source)
        {
            name = source.name; color = source.color;
            textures = new Dictionary<string, Texture>(source.textures);
        }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public void SetTexture(string property, Texture texture) => textures[property] = texture;
        public Texture GetTexture(string property) => textures.TryGetValue(property, out Texture t) ? t : null;
    }

    public partial class Renderer : Component
    {
        Material[] shared = { new Material() };
        public bool enabled = true;
        public bool isVisible => enabled && this && gameObject.activeInHierarchy;
        public Material sharedMaterial
        {
            get => shared.Length > 0 ? shared[0] : null;
            set { if (shared.Length == 0) shared = new Material[1]; shared[0] = value; }
        }
        public Material[] sharedMaterials { get => (Material[])shared.Clone(); set => shared = (Material[])(value ?? new Material[0]).Clone(); }
        /// <summary>As in Unity, reading material(s) swaps each shared material for a private copy first.</summary>
        public Material material { get { Own(); return sharedMaterial; } set => sharedMaterial = value; }
        public Material[] materials { get { Own(); return sharedMaterials; } set => sharedMaterials = value; }
        void Own()
        {
            for (int i = 0; i < shared.Length; i++)
                if (shared[i] != null && shared[i].owner != this)
                    shared[i] = new Material(shared[i]) { name = shared[i].name + " (Instance)", owner = this };
        }
    }

    public partial class MeshRenderer : Renderer { }
    public partial class SkinnedMeshRenderer : Renderer { }

    public partial class Camera : Behaviour
    {
        public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, aspect = 16f / 9f, depth;
        /// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in (Camera[])FindObjectsOfType(typeof(Camera)))
                    if (c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }
        /// <summary>Ray from the near plane through a viewport point ((0,0) bottom left, (1,1) top right).</summary>
        public Ray ViewportPointToRay(Vector3 p)
        {
            float t = MathF.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            Vector3 local = new Vector3((2 * p.x - 1) * t * aspect, (2 * p.y - 1) * t, 1);
            Vector3 dir = transform.rotation * local;
            return new Ray(transform.position + dir * nearClipPlane, dir);
        }
        public Ray ScreenPointToRay(Vector3 p) => ViewportPointToRay(new Vector3(p.x / Screen.width, p.y / Screen.height));
        /// <summary>Viewport position of a world point; z is its depth in front of the camera.</summary>
        public Vector3 WorldToViewportPoint(Vector3 world)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (world - transform.position);
            float t = MathF.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), z = l.z == 0 ? 1e-6f : l.z;
            return new Vector3((l.x / (z * t * aspect) + 1) / 2, (l.y / (z * t) + 1) / 2, l.z);
        }
    }

    public partial class LightmapData
    {
        public Texture2D lightmapFar, lightmapNear, lightmapDir;
        public Texture2D lightmapColor { get => lightmapFar; set => lightmapFar = value; }
    }

    public static partial class LightmapSettings
    {
        static LightmapData[] maps = new LightmapData[0];
        /// <summary>The scene's lightmaps; like Unity, get and set copy the array.</summary>
        public static LightmapData[] lightmaps { get => (LightmapData[])maps.Clone(); set => maps = (LightmapData[])(value ?? new LightmapData[0]).Clone(); }
    }

    public static partial class RenderSettings
    {
        public static Material skybox;
    }

    /// <summary>Static batching only changes how meshes are drawn, so combining changes nothing here.</summary>
    public static partial class StaticBatchingUtility
    {
        public static void Combine(GameObject staticBatchRoot) { }
    }

    public partial class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public partial class GUIText : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }
}

namespace UnityEngine.UI
{
    public partial class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1f;
    }
}
