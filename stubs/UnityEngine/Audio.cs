// Stand-in for the Unity engine: audio sources and clips.
// Nothing is heard; a source plays for its clip's length (for ever when looping).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool playOnAwake = true;
        bool m_Playing;
        float m_Start;

        public void Play()
        {
            m_Playing = clip != null;
            m_Start = Time.time;
        }

        public void Stop()
        {
            m_Playing = false;
        }

        public bool isPlaying
        {
            get { return m_Playing && clip != null && (loop || Time.time - m_Start < clip.length); }
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }
}
