// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour (the game's scripts).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Component forwards its lookups, tag and SendMessage calls to its game object; unlike
    /// Unity's, MonoBehaviour here has no public CancelInvoke or IsInvoking.
    /// </summary>
    public class Component : Object
    {
        [ThreadStatic] static GameObject s_Constructing;
        internal GameObject m_GameObject;

        public Component()
        {
            m_GameObject = s_Constructing;
            s_Constructing = null;
        }

        internal static Component Create(Type type, GameObject owner)
        {
            s_Constructing = owner;
            try
            {
                Component c = (Component)Activator.CreateInstance(type, true);
                c.m_GameObject = owner;
                return c;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
            finally
            {
                s_Constructing = null;
            }
        }

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return ReferenceEquals(m_GameObject, null) ? null : m_GameObject.m_Transform; } }

        public override string name
        {
            get { return ReferenceEquals(m_GameObject, null) ? base.name : m_GameObject.name; }
            set { if (ReferenceEquals(m_GameObject, null)) base.name = value; else m_GameObject.name = value; }
        }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public bool CompareTag(string tag) { return m_GameObject.CompareTag(tag); }

        public Collider collider { get { return m_GameObject.collider; } }
        public Rigidbody rigidbody { get { return m_GameObject.rigidbody; } }
        public Animation animation { get { return m_GameObject.animation; } }
        public Renderer renderer { get { return m_GameObject.renderer; } }
        public AudioSource audio { get { return m_GameObject.audio; } }
        public Camera camera { get { return m_GameObject.camera; } }
        public Light light { get { return m_GameObject.light; } }
        public ParticleSystem particleSystem { get { return m_GameObject.particleSystem; } }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public Component GetComponentInChildren(Type type) { return m_GameObject.GetComponentInChildren(type); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                EngineLoop.EnabledChanged(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        // Lifecycle state kept by EngineLoop.
        internal bool m_Awoken;
        internal bool m_Live;          // OnEnable called and OnDisable not since
        internal bool m_StartQueued;
        internal bool m_Started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Coroutine.Start(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        // Starts the IEnumerator method of that name (with 0 or 1 argument).
        public Coroutine StartCoroutine(string methodName, object value)
        {
            object result = Messages.CallByName(this, methodName, value, true);
            IEnumerator routine = result as IEnumerator;
            if (routine == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Coroutine.Start(this, routine, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            Coroutine.Stop(this, c => c.m_MethodName == methodName);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Coroutine.Stop(this, c => ReferenceEquals(c.m_Routine, routine));
        }

        public void StopCoroutine(Coroutine routine)
        {
            Coroutine.Stop(this, c => ReferenceEquals(c, routine));
        }

        public void StopAllCoroutines()
        {
            Coroutine.Stop(this, c => true);
        }

        public void Invoke(string methodName, float time)
        {
            EngineLoop.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.AddInvoke(this, methodName, time, repeatRate);
        }
    }
}
