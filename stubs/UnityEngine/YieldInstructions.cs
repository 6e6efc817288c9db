// Stand-in for the Unity engine (YieldInstruction, Coroutine, WaitForSeconds, WaitForSecondsRealtime, WaitForEndOfFrame, CustomYieldInstruction, AsyncOperation): what coroutines wait on.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
    public class YieldInstruction {
    }

    // Resumes the coroutine on the first frame at least `seconds` of scaled time later.
    public sealed class WaitForSeconds : YieldInstruction {
        internal float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    // Resumes the coroutine after LateUpdate of the current frame.
    public sealed class WaitForEndOfFrame : YieldInstruction {
    }

    // A yield that keeps the coroutine waiting while keepWaiting is true (checked once a frame).
    public abstract class CustomYieldInstruction : IEnumerator {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }

        public bool MoveNext() { return keepWaiting; }

        public virtual void Reset() {
        }
    }

    // Waits `time` seconds of unscaled time.
    public class WaitForSecondsRealtime : CustomYieldInstruction {
        float m_WaitUntilTime;

        public WaitForSecondsRealtime(float time) {
            m_WaitUntilTime = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting { get { return Time.realtimeSinceStartup < m_WaitUntilTime; } }
    }

    // A background operation; the frame loop advances it once a frame until it is done.
    // By default it completes on the first frame after it was made.
    public class AsyncOperation : YieldInstruction {
        bool m_IsDone;
        internal float m_Progress;

        public AsyncOperation() {
            PlayerLoop.AddOperation(this);
        }

        public bool isDone { get { return m_IsDone; } }

        public float progress { get { return m_IsDone ? 1f : m_Progress; } }

        // One frame of work; call Complete when done.
        internal virtual void Advance() {
            Complete();
        }

        internal void Complete() {
            m_Progress = 1f;
            m_IsDone = true;
        }
    }

    // Resources.LoadAsync: the asset is there once isDone.
    public class ResourceRequest : AsyncOperation {
        internal Object m_Asset;

        public Object asset { get { return isDone ? m_Asset : null; } }
    }

    // A running coroutine (what StartCoroutine returns); yield it to wait for its end.
    public sealed class Coroutine : YieldInstruction {
        internal enum Wait { None, NextFrame, Seconds, EndOfFrame, Child, Operation }

        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        internal bool m_Finished;
        internal Wait m_Wait;
        internal int m_WaitFrame;
        internal float m_WaitTime;
        internal Coroutine m_WaitChild;
        internal AsyncOperation m_WaitOperation;
        List<Coroutine> m_Waiters;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName) {
            m_Owner = owner;
            m_Routine = routine;
            m_MethodName = methodName;
        }

        internal void Stop() {
            m_Finished = true;
            m_Wait = Wait.None;
        }

        // Runs the routine to its next yield and records what it waits for.
        internal void Step() {
            while (!m_Finished) {
                m_Wait = Wait.None;
                object current;
                try {
                    if (!m_Routine.MoveNext()) {
                        Finish();
                        return;
                    }
                    current = m_Routine.Current;
                } catch (System.Exception e) {
                    Debug.LogException(e, m_Owner);
                    Finish();
                    return;
                }
                if (m_Finished) return;
                if (current is WaitForSeconds) {
                    m_Wait = Wait.Seconds;
                    m_WaitFrame = Time.frameCount + 1;
                    m_WaitTime = Time.time + ((WaitForSeconds)current).m_Seconds;
                    return;
                }
                if (current is WaitForEndOfFrame) {
                    m_Wait = Wait.EndOfFrame;
                    m_WaitFrame = PlayerLoop.EndOfFrameTarget();
                    return;
                }
                if (current is AsyncOperation) {
                    m_Wait = Wait.Operation;
                    m_WaitOperation = (AsyncOperation)current;
                    return;
                }
                Coroutine child = current as Coroutine;
                if (child == null && current is IEnumerator) {
                    child = PlayerLoop.StartCoroutine(m_Owner, (IEnumerator)current, null);
                }
                if (child != null) {
                    if (child.m_Finished) continue;
                    m_Wait = Wait.Child;
                    m_WaitChild = child;
                    if (child.m_Waiters == null) child.m_Waiters = new List<Coroutine>();
                    child.m_Waiters.Add(this);
                    return;
                }
                m_Wait = Wait.NextFrame;
                m_WaitFrame = Time.frameCount + 1;
                return;
            }
        }

        // Ended normally or by an error: coroutines waiting for this one go on at once.
        void Finish() {
            m_Finished = true;
            m_Wait = Wait.None;
            if (m_Waiters == null) return;
            foreach (Coroutine waiter in m_Waiters.ToArray()) {
                if (!waiter.m_Finished && waiter.m_Wait == Wait.Child && waiter.m_WaitChild == this) waiter.Step();
            }
        }

        // Whether the frame loop should resume it now (endOfFrame: in the end-of-frame pass).
        internal bool IsDue(bool endOfFrame) {
            if (m_Finished) return false;
            switch (m_Wait) {
                case Wait.NextFrame: return !endOfFrame && Time.frameCount >= m_WaitFrame;
                case Wait.Seconds: return !endOfFrame && Time.frameCount >= m_WaitFrame && Time.time >= m_WaitTime;
                case Wait.EndOfFrame: return endOfFrame && Time.frameCount >= m_WaitFrame;
                case Wait.Child: return !endOfFrame && m_WaitChild.m_Finished;
                case Wait.Operation: return !endOfFrame && m_WaitOperation.isDone;
            }
            return false;
        }
    }
}
