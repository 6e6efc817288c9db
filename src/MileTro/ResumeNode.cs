using System.Collections.Generic;

namespace MileTro
{
    /// <summary>
    /// Stands where a parallel block starts in its sequence: when reached it releases the
    /// SuspendNode heading each branch, handing them the values shared so far, and finishes.
    /// </summary>
    public class ResumeNode : ExecuteNode
    {
        private List<SuspendNode> suspendNodes = new List<SuspendNode>();

        public ResumeNode(CFCombat combat, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        public void AddSuspendNode(SuspendNode node)
        {
            suspendNodes.Add(node);
        }

        protected override void Init()
        {
            for (int i = 0; i < suspendNodes.Count; i++)
            {
                suspendNodes[i].Resume(sharedParas);
            }
            suspendNodes.Clear();
            finish = true;
        }

        public override void Dispose()
        {
            suspendNodes.Clear();
            base.Dispose();
        }
    }
}
