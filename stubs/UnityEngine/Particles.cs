// Stand-in for Unity's ParticleSystem and renderers (Renderer, ParticleSystemRenderer, SpriteRenderer) (engine not available here).
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    public sealed class ParticleSystemRenderer : Renderer { }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    // Plays until stopped (looping, Unity's default) or for duration seconds when loop is off; an inactive one doesn't play.
    // Adding one also adds its ParticleSystemRenderer, as in Unity.
    [RequireComponent(typeof(ParticleSystemRenderer))]
    public sealed class ParticleSystem : Component
    {
        bool playing;

        public bool playOnAwake { get; set; } = true;
        public bool loop { get; set; } = true;          // harness: Unity's main.loop
        public float duration { get; set; } = 5f;       // harness: Unity's main.duration
        public float time { get; private set; }
        public int timesPlayed { get; private set; }    // harness: how often Play started it
        public bool isPlaying { get { return playing; } }

        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (ParticleSystem ps in Systems(withChildren)) ps.Begin(); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { foreach (ParticleSystem ps in Systems(withChildren)) { ps.playing = false; ps.time = 0f; } }

        ParticleSystem[] Systems(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }

        void Begin()
        {
            if (!gameObject.activeInHierarchy || playing) return;
            playing = true;
            time = 0f;
            timesPlayed++;
        }

        internal override void EngineEnable() { if (playOnAwake) Begin(); }
        internal override void EngineDisable() { playing = false; time = 0f; }
        internal override void EngineAdvance(float dt)
        {
            if (!playing) return;
            time += dt;
            if (time >= duration) { if (loop) time %= duration; else { playing = false; time = 0f; } }
        }
    }
}
