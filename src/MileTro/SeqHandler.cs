/*
 * Holds an ordered list of Sequence objects and advances them together, dropping each one once it
 * reports finished. Update and QuikExcute visit each listed sequence at most once per call, and
 * Append moves sequence references in from another handler. Dispose tears down unfinished
 * sequences and leaves the handler empty, after which Count is 0 and IsFinish is true.
 */
using System.Collections.Generic;
using Swift;

namespace MileTro
{
    public class SeqHandler
    {
        protected LinkedList<Sequence> seqList;
        /// <summary>
        /// Set by Dispose; the update loops check it after each sequence runs, because a sequence's
        /// work can dispose this handler mid-loop.
        /// </summary>
        protected bool destructed = false;
        
        public SeqHandler()
        {
            seqList = new LinkedList<Sequence>();
        }

        public int Count
        {
            get { return null != seqList ? seqList.Count : 0; }
        }
        
        public Sequence AddSeq()
        {
            var newSeq = new Sequence();
            seqList.AddLast(newSeq);
            return newSeq;
        }

        /// <summary>
        /// Copies references only; the source handler keeps its entries until the caller clears it.
        /// </summary>
        public void Append(SeqHandler seq)
        {
            if (null == seq.seqList || seq.seqList.Count == 0)
            {
                return;
            }

            if (null == seqList)
            {
                seqList = new LinkedList<Sequence>();
            }
            var it = seq.seqList.First;
            while (null != it)
            {
                seqList.AddLast(it.Value);
                it = it.Next;
            }
        }

        public void Clear()
        {
            if (null != seqList)
            {
                seqList.Clear();
            }
        }

        public virtual void Update()
        {
            if (null == seqList || seqList.Count <= 0) return;
            var it = seqList.First;
            // The tail is fixed at the start, so sequences appended while this pass runs wait
            // until the next call.
            var tail = seqList.Last;
            bool loopEnd = false;
            while (true)
            {
                if (it == tail) loopEnd = true;
                var seq = it.Value;
                seq.Update();
                if (destructed) break;

                // Finished sequences are unlinked during the walk; the next node is read first
                // because a removed node no longer links onward.
                if (!seq.IsFinish())
                {
                    it = it.Next;
                }
                else
                {
                    var next = it.Next;
                    seqList.Remove(it);
                    it = next;
                }
                // Checked after removal, so a finished tail is still removed before the loop ends.
                if (loopEnd) break;
            }
        }

        /// <summary>
        /// Same walk as Update, but each sequence runs its quick execution path.
        /// </summary>
        public virtual void QuikExcute()
        {
            if (null == seqList || seqList.Count <= 0) return;
            var it = seqList.First;
            var tail = seqList.Last;
            bool loopEnd = false;
            while (true)
            {
                if (it == tail) loopEnd = true;
                var seq = it.Value;
                seq.QuikExcute();
                if (destructed) break;

                if (!seq.IsFinish())
                {
                    it = it.Next;
                }
                else
                {
                    var next = it.Next;
                    seqList.Remove(it);
                    it = next;
                }
                if (loopEnd) break;
            }
        }

        public void Dispose()
        {
            var it = seqList.First;
            while (null != it)
            {
                var seq = it.Value;
                // Finished sequences are skipped; only unfinished ones get Dispose.
                if (!seq.IsFinish())
                {
                    seq.Dispose();
                }
                it = it.Next;
            }
            seqList.Clear();
            seqList = null;
            destructed = true;
        }

        /// <summary>
        /// An empty or disposed handler counts as finished.
        /// </summary>
        public bool IsFinish()
        {
            if (null == seqList) return true;
            var it = seqList.First;
            while (null != it)
            {
                var seq = it.Value;
                if (!seq.IsFinish())
                {
                    return false;
                }
                it = it.Next;
            }
            return true;
        }

        public int MemberCount()
        {
            if (null == seqList) return 0;
            return seqList.Count;
        }
    }
}
