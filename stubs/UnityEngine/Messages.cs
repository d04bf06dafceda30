// Stand-in for the Unity engine: finding and calling script methods by name.
// Awake, Update, SendMessage, Invoke...: public or private, declared in the script's class or a
// base class.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static readonly Dictionary<(Type, string), MethodInfo> s_Parameterless = new Dictionary<(Type, string), MethodInfo>();
        static readonly Dictionary<(Type, string), MethodInfo[]> s_Named = new Dictionary<(Type, string), MethodInfo[]>();

        // The parameterless method of that name, or null.
        internal static MethodInfo Find(Type type, string name)
        {
            MethodInfo m;
            if (s_Parameterless.TryGetValue((type, name), out m)) return m;
            m = null;
            foreach (MethodInfo candidate in Named(type, name))
            {
                if (candidate.GetParameters().Length == 0) { m = candidate; break; }
            }
            s_Parameterless[(type, name)] = m;
            return m;
        }

        // Methods of that name taking 0 or 1 parameter, the most derived class first.
        static MethodInfo[] Named(Type type, string name)
        {
            MethodInfo[] found;
            if (s_Named.TryGetValue((type, name), out found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition || m.GetParameters().Length > 1) continue;
                    if (list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition())) continue;
                    list.Add(m);
                }
            }
            found = list.ToArray();
            s_Named[(type, name)] = found;
            return found;
        }

        // Calls the method, logging an exception it throws the way Unity does, and goes on.
        internal static object Invoke(object target, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        internal static void Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = Find(mb.GetType(), name);
            if (m != null) Invoke(mb, m, null);
        }

        // Calls the method with 0 or 1 argument; returns what it returns.
        internal static object CallByName(MonoBehaviour mb, string name, object value, bool logMissing)
        {
            MethodInfo m = Pick(mb.GetType(), name, value);
            if (m == null)
            {
                if (logMissing) Debug.LogError("Method " + mb.GetType().Name + "." + name + " not found or has the wrong parameters.");
                return null;
            }
            return Invoke(mb, m, m.GetParameters().Length == 0 ? null : new object[] { value });
        }

        // With a value: a one-parameter method that accepts it, else a parameterless one.
        // Without: a parameterless method.
        static MethodInfo Pick(Type type, string name, object value)
        {
            MethodInfo none = null;
            foreach (MethodInfo m in Named(type, name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0)
                {
                    if (none == null) none = m;
                }
                else if (value != null && ps[0].ParameterType.IsInstanceOfType(value))
                {
                    return m;
                }
            }
            return none;
        }

        // SendMessage: every script on an active object, enabled or not.
        internal static bool Send(GameObject go, string name, object value)
        {
            if (!go.activeInHierarchy) return false;
            bool received = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (ReferenceEquals(mb, null) || mb.m_Destroyed) continue;
                MethodInfo m = Pick(mb.GetType(), name, value);
                if (m == null)
                {
                    if (value == null && Array.Exists(Named(mb.GetType(), name), x => x.GetParameters().Length == 1))
                    {
                        Debug.LogError("Failed to call function " + name + " of class " + mb.GetType().Name
                            + ". Calling function " + name + " with no parameters but the function requires 1.");
                    }
                    continue;
                }
                received = true;
                Invoke(mb, m, m.GetParameters().Length == 0 ? null : new object[] { value });
            }
            return received;
        }
    }
}
