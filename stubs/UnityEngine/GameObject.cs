// Stand-in for the Unity engine: GameObject, a named node of the scene carrying components.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        string m_Name;
        string m_Tag = "Untagged";
        internal bool m_ActiveSelf = true;
        // False for prefab assets and for copies still being built: no lifecycle, not found by Find.
        internal bool m_InScene;
        internal Transform m_Transform;
        internal readonly List<Component> m_Components = new List<Component>();

        /// <summary>
        /// Any int is kept here. Unity accepts only layers 0 to 31 and logs an error for any other
        /// value.
        /// </summary>
        public int layer;

        public GameObject() : this("New Game Object", true) {}

        public GameObject(string name) : this(name, true) {}

        internal GameObject(string name, bool inScene)
        {
            m_Name = name;
            m_Transform = (Transform)AddComponentInternal(typeof(Transform), false);
            m_InScene = inScene;
            if (inScene) EngineLoop.s_Objects.Add(this);
        }

        public override string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string tag
        {
            get { return m_Tag; }
            // Any string is stored as the tag here, while Unity throws for a tag that is not
            // defined in its tag manager.
            set { m_Tag = value; }
        }

        /// <summary>
        /// This compares plain strings, so an undefined tag just gives false. Unity also logs an
        /// error for a tag that is not defined.
        /// </summary>
        public bool CompareTag(string tag) { return m_Tag == tag; }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_InScene || !m_ActiveSelf) return false;
                Transform p = m_Transform.m_Parent;
                return ReferenceEquals(p, null) || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            EngineLoop.ActiveChanged(this, was);
        }

        // Unity 4 shortcuts to the first component of a kind.
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponentInternal(typeof(T), Inspector.FromEditor(Assembly.GetCallingAssembly()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Component AddComponent(Type componentType)
        {
            return AddComponentInternal(componentType, Inspector.FromEditor(Assembly.GetCallingAssembly()));
        }

        // By class name (full name, or a UnityEngine class's short name).
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Component AddComponent(string className)
        {
            Type type = Prefabs.FindType(className);
            if (type == null)
            {
                Debug.LogError("AddComponent: no class named " + className);
                return null;
            }
            return AddComponentInternal(type, Inspector.FromEditor(Assembly.GetCallingAssembly()));
        }

        // Creates the component; with placeholders, null Inspector references get blank placeholders
        // before the component wakes.
        internal Component AddComponentInternal(Type type, bool placeholders)
        {
            if (type == typeof(Transform) && !ReferenceEquals(m_Transform, null)) return m_Transform;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (rc.m_Type != null && GetComponent(rc.m_Type) == null) AddComponentInternal(rc.m_Type, false);
            }
            Component c = Component.Create(type, this);
            m_Components.Add(c);
            if (placeholders) Inspector.FillPlaceholders(c);
            if (activeInHierarchy) EngineLoop.Awaken(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && c.GetType().Name == type) return c;
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && c is T) found.Add((T)(object)c);
            }
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return (T)(object)GetComponentInChildren(typeof(T));
        }

        // Active objects only, this one first, then depth first.
        public Component GetComponentInChildren(Type type)
        {
            List<Component> found = new List<Component>();
            Collect(type, false, found, true);
            return found.Count > 0 ? found[0] : null;
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<Component> found = new List<Component>();
            Collect(typeof(T), includeInactive, found, false);
            return found.ConvertAll(c => (T)(object)c).ToArray();
        }

        internal void Collect(Type type, bool includeInactive, List<Component> found, bool firstOnly)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                {
                    found.Add(c);
                    if (firstOnly) return;
                }
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                child.gameObject.Collect(type, includeInactive, found, firstOnly);
                if (firstOnly && found.Count > 0) return;
            }
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        // Calls the method of that name on every script of this object (active objects only).
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = Messages.Send(this, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        // Active object by name, or by path "a/b/c" ("/a/b" starts at a root object).
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject go in EngineLoop.s_Objects)
                {
                    if (!go.m_Destroyed && go.m_Name == name && go.activeInHierarchy) return go;
                }
                return null;
            }
            bool rootOnly = name.StartsWith("/");
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            string rest = slash < 0 ? "" : path.Substring(slash + 1);
            foreach (GameObject go in EngineLoop.s_Objects.ToArray())
            {
                if (go.m_Destroyed || go.m_Name != first || !go.activeInHierarchy) continue;
                if (rootOnly && !ReferenceEquals(go.m_Transform.m_Parent, null)) continue;
                Transform t = rest.Length == 0 ? go.m_Transform : go.m_Transform.Find(rest);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
    }
}
