using System.Collections.Generic;
using Ixvera.Gs;

namespace MileTro
{
    /// <summary>
    /// A timed-out bomb (or a box) went off: the cell it stood on and the neighbours it cleared
    /// lose their elements and the board shakes.
    /// </summary>
    public class ExplodeNode : ExecuteNode
    {
        public ExplodeNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            BlockData from = GetData<BlockData>("from", null);
            if (null != from)
            {
                cfCob.Map.DestroyBlock(from);
            }
            IList<BlockData> targets = GetData<IList<BlockData>>("targets", null);
            if (null != targets)
            {
                for (int i = 0; i < targets.Count; ++i)
                {
                    cfCob.Map.DestroyBlock(targets[i]);
                }
            }
            cfCob.ShakeMap(false);
            SoundMgr.Instance.PlayShot("explode");
            finish = true;
        }

        public static new ExplodeNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new ExplodeNode(combat, cfgInfo, sharedParas);
        }
    }
}
