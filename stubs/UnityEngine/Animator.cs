// Stand-in for Unity's Animator: the current state's normalizedTime grows by one per state length, clip events; Play, SetTrigger, StringToHash (engine not available here).
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal float time;
        public float normalizedTime { get { return time; } }
    }

    public sealed class Animator : Behaviour
    {
        float normalizedTime;

        // Harness: length in seconds of every state (1 s unless a scene builder sets it).
        public float stateLength = 1f;
        // Harness: the state last played (hash as given to Play) and the last trigger set (hash), 0 when none.
        public int currentStateHash;
        public int lastTrigger;
        public readonly List<int> triggers = new List<int>();
        // Harness: the clip events of the states (time in seconds); each is sent from this object upwards as the
        // current state's time passes it, as Unity's animation events are.
        public readonly List<AnimationEvent> events = new List<AnimationEvent>();

        // Unity's hash of state and parameter names (CRC-32 of the UTF-8 text).
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(name ?? string.Empty))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return unchecked((int)~crc);
        }

        /// <summary>
        /// The layer argument is ignored in this stub; Unity plays the state on the given layer.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            currentStateHash = stateNameHash;
            this.normalizedTime = normalizedTime;
        }

        // A trigger moves the animator on to a new state, which starts at time 0.
        public void SetTrigger(int id) { lastTrigger = id; triggers.Add(id); normalizedTime = 0f; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { time = normalizedTime };
        }

        internal override void EngineEnable() { normalizedTime = 0f; }
        internal override void EngineAdvance(float dt)
        {
            if (stateLength <= 0f) return;
            float before = normalizedTime * stateLength;
            normalizedTime += dt / stateLength;
            foreach (AnimationEvent e in events.ToArray())
                if (e.time > before && e.time <= normalizedTime * stateLength) Messages.SendUpwards(gameObject, e.functionName, null);
        }
    }
}
