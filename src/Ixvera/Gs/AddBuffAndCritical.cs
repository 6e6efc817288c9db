/*
 * Each sub-skill cast rolls a chance to put a buff on the enemy, and may also force the current
 * attack to be critical. OnBeginMove captures the blocks of the configured type at or above the
 * configured level. CastSubSkill then uses that capture once: when it is non-empty the attack is
 * forced critical and the capture is cleared, so a later cast in the same move does not force it
 * again.
 */
namespace Ixvera.Gs
{
    using System;
    using System.Collections.Generic;
    using Swift;
    using Swift.Lib;
    using XLua;

    public class AddBuffAndCritical : CardEffect
    {
        private int chance;
        private int round;
        private string buff = string.Empty;
        private int destType;
        private int destLv;
        private Func<BlockData, bool> targetFilter;
        private List<BlockData> targets;

        public AddBuffAndCritical()
        {
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            int roll = cob.Random.Random(100);
            if (roll < chance)
            {
                cob.Enemy.AddEffect(buff, round, 0, 0);
            }
            // When there is no attackInfo the method returns before clearing the captured targets,
            // so they can still force a critical hit on a later cast.
            Dbase attackInfo = this.GetSharedParam<Dbase>(sharedParam, "attackInfo");
            if (attackInfo == null)
            {
                return;
            }
            if (targets != null && targets.Count > 0)
            {
                attackInfo["forceCritical"] = true;
                targets = null;
            }
        }

        protected override void OnBeginMove()
        {
            targets = cob.GetBlocks(targetFilter);
        }

        protected override void OnInit()
        {
            chance = this.GetArg<int>("chance");
            round = this.GetArg<int>("round");
            buff = this.GetArg<string>("buff");
            destType = this.GetArg<int>("destType");
            destLv = this.GetArg<int>("destLv");
            targetFilter = d => d.Type == destType && d.Level >= destLv;
        }
    }
}
