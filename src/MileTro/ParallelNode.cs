using System.Collections.Generic;

namespace MileTro
{
    /// <summary>
    /// A node of a sequence that runs several sub-sequences side by side and finishes when all of
    /// them have.
    /// </summary>
    public class ParallelNode : ExecuteNode
    {
        private SeqHandler seqHandler = new SeqHandler();

        public ParallelNode(CFCombat combat, Dictionary<string, object> keyWords)
            : base(combat, keyWords)
        {
        }

        public Sequence AddSeq()
        {
            return seqHandler.AddSeq();
        }

        protected override void Update()
        {
            seqHandler.Update();
            if (seqHandler.IsFinish())
            {
                finish = true;
            }
        }

        public override void QuikExecute()
        {
            seqHandler.QuikExcute();
            if (seqHandler.IsFinish())
            {
                finish = true;
            }
        }

        public override void Dispose()
        {
            seqHandler.Dispose();
            base.Dispose();
        }
    }
}
