/*
 * Scales down a hero attack's damage when its combo is below the required count.
 */
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 英雄combo必须大于等于N才能击败怪，否则伤害砍半,化解伤害n%
    /// </summary>
    public class ComboReduction : MonsterEffect
    {
        int needCombo;
        Float amp = Float.unit;

        public ComboReduction() : base()
        {
        }

        protected override void OnInit()
        {
            // activeCount is clamped to 0..100 so that amp stays between 0 and 1. For example,
            // activeCount 40 gives amp 0.6, which keeps 60% of the damage.
            if (activeCount > 100)
                activeCount = 100;
            if (activeCount < 0)
                activeCount = 0;

            needCombo = GetArg<int>("combo");
            amp = Float.New(100-activeCount)/100;
        }

        protected override void ProcessDamage(DamageContainer damages)
        {
            // Only containers with a positive HeroLv are checked; all others pass unchanged. The
            // reduction is reported once per affected container.
            if (damages.HeroLv > 0)
            {
                if (damages.Combo < needCombo)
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
}
