// Stand-in for the Unity engine: placeholder prefabs.
// A placeholder prefab is a plain text file that says which objects and components the prefab
// holds and the Inspector values the code needs:
//   object <path>       make current the object at <path> below the root ('.' = the root),
//                       creating missing objects on the way
//   component <Type>    add a component of that type (full type name) to the current object;
//                       Transform takes the object's own transform
//   set <field> <value> set a field or property of the last component added: enum member name,
//                       number, true/false, x,y,z for a vector, @<path> for a reference to the
//                       object at <path> (or its component of the field's type), @<path> <method>
//                       for an event (NGUI's EventDelegate: that object's component with the
//                       method), else the rest of the line as a string
//   active false        the current object starts inactive
//   layer <name>        the current object's layer
//   tag <name>          the current object's tag
// Lines starting with # are comments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    internal static class Prefabs
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        internal static GameObject Read(string file, string name)
        {
            GameObject root = new GameObject(name, false);
            GameObject current = root;
            Component last = null;
            List<Component> created = new List<Component>();
            List<Action> references = new List<Action>();
            int lineNumber = 0;
            foreach (string raw in File.ReadAllLines(file))
            {
                lineNumber++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string where = file + ":" + lineNumber + ": ";
                string rest;
                string keyword = Split(line, out rest);
                switch (keyword)
                {
                    case "object":
                        current = Path(root, rest, true);
                        last = null;
                        break;
                    case "component":
                        Type type = FindType(rest);
                        if (type == null || !typeof(Component).IsAssignableFrom(type))
                        {
                            Debug.LogError(where + "no component type " + rest);
                            last = null;
                            break;
                        }
                        last = type == typeof(Transform) ? current.transform : current.AddComponentInternal(type, false);
                        if (!(last is Transform)) created.Add(last);
                        break;
                    case "set":
                        if (last == null)
                        {
                            Debug.LogError(where + "set with no component");
                            break;
                        }
                        string value;
                        string member = Split(rest, out value);
                        Set(last, member, value, root, where, references);
                        break;
                    case "active":
                        current.m_ActiveSelf = rest != "false";
                        break;
                    case "layer":
                        current.layer = LayerMask.NameToLayer(rest);
                        break;
                    case "tag":
                        current.tag = rest;
                        break;
                    default:
                        Debug.LogError(where + "unknown instruction " + keyword);
                        break;
                }
            }
            foreach (Action setReference in references) setReference();
            foreach (Component c in created) Inspector.FillPlaceholders(c);
            return root;
        }

        static string Split(string text, out string rest)
        {
            int i = 0;
            while (i < text.Length && !char.IsWhiteSpace(text[i])) i++;
            string head = text.Substring(0, i);
            rest = text.Substring(i).Trim();
            return head;
        }

        // The object at the path below the root; missing ones are created when asked to.
        static GameObject Path(GameObject root, string path, bool create)
        {
            GameObject current = root;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0 || part == ".") continue;
                Transform child = current.transform.Find(part);
                if (child == null)
                {
                    if (!create) return null;
                    GameObject go = new GameObject(part, false);
                    go.transform.m_Parent = current.transform;
                    current.transform.m_Children.Add(go.transform);
                    child = go.transform;
                }
                current = child.gameObject;
            }
            return current;
        }

        internal static Type FindType(string name)
        {
            Type type;
            if (s_Types.TryGetValue(name, out type)) return type;
            type = Search(name) ?? Search("UnityEngine." + name);
            if (type == null)
            {
                // assemblies the host references but has not loaded yet
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    foreach (AssemblyName r in a.GetReferencedAssemblies())
                    {
                        try { Assembly.Load(r); } catch (Exception) { }
                    }
                }
                type = Search(name) ?? Search("UnityEngine." + name);
            }
            if (type != null) s_Types[name] = type;
            return type;
        }

        static Type Search(string fullName)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(fullName, false);
                if (t != null) return t;
            }
            return null;
        }

        static void Set(Component c, string member, string value, GameObject root, string where, List<Action> references)
        {
            FieldInfo field = null;
            PropertyInfo property = null;
            // Unity's serializer fills only public or [SerializeField] fields; here any instance
            // field is set, private ones included, or failing that a writable property, found on
            // the type or any of its base types.
            for (Type t = c.GetType(); t != null && field == null && property == null; t = t.BaseType)
            {
                field = t.GetField(member, Members | BindingFlags.DeclaredOnly);
                if (field == null)
                {
                    property = t.GetProperty(member, Members | BindingFlags.DeclaredOnly);
                    if (property != null && !property.CanWrite) property = null;
                }
            }
            if (field == null && property == null)
            {
                Debug.LogError(where + c.GetType().FullName + " has no field " + member);
                return;
            }
            Type type = field != null ? field.FieldType : property.PropertyType;
            Action<object> assign = v =>
            {
                if (field != null) field.SetValue(c, v);
                else property.SetValue(c, v);
            };
            // A list or array field takes one element per set line, appended in order.
            Type element = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (element != null)
            {
                Action<object> assignAll = assign;
                Type listType = type;
                assign = v =>
                {
                    object current = field != null ? field.GetValue(c) : property.GetValue(c);
                    if (listType.IsArray)
                    {
                        // An array or list field is created only when a set line targets it, so
                        // one with no set lines keeps whatever its constructor left, possibly
                        // null; Unity's serializer leaves every serialized array or list non-null,
                        // empty when nothing was saved.
                        Array old = (Array)current ?? Array.CreateInstance(element, 0);
                        Array grown = Array.CreateInstance(element, old.Length + 1);
                        old.CopyTo(grown, 0);
                        grown.SetValue(v, old.Length);
                        assignAll(grown);
                        return;
                    }
                    System.Collections.IList list = (System.Collections.IList)current;
                    if (list == null)
                    {
                        list = (System.Collections.IList)Activator.CreateInstance(listType);
                        assignAll(list);
                    }
                    list.Add(v);
                };
                type = element;
            }
            ConstructorInfo makeEvent = type.GetConstructor(new[] { typeof(MonoBehaviour), typeof(string) });
            if (makeEvent != null && value.StartsWith("@"))
            {
                string method;
                string eventPath = Split(value.Substring(1), out method);
                references.Add(() =>
                {
                    GameObject target = Path(root, eventPath, false);
                    MonoBehaviour receiver = target == null ? null : Array.Find(target.GetComponents<MonoBehaviour>(), m => m.GetType().GetMethod(method, Members) != null);
                    if (receiver == null) Debug.LogError(where + "no method " + method + " on " + eventPath);
                    else assign(makeEvent.Invoke(new object[] { receiver, method }));
                });
                return;
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                if (!value.StartsWith("@"))
                {
                    Debug.LogError(where + member + " takes a reference @<path>");
                    return;
                }
                string path = value.Substring(1);
                references.Add(() =>
                {
                    GameObject target = Path(root, path, false);
                    if (target == null)
                    {
                        Debug.LogError(where + "no object " + path);
                        return;
                    }
                    object reference = type == typeof(GameObject) ? target : (object)target.GetComponent(type);
                    if (reference == null) Debug.LogError(where + "no " + type.Name + " on " + path);
                    else assign(reference);
                });
                return;
            }
            try
            {
                assign(Parse(type, value));
            }
            catch (Exception e)
            {
                Debug.LogError(where + "bad value for " + member + ": " + e.Message);
            }
        }

        static object Parse(Type type, string value)
        {
            if (type == typeof(string)) return value;
            if (type.IsEnum) return Enum.Parse(type, value);
            if (type == typeof(bool)) return bool.Parse(value);
            if (type == typeof(char)) return value[0];
            if (type.IsPrimitive) return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            if (type == typeof(Vector3))
            {
                string[] xyz = value.Split(',');
                return new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture), float.Parse(xyz[1], CultureInfo.InvariantCulture), float.Parse(xyz[2], CultureInfo.InvariantCulture));
            }
            // Values of other types, such as Color or Vector2, which Unity's serializer does
            // store, are refused here; the set line is then only logged as an error and the member
            // keeps its value.
            throw new NotSupportedException("values of type " + type.Name + " are not supported");
        }
    }
}
