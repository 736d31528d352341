// Stand-in for Unity's coroutine machinery: Coroutine, YieldInstruction, WaitForSeconds, CustomYieldInstruction, AsyncOperation (engine not available here).
using System;
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Waits while keepWaiting is true (checked once a frame).
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    // A running coroutine: owned by its MonoBehaviour, stopped with it (deactivation, destruction, StopCoroutine).
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal readonly string methodName;
        internal bool done;
        Func<bool> ready;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner; this.routine = routine; this.methodName = methodName;
        }

        internal void Stop() { done = true; }
        internal bool Ready() { return ready == null || ready(); }

        // Runs to the next yield and works out when to resume: null (next frame), WaitForSeconds (game time),
        // a nested IEnumerator or Coroutine (when it ends), WWW/AsyncOperation/CustomYieldInstruction (when done).
        internal void Step()
        {
            if (done) return;
            bool more;
            try { more = routine.MoveNext(); }
            catch (Exception e) { PlayerLoop.LogException(e); done = true; return; }
            if (!more) { done = true; return; }
            if (done) return;
            object y = routine.Current;
            int frame = PlayerLoop.frameCount;
            Func<bool> nextFrame = () => PlayerLoop.frameCount > frame;
            if (y is WaitForSeconds)
            {
                double until = PlayerLoop.gameTime + ((WaitForSeconds)y).seconds - 1e-6;
                ready = () => nextFrame() && PlayerLoop.gameTime >= until;
            }
            else if (y is Coroutine)
            {
                Coroutine inner = (Coroutine)y;
                ready = () => nextFrame() && inner.done;
            }
            else if (y is CustomYieldInstruction)
            {
                CustomYieldInstruction cy = (CustomYieldInstruction)y;
                ready = () => nextFrame() && !cy.keepWaiting;
            }
            else if (y is AsyncOperation)
            {
                AsyncOperation op = (AsyncOperation)y;
                ready = () => nextFrame() && op.isDone;
            }
            else if (y is IEnumerator)
            {
                Coroutine inner = owner.StartCoroutineNamed((IEnumerator)y, null);
                ready = () => nextFrame() && (inner == null || inner.done);
            }
            else ready = nextFrame;
        }
    }

    // Base of operations that finish later (AssetBundleCreateRequest, ...): usable as a coroutine yield.
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; protected set; }
        public virtual float progress { get { return isDone ? 1f : 0f; } }

        // Called by the player loop at the start of the frame after the operation was made.
        internal virtual void Complete() { isDone = true; }

        internal static AsyncOperation Done() { return new AsyncOperation { isDone = true }; }
    }
}
