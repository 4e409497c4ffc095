// Stand-in for Unity's MonoBehaviour, coroutines and yield instructions (the engine isn't available here):
// coroutines and Invoke/InvokeRepeating are scheduled by Host's frame loop on scaled time.
using System;
using System.Collections;

namespace UnityEngine
{
    public partial class YieldInstruction { }
    public sealed partial class WaitForEndOfFrame : YieldInstruction { }
    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public partial class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        /// <summary>
        /// Step completes a queued load whatever this flag says; in Unity, setting it to false
        /// holds an async load at 0.9 progress, with isDone false, until it is set back to true.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
        /// <summary>
        /// Step runs queued loads in the order they were queued and never reads this value; Unity
        /// uses priority to order pending async operations.
        /// </summary>
        public int priority { get; set; }
    }
    public sealed partial class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string method;    // set when started by name
        internal bool done, nested; // nested: started for a yielded IEnumerator, stops with its parent
        internal object wait;      // what the routine last yielded
        internal float until;      // WaitForSeconds deadline (scaled time)
        internal int frame;        // frame of the last yield
    }

    public partial class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine, null, false);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Host.Receiver(GetType(), methodName, value);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var e = (IEnumerator)Host.Call(this, m, m.GetParameters().Length == 0 ? null : new[] { value });
            return Host.StartRoutine(this, e, methodName, false);
        }
        public void StopCoroutine(IEnumerator routine) => Host.StopRoutines(c => ReferenceEquals(c.owner, this) && c.routine == routine);
        public void StopCoroutine(Coroutine routine) => Host.StopRoutines(c => ReferenceEquals(c, routine));
        public void StopCoroutine(string methodName) => Host.StopRoutines(c => ReferenceEquals(c.owner, this) && c.method == methodName);
        public void StopAllCoroutines() => Host.StopRoutines(c => ReferenceEquals(c.owner, this));

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            if (Host.Method(GetType(), methodName) == null)
                Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
            else Host.invokes.Add(new Host.Invocation { owner = this, name = methodName, time = Time.time + time, repeat = repeatRate });
        }
        public void CancelInvoke() => Host.invokes.ForEach(i => { if (ReferenceEquals(i.owner, this)) i.cancelled = true; });
        public void CancelInvoke(string methodName) => Host.invokes.ForEach(i => { if (ReferenceEquals(i.owner, this) && i.name == methodName) i.cancelled = true; });
        public bool IsInvoking() => Host.invokes.Exists(i => ReferenceEquals(i.owner, this) && !i.cancelled);
        public bool IsInvoking(string methodName) => Host.invokes.Exists(i => ReferenceEquals(i.owner, this) && !i.cancelled && i.name == methodName);
    }
}
