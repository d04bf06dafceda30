// Stand-in for the Unity engine: Animation, Animator, animation clips and particle systems.
// Nothing moves; an animation plays for its clip's length, an Animator keeps its parameters.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length;
        readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();

        /// <summary>
        /// Events are only stored here; this stub never calls functionName at the event's time,
        /// unlike Unity, which sends it to the object when playback passes that time.
        /// </summary>
        public void AddEvent(AnimationEvent evt)
        {
            m_Events.Add(evt);
        }
    }

    public class AnimationEvent
    {
        public string functionName = "";
        public float time;
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        bool m_Playing;
        float m_End;
        readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                if (!m_States.TryGetValue(name, out state))
                {
                    state = new AnimationState();
                    m_States[name] = state;
                }
                return state;
            }
        }

        public bool Play()
        {
            m_Playing = true;
            m_End = Time.time + (clip != null ? clip.length : 0f);
            return clip != null;
        }

        /// <summary>
        /// The name is ignored and the default clip plays, unlike Unity, which plays the named
        /// state; CrossFade likewise starts the default clip with no fade.
        /// </summary>
        public bool Play(string animation)
        {
            return Play();
        }

        public void CrossFade(string animation, float fadeLength)
        {
            Play();
        }

        public void Stop()
        {
            m_Playing = false;
        }

        public bool isPlaying
        {
            get { return m_Playing && Time.time < m_End; }
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_Parameters = new Dictionary<string, object>();

        public bool logWarnings = true;

        public void SetTrigger(string name) { m_Parameters[name] = true; }
        public void SetBool(string name, bool value) { m_Parameters[name] = value; }
        public void SetFloat(string name, float value) { m_Parameters[name] = value; }

        public bool GetBool(string name)
        {
            object v;
            return m_Parameters.TryGetValue(name, out v) && v is bool && (bool)v;
        }

        public void SetLookAtPosition(Vector3 lookAtPosition) {}
        public void SetLookAtWeight(float weight) {}
    }

    // Alive from Play for its duration (for ever when looping).
    public class ParticleSystem : Component
    {
        public float duration = 5f;
        public bool loop;
        bool m_Playing;
        float m_Start;

        public void Play()
        {
            m_Playing = true;
            m_Start = Time.time;
        }

        public void Play(bool withChildren)
        {
            Play();
            if (!withChildren) return;
            foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>(true))
            {
                if (!ReferenceEquals(child, this)) child.Play();
            }
        }

        public bool IsAlive(bool withChildren)
        {
            if (m_Playing && (loop || Time.time - m_Start < duration)) return true;
            if (!withChildren) return false;
            foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>(true))
            {
                if (!ReferenceEquals(child, this) && child.IsAlive(false)) return true;
            }
            return false;
        }
    }
}
