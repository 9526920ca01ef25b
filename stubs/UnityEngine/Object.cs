// Stands in for the Unity engine: Object, GameObject, Component, Behaviour and MonoBehaviour, with the
// messages (Awake, OnEnable, Start, Update, FixedUpdate, OnDisable, OnDestroy, OnCollisionEnter) found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_Destroyed;
        private string m_Name;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        private static bool IsNull(Object o) { return o is null || o.m_Destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object u ? this == u : o is null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static T Instantiate<T>(T original) where T : Object { return Instantiate(original, null); }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var go = original is Component c ? c.gameObject : (GameObject)(Object)original;
            var copy = Scene.Copy(go, parent);
            if (original is Component oc)
            {
                return (T)(Object)copy.GetComponent(oc.GetType());
            }
            return (T)(Object)copy;
        }

        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject go) Scene.DestroyObject(go);
            else if (obj is Component c) Scene.DestroyComponent(c);
            else obj.m_Destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target is Component c ? c.gameObject : target as GameObject;
            // Unity keeps only root GameObjects, or components on them, and warns for any other
            // target; this stub instead marks the root of whatever hierarchy the target sits in.
            if (go != null) go.transform.root.gameObject.m_DontDestroy = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Scene.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (var go in Scene.Live())
            {
                if (!go.activeInHierarchy) continue;
                if (type == typeof(GameObject)) return go;
                var c = go.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_IsTemplate;
        internal bool m_DontDestroy;
        private Transform m_Transform;

        /// <summary>
        /// Any string can be set here, while Unity throws when a tag is set that is not defined in
        /// the project.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = components.Contains(typeof(RectTransform));
            m_Transform = rect ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            Scene.Register(this);
            foreach (var t in components)
            {
                if (t != typeof(RectTransform) && t != typeof(Transform)) AddComponent(t);
            }
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                for (var t = m_Transform; t != null; t = t.parent)
                {
                    if (!t.gameObject.m_ActiveSelf) return false;
                }
                return !m_IsTemplate && !m_Destroyed;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            bool now = activeInHierarchy;
            if (!was && now) Scene.Wake(this);
            else if (was && !now) Scene.Sleep(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (activeInHierarchy && !Scene.s_Deferring) Scene.WakeComponent(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (var c in m_Components)
            {
                if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public T[] GetComponents<T>() { return m_Components.OfType<T>().ToArray(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            foreach (var go in Scene.Tree(this))
            {
                if (!includeInactive && !go.activeInHierarchy && !m_IsTemplate) continue;
                list.AddRange(go.m_Components.OfType<T>());
            }
            return list.ToArray();
        }

        /// <summary>
        /// Only an exact match on one object's name is found here; Unity reads a name that contains
        /// '/' as a path down the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Scene.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }

        public override string name
        {
            get { return m_GameObject.name; }
            set { m_GameObject.name = value; }
        }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;
        internal bool m_Awoken;
        internal bool m_EnableSent;
        internal bool m_Started;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (value && m_Awoken && gameObject.activeInHierarchy) Scene.SendEnable(this);
                else if (!value) Scene.SendDisable(this);
            }
        }

        public bool isActiveAndEnabled { get { return m_Enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Routine> m_Routines = new List<Routine>();
        internal readonly List<KeyValuePair<float, string>> m_Invokes = new List<KeyValuePair<float, string>>();

        public void Invoke(string methodName, float time)
        {
            m_Invokes.Add(new KeyValuePair<float, string>(Time.time + time, methodName));
        }

        /// <summary>
        /// The routine is started even when this behaviour's object is inactive, whereas Unity
        /// refuses to start a coroutine on an inactive game object and logs an error.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var r = new Routine(this, routine);
            m_Routines.Add(r);
            r.Step();
            return r.handle;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Messages.Find(GetType(), methodName, 0).Invoke(this, null));
        }

        public void StopAllCoroutines()
        {
            foreach (var r in m_Routines) r.done = true;
            m_Routines.Clear();
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>One running coroutine: a stack of enumerators and what the top one waits for.</summary>
    internal sealed class Routine
    {
        internal readonly MonoBehaviour owner;
        internal readonly Coroutine handle = new Coroutine();
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        private float m_WaitUntil = float.MinValue;
        private Coroutine m_WaitFor;
        internal bool done { get { return handle.done; } set { handle.done = value; } }

        internal Routine(MonoBehaviour owner, IEnumerator e)
        {
            this.owner = owner;
            m_Stack.Push(e);
        }

        internal void Step()
        {
            if (done || Time.time < m_WaitUntil || (m_WaitFor != null && !m_WaitFor.done)) return;
            m_WaitFor = null;
            while (m_Stack.Count > 0 && !done)
            {
                var e = m_Stack.Peek();
                if (!e.MoveNext())
                {
                    m_Stack.Pop();
                    continue;
                }
                switch (e.Current)
                {
                    case WaitForSeconds w:
                        m_WaitUntil = Time.time + w.seconds;
                        return;
                    case Coroutine c:
                        m_WaitFor = c;
                        return;
                    case IEnumerator nested:
                        m_Stack.Push(nested);
                        continue;
                    default:
                        return;
                }
            }
            done = true;
        }
    }

    /// <summary>Finds the engine's messages on a script by name, private ones and those of base classes too.</summary>
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string), MethodInfo> s_Cache = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int args)
        {
            if (s_Cache.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
                if (found != null) break;
            }
            s_Cache[(type, name)] = found;
            return found;
        }

        internal static void Send(Component c, string name, object arg = null)
        {
            if (!(c is MonoBehaviour)) return;
            // A message sent with an argument looks only for a one-parameter method, so an
            // OnCollisionEnter declared without a parameter is never called here, though Unity
            // also calls that form.
            var m = Find(c.GetType(), name, arg == null ? 0 : 1);
            if (m == null) return;
            try
            {
                m.Invoke(c, arg == null ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is logged and the frame goes on.
                Debug.LogError(e.InnerException);
            }
        }
    }
}
