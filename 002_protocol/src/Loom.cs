using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

/// <summary>
/// Runs work on a background thread (RunAsync) and hands actions back to the main thread
/// (QueueOnMainThread), where Update runs them. The first call must come from the main thread,
/// because it creates the "Loom" GameObject.
/// </summary>
public class Loom : MonoBehaviour
{
    private static Loom sCurrent;

    private List<Action> mActions = new List<Action>();
    private List<Action> mCurrentActions = new List<Action>();

    public static Loom Current
    {
        get
        {
            Initialize();
            return sCurrent;
        }
    }

    static void Initialize()
    {
        if (sCurrent == null)
        {
            GameObject obj = new GameObject("Loom");
            DontDestroyOnLoad(obj);
            sCurrent = obj.AddComponent<Loom>();
        }
    }

    public static void QueueOnMainThread(Action action)
    {
        Loom loom = Current;
        lock (loom.mActions)
        {
            loom.mActions.Add(action);
        }
    }

    /// <summary>
    /// An exception on the background thread is logged, as Unity does, instead of ending the
    /// program.
    /// </summary>
    public static Thread RunAsync(Action action)
    {
        Initialize();
        Thread thread = new Thread(() =>
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debuger.LogError(e);
            }
        });
        thread.IsBackground = true;
        thread.Start();
        return thread;
    }

    void Update()
    {
        lock (mActions)
        {
            mCurrentActions.Clear();
            mCurrentActions.AddRange(mActions);
            mActions.Clear();
        }
        foreach (Action action in mCurrentActions)
        {
            action();
        }
    }
}
