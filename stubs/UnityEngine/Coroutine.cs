// Stand-in for Unity's coroutine machinery: Coroutine and the yield instructions.
using System;
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool allowSceneActivation { get; set; } = true;
        public bool isDone { get; internal set; }
        public int priority { get; set; }

        public float progress
        {
            // Jumps from 0.9 straight to 1; Unity's progress rises from 0 while loading.
            get { return isDone ? 1f : 0.9f; }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal object wait;
        internal double resumeAt;
        internal int lastFrame = -1;
        internal bool done;
        internal Coroutine waiter;

        Coroutine()
        {
        }

        internal static Coroutine Begin(MonoBehaviour owner, IEnumerator routine, Coroutine waiter)
        {
            var co = new Coroutine { owner = owner, routine = routine, waiter = waiter };
            Engine.coroutines.Add(co);
            co.Step();
            return co;
        }

        internal void Stop()
        {
            done = true;
            Engine.coroutines.Remove(this);
        }

        // Whether the thing yielded is over (endOfFrame: the end-of-frame phase is running).
        internal bool Ready(bool endOfFrame)
        {
            if (wait is WaitForEndOfFrame)
                return endOfFrame;
            if (endOfFrame || Time.frameCount <= lastFrame && !(wait is Coroutine))
                return false;
            if (wait is WaitForSeconds)
                return Engine.time >= resumeAt - 1e-5;
            if (wait is Coroutine c)
                return c.done;
            if (wait is WWW w)
                return w.isDone;
            if (wait is AsyncOperation op)
                return op.isDone;
            // Anything else, null and WaitForFixedUpdate included, resumes on a later frame; Unity
            // resumes WaitForFixedUpdate after a physics step.
            return true;
        }

        internal void Step()
        {
            if (done)
                return;
            // Only a destroyed owner ends the coroutine; Unity also stops it when the owner's
            // GameObject is deactivated.
            if (owner == null)
            {
                Stop();
                return;
            }
            lastFrame = Time.frameCount;
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                Stop();
                if (waiter != null && waiter.wait == this)
                    waiter.Step();
                return;
            }
            wait = routine.Current;
            if (wait is WaitForSeconds ws)
                resumeAt = Engine.time + ws.seconds;
            else if (wait is IEnumerator inner)
                wait = Begin(owner, inner, this);
        }
    }
}
