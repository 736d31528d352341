// Stand-in for Unity's legacy Animation with clips and animation events (engine not available here).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class AnimationEvent
    {
        public string functionName = string.Empty;
        public float time;
    }

    public sealed class AnimationClip : Object
    {
        internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
        public AnimationClip() { }
        // Harness: a clip of the given length in seconds.
        public AnimationClip(string name, float length) { this.name = name; this.length = length; }
        public float length { get; set; } = 1f;
        // Harness: the clip keys its object's active flag off at its end (as a clip with an m_IsActive curve).
        public bool endsInactive;
        public void AddEvent(AnimationEvent evt) { events.Add(evt); }
    }

    // Plays one clip at a time, once. When the playing clip's time passes an event's time (an event at the clip's
    // length fires at its end), the event's function is sent from this object upwards (its scripts first, then its
    // parents'), as Unity's animation events are. playAutomatically plays the default clip when the object becomes active.
    public sealed class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        AnimationClip playing;
        float time;
        bool fresh;

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public bool isPlaying { get { return playing != null; } }

        public void AddClip(AnimationClip clip, string newName)
        {
            clips[newName] = clip;
            if (string.IsNullOrEmpty(clip.name)) clip.name = newName;
        }
        public AnimationClip GetClip(string name) { AnimationClip c; return clips.TryGetValue(name, out c) ? c : null; }

        public bool Play() { return clip != null && Start(clip); }
        public bool Play(string animation)
        {
            AnimationClip c = GetClip(animation) ?? (clip != null && clip.name == animation ? clip : null);
            if (c == null)
            {
                Debug.LogError("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            return Start(c);
        }
        public void Stop() { playing = null; time = 0f; }

        // An already playing clip goes on (as Unity); another clip starts from 0.
        bool Start(AnimationClip c)
        {
            if (!isActiveAndEnabled) return false;
            if (playing == c) return true;
            playing = c;
            time = 0f;
            fresh = true;
            return true;
        }

        internal override void EngineEnable() { if (playAutomatically && clip != null) Start(clip); }
        internal override void EngineDisable() { Stop(); }

        internal override void EngineAdvance(float dt)
        {
            AnimationClip c = playing;
            if (c == null) return;
            float prev = fresh ? -1f : time;
            fresh = false;
            time += dt;
            foreach (AnimationEvent e in c.events.OrderBy(e => e.time).ToArray())
                if (e.time > prev && e.time <= time && playing == c && gameObject.activeInHierarchy)
                    Messages.SendUpwards(gameObject, e.functionName, null);
            if (playing == c && time >= c.length) { playing = null; time = 0f; if (c.endsInactive) gameObject.SetActive(false); }
        }
    }
}
