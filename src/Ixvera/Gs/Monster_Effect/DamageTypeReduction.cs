/*
 * Reduces damage from one configured attack type by activeCount percent, applied per damage
 * container.
 */
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 来自某种攻击方式的伤害化解
    /// </summary>
    public class DamageTypeReduction : MonsterEffect
    {
        protected AttackType attackType;
        protected Float amp = Float.unit;

        public DamageTypeReduction() : base()
        {
        }

        protected override void OnInit()
        {
            var len = GetArg<AttackType>("attackType");
            attackType = len;
            // activeCount is clamped to 0..100 so amp stays within 0..1. For example, activeCount
            // 100 gives amp 0 and cancels matching damage completely.
            if (activeCount > 100)
                activeCount = 100;
            if (activeCount < 0)
                activeCount = 0;
            amp = Float.New(100 - activeCount) / 100;
        }

        protected override void ProcessDamage(DamageContainer damages)
        {
            // Containers of other attack types pass unchanged and do not trigger the reduction
            // report.
            if (attackType == damages.AttackType)
            {
                for (int i = 0; i < damages.allDamages.Count; i++)
                {
                    var damage = damages.allDamages[i];
                    damage.Damage *= amp;
                }
                cob.OnMonsterEffectReduction(this);
            }
        }
    }
}
