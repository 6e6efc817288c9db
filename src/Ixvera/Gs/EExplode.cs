/*
 * On timeout, destroys the block and its neighbours found by GetArround4, then reports an Explode
 * action with the source and targets.
 */
using System.Collections.Generic;

namespace Ixvera.Gs
{
    public class EExplode : EPropEffect
    {
        public override void TriggerTimeout(Combat cob, BlockData block, string[] paras)
        {
            var list = new List<BlockData>();
            cob.GetArround4(block, list, true);
            cob.DestroyBlock(block);
            cob.DestroyBlocks(list);

            var data = new Dictionary<string, object>();
            data.Add("from", block);
            data.Add("targets", list);
            cob.OnCastAction("Explode", data);
        }
    }
}
