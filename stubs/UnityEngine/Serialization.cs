// Stand-in for the Unity engine: serialized fields and Instantiate.
// Instantiate copies a hierarchy with its serialized fields, pointing references inside it to
// the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class SerializedFields
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> s_Cache = new Dictionary<Type, FieldInfo[]>();

        // Fields Unity would serialize: public or [SerializeField], not static, readonly,
        // const or [NonSerialized], of a type Unity can serialize. The engine's own
        // Object/Component/Behaviour/MonoBehaviour state is left out.
        internal static FieldInfo[] Of(Type type)
        {
            FieldInfo[] fields;
            if (s_Cache.TryGetValue(type, out fields)) return fields;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                if (t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)) continue;
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    if (!CanSerialize(f.FieldType, true)) continue;
                    list.Add(f);
                }
            }
            fields = list.ToArray();
            s_Cache[type] = fields;
            return fields;
        }

        internal static bool CanSerialize(Type t, bool allowCollection)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray)
            {
                return allowCollection && t.GetArrayRank() == 1 && CanSerialize(t.GetElementType(), false);
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                return allowCollection && CanSerialize(t.GetGenericArguments()[0], false);
            }
            if (t.Namespace == "UnityEngine" && t.IsValueType) return true;
            if (t.IsGenericType || t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t)) return false;
            if (t.Namespace != null && t.Namespace.StartsWith("System")) return false;
            return t.IsDefined(typeof(SerializableAttribute), false);
        }
    }

    internal static class Cloner
    {
        internal static Object Instantiate(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject;
            Component sourceComponent = original as Component;
            if (!ReferenceEquals(sourceComponent, null)) source = sourceComponent.gameObject;
            if (ReferenceEquals(source, null))
            {
                Object copy = original.CloneAsset();
                copy.m_Destroyed = false;
                copy.m_DontDestroyOnLoad = false;
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> components = new List<KeyValuePair<Component, Component>>();
            GameObject root = CopyObject(source, map, components);
            root.name = source.name + "(Clone)";
            root.transform.localScale = source.transform.localScale;
            if (placed)
            {
                root.transform.localPosition = position;
                root.transform.localRotation = rotation;
            }
            else
            {
                root.transform.localPosition = source.transform.position;
                root.transform.localRotation = source.transform.rotation;
            }
            foreach (KeyValuePair<Component, Component> pair in components)
            {
                CopyFields(pair.Key, pair.Value, map);
            }

            // the copy enters the scene and wakes up
            List<GameObject> created = new List<GameObject>();
            foreach (Object o in map.Values)
            {
                GameObject go = o as GameObject;
                if (!ReferenceEquals(go, null)) created.Add(go);
            }
            foreach (GameObject go in created)
            {
                go.m_InScene = true;
                EngineLoop.s_Objects.Add(go);
            }
            EngineLoop.ActiveChanged(root, false);
            return map[original];
        }

        // New objects for the hierarchy, with new components of the same types (fields not yet copied).
        static GameObject CopyObject(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> components)
        {
            GameObject copy = new GameObject(source.name, false);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.hideFlags = source.hideFlags;
            copy.m_ActiveSelf = source.m_ActiveSelf;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.m_Components)
            {
                if (c.m_Destroyed || c is Transform) continue;
                Component cc = Component.Create(c.GetType(), copy);
                copy.m_Components.Add(cc);
                Behaviour b = c as Behaviour;
                if (!ReferenceEquals(b, null)) ((Behaviour)cc).m_Enabled = b.m_Enabled;
                map[c] = cc;
                components.Add(new KeyValuePair<Component, Component>(c, cc));
            }
            foreach (Transform child in source.transform.m_Children)
            {
                if (child.m_Destroyed) continue;
                GameObject childCopy = CopyObject(child.gameObject, map, components);
                childCopy.transform.m_Parent = copy.transform;
                copy.transform.m_Children.Add(childCopy.transform);
            }
            return copy;
        }

        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields.Of(from.GetType()))
            {
                f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, map, 0));
            }
        }

        // Unity copies serialized values deeply; references to objects of the copied hierarchy
        // are pointed into the copy, others are kept.
        static object CopyValue(object value, Type type, Dictionary<Object, Object> map, int depth)
        {
            // A null field stays null here; Unity's serializer has no null for a field of a
            // serializable class and gives it a new instance with default values.
            if (value == null) return null;
            Object o = value as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            // The copy is built from the value's runtime type; Unity serializes a plain field by
            // its declared type, so a derived object comes back as the base type there.
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return value;
            if (t.IsArray)
            {
                Array src = (Array)value;
                Array dst = Array.CreateInstance(t.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++) dst.SetValue(CopyValue(src.GetValue(i), t.GetElementType(), map, depth), i);
                return dst;
            }
            if (value is IList && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList src = (IList)value;
                IList dst = (IList)Activator.CreateInstance(t);
                Type element = t.GetGenericArguments()[0];
                foreach (object item in src) dst.Add(CopyValue(item, element, map, depth));
                return dst;
            }
            if (t.Namespace == "UnityEngine" && t.IsValueType) return value;
            // Nesting stops after seven levels, and a class at that depth becomes null; Unity's
            // serialization depth limit is ten levels.
            if (depth >= 7) return t.IsValueType ? value : null;
            object copy = t.IsValueType ? Activator.CreateInstance(t) : RuntimeHelpers.GetUninitializedObject(t);
            if (!t.IsValueType && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                copy = Activator.CreateInstance(t, true);
            }
            foreach (FieldInfo f in SerializedFields.Of(t))
            {
                f.SetValue(copy, CopyValue(f.GetValue(value), f.FieldType, map, depth + 1));
            }
            return copy;
        }
    }
}
