/*
 * Destroys random non-empty blocks of one element type each time event 4 reports a newly created
 * hero block. The removed blocks are reported as a non-manual action.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;
using XLua;

namespace Ixvera.Gs
{
    public class HeroMakeDestroy : CardEffect
    {
        private int elementType;
        private int targetCount;
        private Func<BlockData, bool> filter;

        protected override void OnInit()
        {
            elementType = GetArg<int>("elementType");
            targetCount = GetArg<int>("targetCount");

            filter = (BlockData data) =>
            {
                return !data.IsEmpty && data.Type == elementType;
            };
            cob.EventTrigger.Register(4, OnEvtMakeObject);
        }

        private void OnEvtMakeObject(object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return;
            }
            BlockData data = args[0] as BlockData;
            if (data == null)
            {
                return;
            }
            if (!data.IsHero)
            {
                return;
            }

            // Candidates are taken from the whole board, and targetCount of them are picked at
            // random.
            List<BlockData> all = cob.GetBlocks(filter);
            BlockData[] targets = CombatUtil.RandomSelectN(cob.Random, all, targetCount);
            // A null selection leaves the board unchanged and sends no action.
            if (targets == null)
            {
                return;
            }

            cob.DestroyBlocks(targets);

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("targets", targets);
            cob.OnCastAction(skillInfo.actionId, dict, false);
        }
    }
}
