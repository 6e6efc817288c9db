/*
 * Cancels a limited number of individual damage entries. The budget starts at activeRound, and the
 * effect ends once the budget is used up.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 本回合有n次攻击化解伤害
    /// </summary>
    public class AttackCountLimit : MonsterEffect
    {
        private int leftCd;

        public AttackCountLimit() : base()
        {
        }

        protected override void OnInit()
        {
            leftCd = activeRound;
        }

        public override void ProcessDamage(List<DamageContainer> damageList)
        {
            for (var i = 0; i < damageList.Count; i++)
            {
                var container = damageList[i];
                for (var j = 0; j < container.allDamages.Count; j++)
                {
                    // Each damage entry, across all containers, uses one unit of leftCd. For
                    // example, with leftCd 3 and two containers of two entries each, the first
                    // three entries are zeroed and tagged with EffectName, the fourth passes, and
                    // the effect is then destroyed.
                    if (leftCd > 0)
                    {
                        leftCd -= 1;
                        container.allDamages[j].Damage *= 0;
                        container.allDamages[j].Owner = EffectName;
                    }
                }
            }
            // The reduction is reported on every call, even when no entry was zeroed.
            cob.OnMonsterEffectReduction(this);

            cd = System.Math.Max(0, leftCd);
            if (cd == 0)
                destroyed = true;
        }
        public override void DriveSkill() { }
    }
}
