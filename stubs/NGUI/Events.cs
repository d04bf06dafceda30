// Stand-in for the NGUI asset: event delivery (camera settings, listeners, delegates) and NGUITools.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>Sits on the UI camera. Touches come to objects as OnClick/OnPress/OnDrag messages.</summary>
public class UICamera : MonoBehaviour
{
    public bool allowMultiTouch = true;
}

/// <summary>Turns the OnClick message sent to its object into the onClick delegate.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    void OnClick()
    {
        if (onClick != null)
            onClick(gameObject);
    }

    /// <summary>The object's listener, added if it has none.</summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
            listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

/// <summary>A call to a method, found by name, of a MonoBehaviour.</summary>
[Serializable]
public class EventDelegate
{
    public MonoBehaviour target;
    public string methodName;

    /// <summary>Removed from its list after it has been called once.</summary>
    public bool oneShot;

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        this.target = target;
        this.methodName = methodName;
    }

    /// <summary>Calls the target's method of that name (any access level, no parameters).</summary>
    public bool Execute()
    {
        if (target == null || string.IsNullOrEmpty(methodName))
            return false;
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            MethodInfo method = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(target, null);
                return true;
            }
        }
        return false;
    }

    /// <summary>Calls each delegate of the list; one-shot ones are removed.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
            return;
        foreach (EventDelegate del in list.ToArray())
        {
            if (del.oneShot)
                list.Remove(del);
            del.Execute();
        }
    }

    /// <summary>Adds the delegate unless the list already calls the same method of the same target.</summary>
    public static void Add(List<EventDelegate> list, EventDelegate del, bool oneShot)
    {
        foreach (EventDelegate d in list)
        {
            if (d.target == del.target && d.methodName == del.methodName)
                return;
        }
        del.oneShot = oneShot;
        list.Add(del);
    }
}

public static class NGUITools
{
    /// <summary>The first T on the object or one of its parents.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null)
            return null;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
                return comp;
        }
        return null;
    }
}
