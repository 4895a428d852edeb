// Stand-in for UnityEngine.AudioClip and AudioSource: no sound; clips have a length and sources play for that long.

namespace UnityEngine
{
    public partial class AudioClip : Object
    {
        public float length { get; private set; } = 1f;
        public int samples { get; private set; }
        public int channels { get; private set; } = 1;
        public int frequency { get; private set; } = 44100;
        public AudioDataLoadState loadState { get { return AudioDataLoadState.Loaded; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = (float)lengthSamples / frequency };
        }
    }

    public enum AudioDataLoadState { Unloaded = 0, Loading = 1, Loaded = 2, Failed = 3 }

    public partial class AudioSource : Behaviour
    {
        [SerializeField] AudioClip m_clip;
        [SerializeField] float m_volume = 1f;
        [SerializeField] float m_pitch = 1f;
        [SerializeField] bool m_loop;
        [SerializeField] bool m_playOnAwake = true;
        float m_fStart = -1f;

        public AudioClip clip { get { return m_clip; } set { m_clip = value; } }
        public float volume { get { return m_volume; } set { m_volume = Mathf.Clamp01(value); } }
        public bool loop { get { return m_loop; } set { m_loop = value; } }
        public bool playOnAwake { get { return m_playOnAwake; } set { m_playOnAwake = value; } }
        public float time { get { return m_fStart < 0f ? 0f : Time.time - m_fStart; } }

        float Length(AudioClip c) { return c != null ? c.length / Mathf.Max(0.01f, Mathf.Abs(m_pitch)) : 0f; }

        // Playing while the clip has not reached its end, or forever when looping.
        public bool isPlaying
        {
            get
            {
                if (!isActiveAndEnabled) return false;
                return m_fStart >= 0f && m_clip != null && (m_loop || Time.time - m_fStart < Length(m_clip));
            }
        }

        public void Play() { m_fStart = Time.time; }
        /// <summary>
        /// The delay is ignored and playback starts at once, where Unity waits that many samples at
        /// 44.1 kHz.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void Stop() { m_fStart = -1f; }
        /// <summary>
        /// Works as Stop here, so the position is lost and isPlaying turns false, where Unity keeps
        /// the paused position.
        /// </summary>
        public void Pause() { m_fStart = -1f; }

        internal override void OnEnableChanged(bool on)
        {
            if (on && m_playOnAwake && m_clip != null && m_fStart < 0f) Play();
            if (!on) Stop();
        }
    }

    public partial class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
