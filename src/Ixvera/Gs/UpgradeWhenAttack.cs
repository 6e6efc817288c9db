/*
 * Gives a chance to upgrade random blocks each time combat event 6 fires. OnInit reads chance and
 * upgradeNum and registers the handler with cob.EventTrigger. Each firing rolls
 * cob.Random.Random(100). On success it upgrades non-empty, non-max blocks picked with upgradeNum
 * as the count, passing manual false, and then reports the action.
 */
namespace Ixvera.Gs
{
    using System;
    using System.Collections.Generic;

    public class UpgradeWhenAttack : CardEffect
    {
        private int chance;
        private int upgradeNum;

        protected override void OnInit()
        {
            this.chance = base.GetArg<int>("chance");
            this.upgradeNum = base.GetArg<int>("upgradeNum");
            base.cob.EventTrigger.Register(6, new CombatEventTrigger.EventHandler(this.EventHandler));
        }

        private void EventHandler(object[] args)
        {
            int value = base.cob.Random.Random(100);
            // For example, with chance 25 any roll below 25 proceeds and 25 or above does not,
            // while a chance of 0 never proceeds.
            if (value < this.chance)
            {
                List<BlockData> blocks = base.cob.GetBlocks(data => !data.IsEmpty && !data.IsMaxLevel);
                BlockData[] targets = CombatUtil.RandomSelectN(base.cob.Random, blocks, this.upgradeNum);
                // Unlike the other upgrade effects here, an empty pick is also skipped, so no
                // action is ever reported without targets.
                if ((targets != null) && (targets.Length != 0))
                {
                    for (int i = 0; i < targets.Length; i++)
                    {
                        base.cob.UpgradeBlock(targets[i], false);
                    }
                    Dictionary<string, object> castArgs = new Dictionary<string, object> {
                        { 
                            "targets",
                            targets
                        }
                    };
                    base.cob.OnCastAction(base.skillInfo.actionId, castArgs, false);
                }
            }
        }
    }
}
