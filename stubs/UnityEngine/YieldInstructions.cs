// Stand-in for the Unity engine: what a coroutine can yield, and the coroutine itself.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>Resumes the coroutine once keepWaiting turns false.</summary>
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

        public virtual void Reset()
        {
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        private readonly Func<bool> m_IsDone;
        private readonly Func<float> m_Progress;

        /// <summary>An operation that is already done.</summary>
        internal AsyncOperation() : this(null, null)
        {
        }

        internal AsyncOperation(Func<bool> isDone, Func<float> progress)
        {
            m_IsDone = isDone;
            m_Progress = progress;
        }

        public bool isDone
        {
            get { return m_IsDone == null || m_IsDone(); }
        }

        public float progress
        {
            get { return isDone ? 1f : (m_Progress == null ? 0f : m_Progress()); }
        }
    }

    /// <summary>
    /// A running coroutine: a stack of enumerators (a yielded enumerator runs nested, at once) and
    /// what the top one waits for.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        private object m_Wait;
        private int m_YieldFrame;
        private EngineLoop.Phase m_YieldPhase;
        private float m_YieldTime;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            m_Stack.Push(routine);
        }

        internal bool WaitsFor(Coroutine other)
        {
            return ReferenceEquals(m_Wait, other);
        }

        internal void Stop()
        {
            done = true;
            m_Stack.Clear();
            m_Wait = null;
        }

        /// <summary>Whether the coroutine may resume in this phase of the current frame.</summary>
        internal bool IsReady(EngineLoop.Phase phase)
        {
            int frame = Time.frameCount;
            bool laterPhase = frame > m_YieldFrame || (frame == m_YieldFrame && phase > m_YieldPhase);
            bool laterFrame = frame > m_YieldFrame;
            if (m_Wait is WaitForFixedUpdate)
            {
                return phase == EngineLoop.Phase.FixedCoroutines && laterPhase;
            }
            if (m_Wait is WaitForEndOfFrame)
            {
                return phase == EngineLoop.Phase.EndOfFrame && laterPhase;
            }
            if (phase != EngineLoop.Phase.UpdateCoroutines)
            {
                return false;
            }
            switch (m_Wait)
            {
                case Coroutine other:
                    return other.done;
                case WaitForSeconds seconds:
                    return laterFrame && Time.time >= m_YieldTime + seconds.m_Seconds;
                case CustomYieldInstruction custom:
                    return laterFrame && !custom.keepWaiting;
                case AsyncOperation operation:
                    return laterFrame && operation.isDone;
                default:
                    return laterFrame;
            }
        }

        /// <summary>Runs the coroutine to its next wait, or to its end.</summary>
        internal void Step()
        {
            m_Wait = null;
            while (!done && m_Stack.Count > 0)
            {
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e, owner);
                    break;
                }
                if (done)
                {
                    return;
                }
                if (!moved)
                {
                    m_Stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested && !(current is CustomYieldInstruction))
                {
                    m_Stack.Push(nested);
                    continue;
                }
                m_Wait = current;
                m_YieldFrame = Time.frameCount;
                m_YieldPhase = EngineLoop.CurrentPhase;
                m_YieldTime = Time.time;
                return;
            }
            if (!done)
            {
                Stop();
                EngineLoop.ResumeWaiters(this);
            }
        }
    }
}
