// Stand-in for the Unity engine (UnityEngine.AudioClip, AudioSource, AudioListener): audio components that keep their settings and play nothing.
namespace UnityEngine {
    public class AudioClip : Object {
        // A blank clip, as the loader gives when the art is not shipped.
        public AudioClip() {
        }

        // The length in seconds; a blank clip has no samples.
        public float length {
            get { return 0f; }
        }
    }

    public class AudioSource : Behaviour {
        [SerializeField]
        private AudioClip m_Clip;

        [SerializeField]
        private float m_Volume = 1f;

        public AudioClip clip {
            get { return m_Clip; }
            set { m_Clip = value; }
        }

        // Kept between 0 and 1, as in Unity.
        public float volume {
            get { return m_Volume; }
            set { m_Volume = Mathf.Clamp01(value); }
        }

        // No sound device here: playing and stopping produce no sound.
        public void Play() {
        }

        public void Stop() {
        }
    }

    public class AudioListener : Behaviour {
    }
}
