// Stand-in for the Unity engine: the references the Unity Inspector would have wired.
// With no scenes or prefabs, a null Inspector reference of a component made from a placeholder
// prefab or added by the host (not by the game or the stand-ins) gets a blank placeholder object.
using System;
using System.Reflection;

namespace UnityEngine
{
    internal static class Inspector
    {
        // True when AddComponent was called by the host (the example or a test), which stands for
        // the editor; false for the game's own code and the engine/NGUI stand-ins.
        internal static bool FromEditor(Assembly caller)
        {
            if (caller == typeof(Inspector).Assembly) return false;
            string name = caller.GetName().Name;
            return name != "Game" && name != "NGUI";
        }

        static bool IsEngineType(Type t)
        {
            return t.Assembly == typeof(Inspector).Assembly || t.Assembly.GetName().Name == "NGUI";
        }

        static bool IsReferenceType(Type t)
        {
            return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t);
        }

        // Every null serialized reference field shown in the Inspector (not [HideInInspector])
        // whose type is GameObject, Transform or a component gets a child object named after the
        // field carrying that component; null arrays of such types become empty arrays; a null
        // art field (material, texture, sound...) gets a blank asset. A
        // placeholder for one of the game's own scripts sits on an inactive child, so that no
        // game code runs in it unless the game activates it.
        internal static void FillPlaceholders(Component c)
        {
            foreach (FieldInfo f in SerializedFields.Of(c.GetType()))
            {
                if (f.IsDefined(typeof(HideInInspector), false)) continue;
                Type t = f.FieldType;
                if (t.IsArray)
                {
                    if (IsReferenceType(t.GetElementType()) && f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                    continue;
                }
                if (Resources.IsArt(t) && f.GetValue(c) == null) f.SetValue(c, Resources.Blank(t, f.Name, null));
                if (!IsReferenceType(t) || t.IsAbstract || f.GetValue(c) != null) continue;
                GameObject child = new GameObject(f.Name, false);
                child.transform.m_Parent = c.transform;
                c.transform.m_Children.Add(child.transform);
                child.transform.localPosition = Vector3.zero;
                if (t != typeof(GameObject) && t != typeof(Transform) && !IsEngineType(t)) child.m_ActiveSelf = false;
                if (c.gameObject.m_InScene)
                {
                    child.m_InScene = true;
                    EngineLoop.s_Objects.Add(child);
                }
                object value;
                if (t == typeof(GameObject)) value = child;
                else if (t == typeof(Transform)) value = child.transform;
                else value = child.AddComponentInternal(t, false);
                f.SetValue(c, value);
            }
        }
    }
}
