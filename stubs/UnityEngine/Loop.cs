// Stands in for the Unity engine: its player loop (PlayerLoop.Frame, called by the host, is not a Unity member),
// Time, scenes (SceneManager), Resources and the copy that Object.Instantiate makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        /// <summary>
        /// realtimeSinceStartup here is the sum of the frame lengths passed to Frame, so it stays
        /// fixed within a frame, while Unity's keeps counting wall-clock time, even mid-frame.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
    }

    public static class PlayerLoop
    {
        private static float s_FixedAccumulator;
        internal static bool s_InFrame;

        /// <summary>Fired once a frame after Update, Invoke and coroutines; the tween stand-ins advance here.</summary>
        public static event Action onFrame;

        /// <summary>Runs one frame of the given length in seconds (not a Unity member: the host calls it).</summary>
        public static void Frame(float seconds)
        {
            s_InFrame = true;
            try
            {
                Time.unscaledDeltaTime = seconds;
                Time.unscaledTime += seconds;
                var scaled = seconds * Time.timeScale;
                Time.time += scaled;
                RunStarts();
                s_FixedAccumulator += scaled;
                // The fixed-step loop has no cap, so one long frame runs every fixed step it
                // covers: Frame(1) at 0.02 gives 50 FixedUpdate calls, whereas Unity limits this
                // catch-up by Time.maximumDeltaTime.
                while (s_FixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
                {
                    s_FixedAccumulator -= Time.fixedDeltaTime;
                    Time.deltaTime = Time.fixedDeltaTime;
                    foreach (var b in Scene.Running()) Messages.Send(b, "FixedUpdate");
                    Physics.Step(Time.fixedDeltaTime);
                }
                Time.deltaTime = scaled;
                RunStarts();
                // No LateUpdate is sent after Update here, unlike Unity.
                foreach (var b in Scene.Running()) Messages.Send(b, "Update");
                foreach (var b in Scene.Behaviours().ToList())
                {
                    RunInvokes(b);
                    foreach (var r in b.m_Routines.ToList()) r.Step();
                    b.m_Routines.RemoveAll(r => r.done);
                }
                onFrame?.Invoke();
            }
            finally
            {
                s_InFrame = false;
            }
            SceneManagement.SceneManager.LoadPending();
        }

        private static void RunStarts()
        {
            foreach (var b in Scene.Behaviours().Where(b => !b.m_Started && b.m_Awoken && b.isActiveAndEnabled).ToList())
            {
                if (b.m_Started || !b.isActiveAndEnabled || b.m_Destroyed) continue;
                b.m_Started = true;
                Messages.Send(b, "Start");
            }
        }

        private static void RunInvokes(MonoBehaviour b)
        {
            for (int i = 0; i < b.m_Invokes.Count; i++)
            {
                if (b.m_Destroyed) return;
                var call = b.m_Invokes[i];
                if (call.Key > Time.time) continue;
                b.m_Invokes.RemoveAt(i--);
                Messages.Send(b, call.Value);
            }
        }
    }

    /// <summary>The objects of the loaded scenes and the templates, and how they wake, sleep, die and are copied.</summary>
    internal static class Scene
    {
        private static readonly List<GameObject> s_Objects = new List<GameObject>();
        internal static bool s_Deferring;
        internal static bool s_Template;
        internal static readonly List<GameObject> s_Deferred = new List<GameObject>();

        internal static void Register(GameObject go)
        {
            if (s_Template)
            {
                go.m_IsTemplate = true;
                return;
            }
            s_Objects.Add(go);
            if (s_Deferring) s_Deferred.Add(go);
        }

        internal static List<GameObject> Live()
        {
            s_Objects.RemoveAll(g => g.m_Destroyed);
            return s_Objects.ToList();
        }

        internal static IEnumerable<MonoBehaviour> Behaviours()
        {
            return Live().SelectMany(g => g.m_Components.OfType<MonoBehaviour>().ToList());
        }

        /// <summary>Behaviours due Update and FixedUpdate: started, enabled and active, checked again as each one's turn comes.</summary>
        internal static IEnumerable<MonoBehaviour> Running()
        {
            foreach (var b in Behaviours().Where(b => b.m_Started).ToList())
            {
                if (!b.m_Destroyed && b.isActiveAndEnabled) yield return b;
            }
        }

        internal static IEnumerable<GameObject> Tree(GameObject root)
        {
            yield return root;
            foreach (var c in root.transform.m_Children.ToList())
            {
                foreach (var g in Tree(c.gameObject)) yield return g;
            }
        }

        internal static void Wake(GameObject root)
        {
            if (s_Deferring) return;
            foreach (var go in Tree(root).ToList())
            {
                if (!go.activeInHierarchy) continue;
                foreach (var c in go.m_Components.ToList()) WakeComponent(c);
            }
        }

        internal static void WakeComponent(Component c)
        {
            if (!(c is Behaviour b) || b.m_Destroyed || !b.gameObject.activeInHierarchy) return;
            if (!b.m_Awoken)
            {
                b.m_Awoken = true;
                Messages.Send(b, "Awake");
            }
            if (b.m_Enabled && !b.m_EnableSent && b.gameObject.activeInHierarchy) SendEnable(b);
        }

        internal static void SendEnable(Behaviour b)
        {
            b.m_EnableSent = true;
            Messages.Send(b, "OnEnable");
        }

        internal static void SendDisable(Behaviour b)
        {
            if (!b.m_EnableSent) return;
            b.m_EnableSent = false;
            Messages.Send(b, "OnDisable");
        }

        internal static void Sleep(GameObject root)
        {
            foreach (var go in Tree(root).ToList())
            {
                foreach (var b in go.m_Components.OfType<Behaviour>().ToList())
                {
                    SendDisable(b);
                    if (b is MonoBehaviour m) m.StopAllCoroutines();
                }
            }
        }

        internal static void DestroyObject(GameObject root)
        {
            if (root.activeInHierarchy) Sleep(root);
            var all = Tree(root).ToList();
            if (root.transform.m_Parent != null) root.transform.m_Parent.m_Children.Remove(root.transform);
            root.transform.m_Parent = null;
            foreach (var go in all)
            {
                foreach (var c in go.m_Components.ToList())
                {
                    if (c is Behaviour b && b.m_Awoken) Messages.Send(b, "OnDestroy");
                    c.m_Destroyed = true;
                }
                go.m_Destroyed = true;
            }
        }

        internal static void DestroyComponent(Component c)
        {
            if (c is Behaviour b)
            {
                SendDisable(b);
                if (b.m_Awoken) Messages.Send(b, "OnDestroy");
            }
            c.gameObject.m_Components.Remove(c);
            c.m_Destroyed = true;
        }

        internal static void Unload()
        {
            foreach (var go in Live().Where(g => g.transform.m_Parent == null && !g.m_DontDestroy))
            {
                DestroyObject(go);
            }
        }

        /// <summary>Runs a builder with waking held back, then wakes what it made in the order it was made.</summary>
        internal static void Build(Action build)
        {
            s_Deferring = true;
            s_Deferred.Clear();
            try
            {
                build();
            }
            finally
            {
                s_Deferring = false;
            }
            var made = s_Deferred.ToList();
            s_Deferred.Clear();
            foreach (var go in made)
            {
                if (!go.activeInHierarchy) continue;
                foreach (var c in go.m_Components.ToList()) WakeComponent(c);
            }
        }

        /// <summary>Copies a hierarchy with its components and serialized fields; references inside it point at the copy.</summary>
        internal static GameObject Copy(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            bool deferring = s_Deferring;
            s_Deferring = true;
            GameObject copy;
            try
            {
                copy = CopyTree(original, map);
                copy.name = original.name + "(Clone)";
                if (!deferring) s_Deferred.RemoveAll(g => map.ContainsValue(g));
                foreach (var pair in map)
                {
                    if (pair.Key is Component from && !(from is Transform)) CopyFields(from, pair.Value, from.GetType(), map);
                }
                copy.m_ActiveSelf = original.m_ActiveSelf;
                if (parent != null) copy.transform.SetParent(parent, false);
            }
            finally
            {
                s_Deferring = deferring;
            }
            if (!deferring) Wake(copy);
            return copy;
        }

        private static GameObject CopyTree(GameObject from, Dictionary<Object, Object> map)
        {
            var rect = from.transform is RectTransform;
            var to = rect ? new GameObject(from.name, typeof(RectTransform)) : new GameObject(from.name);
            to.tag = from.tag;
            to.layer = from.layer;
            to.m_ActiveSelf = from.m_ActiveSelf;
            // Only local position, rotation and scale are copied, plus sizeDelta for a
            // RectTransform; Unity's Instantiate also copies the rest, such as anchors and pivot.
            to.transform.m_LocalPosition = from.transform.m_LocalPosition;
            to.transform.m_LocalRotation = from.transform.m_LocalRotation;
            to.transform.m_LocalScale = from.transform.m_LocalScale;
            if (rect) ((RectTransform)to.transform).sizeDelta = ((RectTransform)from.transform).sizeDelta;
            map[from] = to;
            map[from.transform] = to.transform;
            foreach (var c in from.m_Components)
            {
                if (c is Transform) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.m_GameObject = to;
                if (c is Behaviour b) ((Behaviour)nc).m_Enabled = b.m_Enabled;
                to.m_Components.Add(nc);
                map[c] = nc;
            }
            foreach (var child in from.transform.m_Children)
            {
                var tc = CopyTree(child.gameObject, map);
                tc.transform.m_Parent = to.transform;
                to.transform.m_Children.Add(tc.transform);
            }
            return to;
        }

        private static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
        {
            for (var t = type; t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerialized(f)) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, map));
                }
            }
        }

        private static bool IsSerialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsNotSerialized) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        private static object CopyValue(object value, Type type, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            if (value is Object o) return map.TryGetValue(o, out var mapped) ? mapped : o;
            var vt = value.GetType();
            if (vt.IsPrimitive || vt.IsEnum || value is string || vt.IsValueType) return value;
            if (value is Array a)
            {
                var et = vt.GetElementType();
                var na = Array.CreateInstance(et, a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), et, map), i);
                return na;
            }
            // A UnityEvent field comes out as a new empty event, so its persistent listeners are
            // lost in the copy, whereas Unity's Instantiate copies them.
            if (value is Events.UnityEventBase) return Activator.CreateInstance(vt, true);
            if (value is IList list && vt.IsGenericType)
            {
                var nl = (IList)Activator.CreateInstance(vt);
                foreach (var item in list) nl.Add(CopyValue(item, vt.GetGenericArguments()[0], map));
                return nl;
            }
            if ((vt.Attributes & TypeAttributes.Serializable) != 0)
            {
                var n = Activator.CreateInstance(vt, true);
                CopyFields(value, n, vt, map);
                return n;
            }
            // A public field whose class is not marked Serializable is shared by reference with
            // the original here; Unity does not serialize such a field, so its clone keeps the
            // value its own construction gives.
            return value;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();
        private static string s_Pending;

        /// <summary>Registers the code that builds a scene (not a Unity member: the scenes stand-in calls it).</summary>
        public static void Register(string sceneName, Action build) { s_Builders[sceneName] = build; }

        /// <summary>Inside a frame the load happens at its end, as in Unity; outside one, at once.</summary>
        public static void LoadScene(string sceneName)
        {
            // An unregistered name throws here, whereas Unity logs an error and loads nothing.
            if (!s_Builders.ContainsKey(sceneName)) throw new ArgumentException("Scene '" + sceneName + "' is not registered");
            s_Pending = sceneName;
            if (!PlayerLoop.s_InFrame) LoadPending();
        }

        internal static void LoadPending()
        {
            if (s_Pending == null) return;
            var name = s_Pending;
            s_Pending = null;
            Scene.Unload();
            Scene.Build(s_Builders[name]);
        }
    }
}

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();

        /// <summary>Builds a template that never wakes (not a Unity member: the scenes stand-in calls it).</summary>
        public static void Register(string path, Func<GameObject> build)
        {
            Scene.s_Template = true;
            try
            {
                s_Assets[path] = build();
            }
            finally
            {
                Scene.s_Template = false;
            }
        }

        public static void Register(string path, Object asset) { s_Assets[path] = asset; }

        public static T Load<T>(string path) where T : Object
        {
            if (!s_Assets.TryGetValue(path, out var asset)) return null;
            if (asset is T t) return t;
            return asset is GameObject go && typeof(Component).IsAssignableFrom(typeof(T)) ? go.GetComponent<T>() : null;
        }
    }
}
