// Stand-in for Unity's UnityEngine.Events: UnityEvent and UnityAction (engine not available here).
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    // Listeners run in the order they were added; the ones a scene builder adds play the inspector's part.
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
        // Harness: how many listeners are wired.
    }
}
