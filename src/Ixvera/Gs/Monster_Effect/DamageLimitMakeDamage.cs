/*
 * Cancels every individual damage entry that is below a fixed threshold.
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
    /// 产生小于固定伤害的一击
    /// </summary>
    public class DamageLimitMakeDamage : MonsterEffect
    {
        public DamageLimitMakeDamage() : base()
        {
        }

        protected override void OnInit()
        {
        }

        public override void ProcessDamage(List<DamageContainer> damageList)
        {
            var hasZero = false;
            for (int i = 0; i < damageList.Count; i++)
            {
                var container = damageList[i];
                for (int j = 0; j < container.allDamages.Count; j++)
                {
                    // activeCount is the threshold: with 50, an entry of 30 is zeroed while
                    // entries of 50 and 80 pass unchanged. The reduction is reported once, and
                    // only if some entry was zeroed.
                    if (container.allDamages[j].Damage < activeCount)
                    {
                        container.allDamages[j].Damage *= 0;
                        hasZero = true;
                    }
                }
            }
            if (hasZero)
            {
                cob.OnMonsterEffectReduction(this);
            }
        }
    }
}
