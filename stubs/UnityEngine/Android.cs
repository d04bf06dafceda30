// Stand-in for the Unity engine: the Java bridge (AndroidJavaObject, AndroidJavaClass, AndroidJNI).
// There is no Java here. When the platform is Android, a Java class is the stand-in class of the
// same full name in the Android assembly (stubs/Android), and its methods and static fields are
// reached by name; raw JNI handles are indexes into a table of those objects. Off Android calls do
// nothing and return default values.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal readonly string m_ClassName;
        internal Type m_Class;
        internal object m_Object;

        public AndroidJavaObject(string className, params object[] args) : this(className)
        {
            if (m_Class != null)
                m_Object = Activator.CreateInstance(m_Class, Unwrap(args));
        }

        internal AndroidJavaObject(string className)
        {
            m_ClassName = className;
            if (Application.platform == RuntimePlatform.Android)
            {
                m_Class = Type.GetType(className + ", Android");
                // A missing class throws TypeLoadException here, unlike Unity, which throws
                // AndroidJavaException carrying the Java ClassNotFoundException, so handlers
                // written for AndroidJavaException do not catch it.
                if (m_Class == null) throw new TypeLoadException("java.lang.ClassNotFoundException: " + className);
            }
        }

        internal static AndroidJavaObject Wrap(object javaObject)
        {
            if (javaObject == null) return null;
            AndroidJavaObject o = new AndroidJavaObject(javaObject.GetType().FullName);
            o.m_Object = javaObject;
            return o;
        }

        public void Call(string methodName, params object[] args) { Invoke(m_Object, methodName, args); }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) { return Result<ReturnType>(Invoke(m_Object, methodName, args)); }
        public void CallStatic(string methodName, params object[] args) { Invoke(null, methodName, args); }
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return Result<ReturnType>(Invoke(null, methodName, args)); }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            if (m_Class == null) return default(FieldType);
            return Result<FieldType>(m_Class.GetField(fieldName, BindingFlags.Public | BindingFlags.Static).GetValue(null));
        }

        public IntPtr GetRawObject() { return AndroidJNI.Ref(m_Object); }
        public IntPtr GetRawClass() { return AndroidJNI.Ref(m_Class); }

        /// <summary>
        /// Empty in this stub, unlike Unity, where Dispose frees the Java global reference behind
        /// the object.
        /// </summary>
        public void Dispose() {}

        // The public method of that name whose parameters take the arguments.
        object Invoke(object target, string methodName, object[] args)
        {
            if (m_Class == null) return null;
            object[] values = Unwrap(args);
            BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            foreach (MethodInfo m in m_Class.GetMethods(flags))
            {
                if (m.Name == methodName && Accepts(m.GetParameters(), values))
                    return m.Invoke(target, values);
            }
            // Unity reports a missing Java method as an AndroidJavaException wrapping
            // NoSuchMethodError; this stub throws MissingMethodException with that text instead.
            throw new MissingMethodException("java.lang.NoSuchMethodError: " + m_ClassName + "." + methodName);
        }

        static bool Accepts(ParameterInfo[] ps, object[] values)
        {
            if (ps.Length != values.Length) return false;
            for (int i = 0; i < ps.Length; i++)
            {
                if (values[i] != null && !ps[i].ParameterType.IsInstanceOfType(values[i])) return false;
            }
            return true;
        }

        internal static object[] Unwrap(object[] args)
        {
            object[] values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                values[i] = args[i] is AndroidJavaObject ? ((AndroidJavaObject)args[i]).m_Object : args[i];
            return values;
        }

        static T Result<T>(object value)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)Wrap(value);
            return value == null ? default(T) : (T)value;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) {}
    }

#pragma warning disable CS8981 // Unity's own lower-case name
    public struct jvalue
    {
        public IntPtr l;
    }

#pragma warning restore CS8981

    public static class AndroidJNI
    {
        // The objects behind the raw handles; a handle is its index + 1.
        static readonly List<object> s_Refs = new List<object>();

        internal static IntPtr Ref(object o)
        {
            if (o == null) return IntPtr.Zero;
            lock (s_Refs)
            {
                s_Refs.Add(o);
                return new IntPtr(s_Refs.Count);
            }
        }

        internal static object Deref(IntPtr handle)
        {
            lock (s_Refs)
                return handle == IntPtr.Zero ? null : s_Refs[(int)handle - 1];
        }

        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
        {
            object target = Deref(obj);
            if (target == null) return IntPtr.Zero;
            object[] values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                values[i] = Deref(args[i].l);
            return Ref(((MethodInfo)Deref(methodID)).Invoke(target, values));
        }
    }

    public static class AndroidJNIHelper
    {
        /// <summary>
        /// The signature argument is ignored here: the method is found by name alone through
        /// Type.GetMethod, which throws AmbiguousMatchException when the type has overloads of that
        /// name, whereas Unity's JNI lookup picks the overload from the signature.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature)
        {
            Type type = (Type)AndroidJNI.Deref(javaClass);
            return type == null ? IntPtr.Zero : AndroidJNI.Ref(type.GetMethod(methodName));
        }

        public static jvalue[] CreateJNIArgArray(object[] args)
        {
            jvalue[] values = new jvalue[args.Length];
            object[] objects = AndroidJavaObject.Unwrap(args);
            for (int i = 0; i < args.Length; i++)
                values[i].l = AndroidJNI.Ref(objects[i]);
            return values;
        }
    }

    // The engine's side of UnityPlayer.UnitySendMessage: the Java side's messages are delivered
    // on the main thread at the start of the next frame, as SendMessage to the named object.
    public static class AndroidMessages
    {
        static readonly List<string[]> s_Queue = new List<string[]>();

        public static void Send(string objectName, string methodName, string message)
        {
            lock (s_Queue)
                s_Queue.Add(new[] { objectName, methodName, message });
        }

        internal static void Deliver()
        {
            string[][] due;
            lock (s_Queue)
            {
                due = s_Queue.ToArray();
                s_Queue.Clear();
            }
            foreach (string[] m in due)
            {
                GameObject go = GameObject.Find(m[0]);
                if (go == null)
                    Debug.Log("UnitySendMessage: no object " + m[0]);
                else
                    go.SendMessage(m[1], m[2]);
            }
        }
    }
}
