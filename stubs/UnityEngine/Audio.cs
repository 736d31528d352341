// Stand-in for Unity's AudioSource and AudioClip: a source plays for its clip's length (engine not available here).
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public AudioClip() { }
        // Harness: a clip of the given length in seconds.
        public AudioClip(string name, float length) { this.name = name; frequency = 44100; channels = 1; samples = (int)(length * frequency); }
        public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }
        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
        }
    }

    public sealed class AudioSource : Behaviour
    {
        bool playing;
        float timeField;

        public AudioClip clip { get; set; }
        public bool playOnAwake { get; set; } = true;   // Unity's default for a new AudioSource
        public bool loop { get; set; }

        public bool isPlaying { get { return playing && clip != null; } }
        public float time
        {
            get { return timeField; }
            set { timeField = clip == null ? 0f : Mathf.Clamp(value, 0f, clip.length); }
        }

        // Plays from time (0 unless set) to the clip's end; needs an enabled source on an active object.
        public void Play()
        {
            if (clip == null) return;
            if (!isActiveAndEnabled) { Debug.LogWarning("Can not play a disabled audio source"); return; }
            if (timeField >= clip.length) timeField = 0f;
            playing = true;
        }
        public void Stop() { playing = false; timeField = 0f; }

        internal override void EngineEnable() { if (playOnAwake && clip != null) Play(); }
        internal override void EngineDisable() { playing = false; }
        internal override void EngineAdvance(float dt)
        {
            if (!playing || clip == null) return;
            timeField += dt;
            if (timeField < clip.length) return;
            if (loop && clip.length > 0f) timeField %= clip.length;
            else { playing = false; timeField = 0f; }
        }
    }
}
