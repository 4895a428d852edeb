// Stand-in for UnityEngine's coroutines and yield instructions (Coroutine, WaitForSeconds, AsyncOperation ...).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        internal readonly IEnumerator m_root;
        readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        object m_wait;
        float m_fWaitUntil;
        int m_nFrame = -1;
        internal bool m_bDone;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_root = routine;
            m_stack.Push(routine);
        }

        bool Waiting()
        {
            switch (m_wait)
            {
                case null: return m_nFrame == Time.frameCount;
                case WaitForSeconds s: return Time.time < m_fWaitUntil;
                case WaitForSecondsRealtime s: return Time.unscaledTime < m_fWaitUntil;
                case Coroutine c: return !c.m_bDone;
                case AsyncOperation a: return !a.isDone;
                default: return m_nFrame == Time.frameCount;
            }
        }

        // Runs the routine on to its next yield whose condition is not yet met.
        internal void Step()
        {
            while (!m_bDone)
            {
                if (Waiting()) return;
                m_wait = null;
                IEnumerator top = m_stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    m_bDone = true;
                    FrameLoop.ReportException(e);
                    return;
                }
                if (!more)
                {
                    m_stack.Pop();
                    if (m_stack.Count == 0) m_bDone = true;
                    continue;
                }
                object cur = top.Current;
                m_nFrame = Time.frameCount;
                switch (cur)
                {
                    case WaitForSeconds s: m_wait = s; m_fWaitUntil = Time.time + s.m_fSeconds; break;
                    case WaitForSecondsRealtime s: m_wait = s; m_fWaitUntil = Time.unscaledTime + s.m_fSeconds; break;
                    case Coroutine c: m_wait = c; break;
                    case AsyncOperation a: m_wait = a; break;
                    case IEnumerator e: m_stack.Push(e); m_nFrame = -1; break;
                    default: m_wait = cur; break;
                }
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_fSeconds;
        public WaitForSeconds(float seconds) { m_fSeconds = seconds; }
    }

    public sealed class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float m_fSeconds;
        public WaitForSecondsRealtime(float seconds) { m_fSeconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;
        public WaitUntil(Func<bool> predicate) { m_predicate = predicate; }
        public override bool keepWaiting { get { return !m_predicate(); } }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;
        public WaitWhile(Func<bool> predicate) { m_predicate = predicate; }
        public override bool keepWaiting { get { return m_predicate(); } }
    }

    // An operation that finishes later; subclasses say when (isDone) and how far (progress).
    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; protected internal set; }
        /// <summary>
        /// Only 0 before completion and 1 after in this base class; Unity reports the operation's
        /// real progress between 0 and 1 while it runs.
        /// </summary>
        public virtual float progress { get { return isDone ? 1f : 0f; } }
        public int priority { get; set; }
        /// <summary>
        /// A handler added after completion is only stored here and never runs; Unity calls it at
        /// once when the operation has already completed.
        /// </summary>
        public event Action<AsyncOperation> completed;
        protected internal void RaiseCompleted() { completed?.Invoke(this); }
    }
}
