/*
 * Cancels all incoming damage unless enough hero attacks reach a required hero level.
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
    /// 本次攻击英雄等级必须大于等于n级，否则伤害化解
    /// </summary>
    public class AttackLimitMakeDamage : MonsterEffect
    {
        private int targetLv;

        public AttackLimitMakeDamage() : base()
        {
        }

        protected override void OnInit()
        {
            targetLv = GetArg<int>("targetLv");        
        }

        public override void ProcessDamage(List<DamageContainer> damageList)
        {
            // num counts the containers whose HeroLv is at least targetLv. If fewer than
            // activeCount qualify, every entry of every container is zeroed. Example: targetLv 3,
            // activeCount 2 and hero levels 4 and 2 give num 1, so all damage is cancelled.
            int num = 0;
            for (var i = 0; i < damageList.Count; i++)
            {
                var container = damageList[i];
                if (container.HeroLv >= targetLv)
                {
                    num++;
                }
            }
            if (num < activeCount)
            {
                for (var i = 0; i < damageList.Count; i++)
                {
                    var container = damageList[i];
                    for (var j = 0; j < container.allDamages.Count; j++)
                    {
                        container.allDamages[j].Damage *= 0;
                    }
                }
                cob.OnMonsterEffectReduction(this);
            }
        }
    }
}
