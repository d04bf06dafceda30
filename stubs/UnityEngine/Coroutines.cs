// Stand-in for the Unity engine: coroutines and the yield instructions they wait on.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Coroutines wait specially only on WaitForSeconds, WaitForEndOfFrame, WaitForFixedUpdate, a
    /// WWW or another Coroutine, and any other yielded value, null included, waits until a later
    /// frame's Update; Unity's WaitUntil, WaitWhile, WaitForSecondsRealtime and
    /// CustomYieldInstruction are absent.
    /// </summary>
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    // A running coroutine: a stack of enumerators (nested ones on top) owned by a script.
    public sealed class Coroutine : YieldInstruction
    {
        internal enum Phase { Update, FixedUpdate, EndOfFrame }

        static readonly List<Coroutine> s_Running = new List<Coroutine>();

        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        internal readonly string m_MethodName;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Finished;

        // what the coroutine waits for
        Phase m_Phase;
        int m_AfterFrame;       // resume in a later frame (or fixed step) than this one
        double m_Until;         // WaitForSeconds
        WWW m_Www;
        Coroutine m_Other;

        Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_Owner = owner;
            m_Routine = routine;
            m_MethodName = methodName;
            m_Stack.Push(routine);
        }

        // Runs the routine at once up to its first yield, as Unity does.
        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(owner, routine, methodName);
            s_Running.Add(c);
            c.Step();
            return c;
        }

        internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in s_Running)
            {
                if (ReferenceEquals(c.m_Owner, owner) && match(c)) c.m_Finished = true;
            }
        }

        internal static void Clear()
        {
            foreach (Coroutine c in s_Running) c.m_Finished = true;
            s_Running.Clear();
        }

        // Resumes the coroutines whose wait is over at this point of the frame.
        internal static void ResumeAll(Phase phase)
        {
            foreach (Coroutine c in s_Running.ToArray())
            {
                if (!c.m_Finished && c.m_Phase == phase && c.Ready()) c.Step();
            }
            s_Running.RemoveAll(c => c.m_Finished);
        }

        bool Ready()
        {
            if (m_Owner.m_Destroyed) { m_Finished = true; return false; }
            if (m_Phase == Phase.EndOfFrame) return true;
            if (m_Phase == Phase.FixedUpdate) return m_AfterFrame < Time.s_FixedSteps;
            if (m_AfterFrame >= Time.frameCount) return false;
            if (m_Www != null) return m_Www.isDone;
            if (m_Other != null) return m_Other.m_Finished;
            return Time.Reached(m_Until);
        }

        void Step()
        {
            while (!m_Finished)
            {
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    m_Finished = true;
                    return;
                }
                if (m_Finished) return;
                if (!moved)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0) m_Finished = true;
                    continue;
                }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                Coroutine other = y as Coroutine;
                if (other != null && other.m_Finished) continue;
                Wait(y);
                return;
            }
        }

        void Wait(object y)
        {
            m_Phase = Phase.Update;
            m_AfterFrame = Time.frameCount;
            m_Until = double.NegativeInfinity;
            m_Www = null;
            m_Other = null;
            if (y is WaitForSeconds) m_Until = Time.s_Time + ((WaitForSeconds)y).m_Seconds;
            else if (y is WaitForEndOfFrame) m_Phase = Phase.EndOfFrame;
            else if (y is WaitForFixedUpdate) { m_Phase = Phase.FixedUpdate; m_AfterFrame = Time.s_FixedSteps; }
            else if (y is WWW) m_Www = (WWW)y;
            else if (y is Coroutine) m_Other = (Coroutine)y;
        }
    }
}
