/*
 * Caps the total damage of one call at activeCount percent of the monster's maximum life.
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
    /// 强制混战，最大伤害限制
    /// 最大伤害固定，超过就要化解
    /// </summary>
    public class MaxDamageLimit : MonsterEffect
    {
        public MaxDamageLimit() : base()
        {
        }

        protected override void OnInit()
        {
        }

        public override void ProcessDamage(List<DamageContainer> damageList)
        {
            Float maxDmg = monster.MaxLife * Float.New(activeCount) / 100;
            var total = Float.New(0);
            bool hasZero = false;
            for (int q = 0; q < damageList.Count; q++)
            {
                DamageContainer container = damageList[q];
                for (int j = 0; j < container.allDamages.Count; j++)
                {
                    var one = container.allDamages[j];
                    // Entries are summed in order: once the cap is reached the remaining entries
                    // are zeroed, and the entry that crosses the cap is trimmed. Example: MaxLife
                    // 1000 and activeCount 10 give a cap of 100, so entries of 60, 50 and 30
                    // become 60, 40 and 0.
                    if (total >= maxDmg)
                    {
                        one.Damage *= 0;
                        hasZero = true;
                        continue;
                    }
                    total += one.Damage;

                    if (total > maxDmg)
                    {
                        one.Damage -= (total - maxDmg);
                        total = maxDmg;
                        hasZero = true;
                    }
                }
            }
            // The reduction is reported only when some entry was trimmed or zeroed.
            if (hasZero)
            {
                cob.OnMonsterEffectReduction(this);
            }
        }
    }
}
