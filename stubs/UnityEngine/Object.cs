// Stand-in for the Unity engine: Object, the base of everything the engine owns.
// Unity's "destroyed equals null" comparison, Instantiate and Destroy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideAndDontSave = 13 }

    public class Object
    {
        string m_Name = "";
        internal bool m_Destroyed;
        internal bool m_DontDestroyOnLoad;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public HideFlags hideFlags { get; set; }

        // A destroyed object compares equal to null, as in Unity.
        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_Destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x), yNull = IsNull(y);
            if (xNull || yNull) return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            Object o = other as Object;
            return !ReferenceEquals(o, null) && this == o;
        }

        public override int GetHashCode()
        {
            // The hash comes from the reference's identity, while Unity returns the object's
            // instance ID; both stay fixed for as long as the object lives.
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        // Copy of an asset that is not a GameObject or component (texture, material...).
        internal virtual Object CloneAsset()
        {
            return (Object)MemberwiseClone();
        }

        public static Object Instantiate(Object original)
        {
            return Cloner.Instantiate(original, false, Vector3.zero, Quaternion.identity);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Instantiate(original, true, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Instantiate(original, false, Vector3.zero, Quaternion.identity);
        }

        // Destroyed at the end of the current frame.
        public static void Destroy(Object obj)
        {
            EngineLoop.QueueDestroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            EngineLoop.QueueDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            EngineLoop.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (!IsNull(target)) target.m_DontDestroyOnLoad = true;
        }

        // Objects on active game objects only.
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in EngineLoop.s_Objects.ToArray())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.m_Components)
                {
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) found.Add(c);
                }
            }
            return found.ToArray();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
        }
    }
}
