// Stand-in for the Unity engine: the player loop.
// The host (the example or a test) calls EngineLoop.Frame once per frame; EngineLoop.Reset
// clears the scene.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's player loop, Frame renders nothing and simulates no physics: each fixed step
    /// only calls FixedUpdate on started, live scripts and resumes WaitForFixedUpdate coroutines,
    /// so no collision or trigger messages come from it. Reset has no Unity counterpart; it
    /// destroys every root object and empties each list here.
    /// </summary>
    public static class EngineLoop
    {
        // Every game object in the scene (not prefab assets), in creation order.
        internal static readonly List<GameObject> s_Objects = new List<GameObject>();
        // Scripts that have been woken (Awake called) and are not destroyed, in waking order.
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<DestroyEntry> s_Destroys = new List<DestroyEntry>();

        class InvokeEntry
        {
            public MonoBehaviour owner;
            public string methodName;
            public double due;
            public float repeatRate;
            public bool cancelled;
        }

        class DestroyEntry
        {
            public Object target;
            public double due;
        }

        // Set by Application.Quit; the host decides when to stop calling Frame.
        public static bool QuitRequested { get; internal set; }

        // Runs one frame: pending destroys, Start for new scripts, FixedUpdate steps of
        // Time.fixedDeltaTime, Update, coroutines, Invoke, LateUpdate, Start for scripts added since,
        // end-of-frame coroutines, then pending destroys.
        public static void Frame(float deltaTime)
        {
            Time.BeginFrame(deltaTime);
            AndroidMessages.Deliver();
            // What the host's touches between frames destroyed is gone before this frame's steps,
            // as with a touch Unity handles in the last frame's Update.
            RunDestroys();
            RunStarts();
            while (Time.Reached(Time.s_FixedTime + Time.fixedDeltaTime))
            {
                Time.s_FixedTime += Time.fixedDeltaTime;
                Time.s_FixedSteps++;
                Time.s_InFixedStep = true;
                try
                {
                    CallAll("FixedUpdate");
                    Coroutine.ResumeAll(Coroutine.Phase.FixedUpdate);
                }
                finally
                {
                    Time.s_InFixedStep = false;
                }
            }
            CallAll("Update");
            Coroutine.ResumeAll(Coroutine.Phase.Update);
            RunInvokes();
            CallAll("LateUpdate");
            // Scripts added during the frame have started by its end, as the game's
            // WaitForEndOfFrame waits expect.
            RunStarts();
            Coroutine.ResumeAll(Coroutine.Phase.EndOfFrame);
            RunDestroys();
        }

        // Destroys every object (OnDisable/OnDestroy run) and clears all engine state: time,
        // coroutines, invokes, loaded resources and the PlayerPrefs cache.
        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (!go.m_Destroyed && ReferenceEquals(go.transform.m_Parent, null)) DestroyNow(go);
            }
            s_Objects.Clear();
            s_Behaviours.Clear();
            s_PendingStart.Clear();
            s_Invokes.Clear();
            s_Destroys.Clear();
            Coroutine.Clear();
            Time.Reset();
            Resources.ClearCache();
            PlayerPrefs.ClearCache();
            Application.Reset();
            QuitRequested = false;
        }

        static void CallAll(string message)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Destroyed || !mb.m_Live || !mb.m_Started) continue;
                System.Reflection.MethodInfo m = Messages.Find(mb.GetType(), message);
                if (m != null) Messages.Invoke(mb, m, null);
            }
        }

        static void RunStarts()
        {
            while (s_PendingStart.Count > 0)
            {
                MonoBehaviour[] pending = s_PendingStart.ToArray();
                s_PendingStart.Clear();
                bool started = false;
                foreach (MonoBehaviour mb in pending)
                {
                    if (mb.m_Destroyed) { mb.m_StartQueued = false; continue; }
                    if (!mb.m_Live) { s_PendingStart.Add(mb); continue; }
                    mb.m_StartQueued = false;
                    mb.m_Started = true;
                    started = true;
                    System.Reflection.MethodInfo m = Messages.Find(mb.GetType(), "Start");
                    if (m == null) continue;
                    IEnumerator routine = Messages.Invoke(mb, m, null) as IEnumerator;
                    if (routine != null && !mb.m_Destroyed) mb.StartCoroutine(routine);
                }
                if (!started) break;
            }
        }

        // A component has just been added to an active object, or its object has become active.
        internal static void Awaken(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (ReferenceEquals(mb, null) || mb.m_Destroyed) return;
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                s_Behaviours.Add(mb);
                Messages.Call(mb, "Awake");
            }
            if (!mb.m_Destroyed && mb.m_Enabled && !mb.m_Live && mb.gameObject.activeInHierarchy) Enable(mb);
        }

        static void Enable(MonoBehaviour mb)
        {
            mb.m_Live = true;
            if (!mb.m_Started && !mb.m_StartQueued)
            {
                mb.m_StartQueued = true;
                s_PendingStart.Add(mb);
            }
            Messages.Call(mb, "OnEnable");
        }

        static void Disable(MonoBehaviour mb)
        {
            mb.m_Live = false;
            Messages.Call(mb, "OnDisable");
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (ReferenceEquals(mb, null) || mb.m_Destroyed || !mb.m_Awoken) return;
            if (mb.m_Enabled && !mb.m_Live && mb.gameObject.activeInHierarchy) Enable(mb);
            else if (!mb.m_Enabled && mb.m_Live) Disable(mb);
        }

        // The object's activeSelf or parent changed; wake or put to sleep what changed state.
        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (now == wasActive) return;
            if (now) Activate(go);
            else Deactivate(go);
        }

        static void Activate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!go.activeInHierarchy) return;
                Awaken(c);
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                if (child.gameObject.m_ActiveSelf && go.activeInHierarchy) Activate(child.gameObject);
            }
        }

        static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (ReferenceEquals(mb, null)) continue;
                if (mb.m_Live) Disable(mb);
                Coroutine.Stop(mb, r => true);
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                if (child.gameObject.m_ActiveSelf) Deactivate(child.gameObject);
            }
        }

        internal static void QueueDestroy(Object obj, float delay)
        {
            if (obj == null) return;
            s_Destroys.Add(new DestroyEntry { target = obj, due = delay > 0f ? Time.s_Time + delay : double.NegativeInfinity });
        }

        static void RunDestroys()
        {
            foreach (DestroyEntry e in s_Destroys.ToArray())
            {
                if (!Time.Reached(e.due)) continue;
                s_Destroys.Remove(e);
                DestroyNow(e.target);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            GameObject go = obj as GameObject;
            Component c = obj as Component;
            if (!ReferenceEquals(go, null))
            {
                if (go.activeInHierarchy) Deactivate(go);
                DestroyTree(go);
                Transform parent = go.transform.m_Parent;
                if (!ReferenceEquals(parent, null)) parent.m_Children.Remove(go.transform);
                s_Objects.RemoveAll(o => o.m_Destroyed);
            }
            else if (!ReferenceEquals(c, null))
            {
                if (c is Transform)
                {
                    Debug.LogError("Can't destroy Transform component of '" + c.name + "'.");
                    return;
                }
                MonoBehaviour mb = c as MonoBehaviour;
                if (!ReferenceEquals(mb, null) && mb.m_Live) Disable(mb);
                DestroyComponent(c);
                c.gameObject.m_Components.Remove(c);
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray()) DestroyComponent(c);
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                if (!child.m_Destroyed) DestroyTree(child.gameObject);
            }
            go.m_Destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (!ReferenceEquals(mb, null))
            {
                Coroutine.Stop(mb, r => true);
                CancelInvoke(mb, null);
                if (mb.m_Awoken) Messages.Call(mb, "OnDestroy");
                s_Behaviours.Remove(mb);
                mb.m_Live = false;
            }
            c.m_Destroyed = true;
        }

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float time, float repeatRate)
        {
            s_Invokes.Add(new InvokeEntry { owner = owner, methodName = methodName, due = Time.s_Time + time, repeatRate = repeatRate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string methodName)
        {
            foreach (InvokeEntry e in s_Invokes)
            {
                if (ReferenceEquals(e.owner, owner) && (methodName == null || e.methodName == methodName)) e.cancelled = true;
            }
            s_Invokes.RemoveAll(e => e.cancelled);
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.cancelled) continue;
                if (e.owner.m_Destroyed) { e.cancelled = true; continue; }
                if (!Time.Reached(e.due)) continue;
                if (e.repeatRate >= 0f) e.due = e.repeatRate > 0f ? e.due + e.repeatRate : Time.s_Time;
                else e.cancelled = true;
                System.Reflection.MethodInfo m = Messages.Find(e.owner.GetType(), e.methodName);
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.methodName + " couldn't be called.");
                    continue;
                }
                Messages.Invoke(e.owner, m, null);
            }
            s_Invokes.RemoveAll(e => e.cancelled);
        }
    }
}
