// Stands in for the Unity engine's rendering: nothing is drawn; materials, renderers, meshes, cameras,
// particles, trails and animators only keep the state that the scripts give them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        /// <summary>
        /// A new shader comes back for any name, while Unity returns null when no shader has that
        /// name.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class Font : Object { }

    public class TextAsset : Object
    {
        private readonly string m_Text;
        public TextAsset(string text) { m_Text = text; }
        public string text { get { return m_Text; } }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        public Shader shader;

        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_Colors = new Dictionary<string, Color>(source.m_Colors);
            m_Floats = new Dictionary<string, float>(source.m_Floats);
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public void SetColor(string property, Color value) { m_Colors[property] = value; }
        public Color GetColor(string property) { return m_Colors.TryGetValue(property, out var c) ? c : Color.white; }
        public void SetFloat(string property, float value) { m_Floats[property] = value; }
        public float GetFloat(string property) { return m_Floats.TryGetValue(property, out var f) ? f : 0; }
    }

    public class Renderer : Component
    {
        [SerializeField] private Material m_SharedMaterial;
        private Material m_Instance;
        public bool enabled = true;

        public Material sharedMaterial
        {
            get { return m_SharedMaterial; }
            set { m_SharedMaterial = value; m_Instance = null; }
        }

        /// <summary>A copy of the shared material, made for this renderer on first read.</summary>
        public Material material
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = m_SharedMaterial == null ? new Material((Shader)null) : new Material(m_SharedMaterial);
                    m_SharedMaterial = m_Instance;
                }
                return m_Instance;
            }
            set { m_SharedMaterial = value; m_Instance = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class TrailRenderer : Renderer
    {
        public Color startColor = Color.white;
        public Color endColor = Color.white;
        /// <summary>
        /// Unity removes all of the trail's points here; this stub keeps no points, so the call
        /// does nothing.
        /// </summary>
        public void Clear() { }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float depth;
        public Color backgroundColor = Color.black;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (var go in Scene.Live())
                {
                    var c = go.GetComponent<Camera>();
                    if (c != null && go.tag == "MainCamera" && c.isActiveAndEnabled) return c;
                }
                return null;
            }
        }
    }

    public class ParticleSystem : Component
    {
        [SerializeField] private Color m_StartColor = Color.white;
        [SerializeField] private Transform m_SimulationSpace;
        public bool isPlaying { get; private set; }

        public MainModule main { get { return new MainModule(this); } }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }

        public struct MainModule
        {
            private readonly ParticleSystem m_System;
            internal MainModule(ParticleSystem system) { m_System = system; }

            public Color startColor
            {
                get { return m_System.m_StartColor; }
                set { m_System.m_StartColor = value; }
            }

            public Transform customSimulationSpace
            {
                get { return m_System.m_SimulationSpace; }
                set { m_System.m_SimulationSpace = value; }
            }
        }
    }

    public class Animator : Behaviour
    {
        public string lastTrigger { get; private set; }
        public void SetTrigger(string name) { lastTrigger = name; }
    }
}
