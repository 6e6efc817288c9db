/*
 * Reduces every damage entry by activeCount percent, depending on which of the fire and ice attack
 * properties cob reports. The reduction is reported once per call.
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
    /// 火焰和冰冻
    /// 只有火焰或冰冻单种属性单次存在时才伤害化解
    /// </summary>
    public class IceFireReduction : MonsterEffect
    {
        Float amp = Float.unit;

        public IceFireReduction() : base()
        {
        }

        protected override void OnInit()
        {
            // activeCount is clamped to 0..100; for example, activeCount 25 gives amp 0.75, so a
            // 200-damage entry becomes 150.
            if (activeCount > 100)
                activeCount = 100;
            if (activeCount < 0)
                activeCount = 0;
            amp = Float.New(100 - activeCount)/100;
        }

        public override void ProcessDamage(List<DamageContainer> damageList)
        {
            var existFire = cob.HasAttackProperty(PropertyType.Fire);
            var existIce = cob.HasAttackProperty(PropertyType.Ice);
            // The reduction applies only when exactly one of fire or ice attacks this turn.
            if (existFire != existIce)
            {
                // When both or neither are present, damage passes unchanged and nothing is
                // reported.
                for (var i = 0; i < damageList.Count; i++)
                {
                    var container = damageList[i];
                    for (var j = 0; j < container.allDamages.Count; j++)
                    {
                        container.allDamages[j].Damage *= amp;
                    }
                }
                cob.OnMonsterEffectReduction(this);
            }
        }
    }
}
