/*
 * Runs a queue of execute nodes strictly in order: only the front node advances, and it is
 * disposed and removed once finished, which lets the next one start.
 */
using System.Collections.Generic;
using Swift;

namespace MileTro
{
    public class Sequence
    {
        private LinkedList<IExecuteNode> nodeList;

        public Sequence()
        {
            nodeList = new LinkedList<IExecuteNode>();
        }

        public LinkedList<IExecuteNode> NodeList
        {
            get { return nodeList; }
        }

        public void Dispose()
        {
            var it = nodeList.First;
            while (null != it)
            {
                var node = it.Value;
                node.Dispose();
                it = it.Next;
            }
            nodeList.Clear();
        }

        public void Add(IExecuteNode node)
        {
            nodeList.AddLast(node);
        }

        public void Update()
        {
            // Several nodes can complete in one call: the loop keeps going while each front node
            // finishes during its update, and it stops at the first node that stays unfinished.
            while (nodeList.Count > 0)
            {
                var node = nodeList.First.Value;
                // A node that was already finished before this call is disposed without being
                // updated.
                if (!node.Finish)
                {
                    node.UpdateNode();
                    if (!node.Finish)
                        return;
                }
                node.Dispose();
                nodeList.RemoveFirst();
            }
        }

        /// <summary>
        /// Same order as Update, using each node's quick execute path.
        /// </summary>
        public void QuikExcute()
        {
            while (nodeList.Count > 0)
            {
                var node = nodeList.First.Value;
                if (!node.Finish)
                {
                    node.QuikExecute();
                    if (!node.Finish) return;
                }
                node.Dispose();
                nodeList.RemoveFirst();
            }
        }

        /// <summary>
        /// True when the list is empty or when every remaining node is finished.
        /// </summary>
        public bool IsFinish()
        {
            var it = nodeList.First;
            while (null != it)
            {
                var node = it.Value;
                if (!node.Finish) return false;
                it = it.Next;
            }
            return true;
        }
    }
}
