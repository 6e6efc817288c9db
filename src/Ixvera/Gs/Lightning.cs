/*
 * Deals three randomized lightning hits as one damage container to the enemy, then fires event 7
 * with false. DizzyWhenLightning listens for that event. The base damage scales with the card's
 * power value and the caster's extra attack.
 */
using Swift;
using Ixvera.Common;
using Swift.Lib;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Ixvera.Gs
{
    public class Lightning : CardEffect
    {
        private Float damageFactor;

        public Lightning()
        {
            // Float.unit is only the default; OnInit replaces it with the power value.
            damageFactor = Float.unit;
        }

        protected override void OnInit()
        {
            int power = GetPowerValue<int>(0);
            damageFactor = Float.New(power);
        }

        public override void CastSkill()
        {
            DamageContainer dmg = new DamageContainer(new Dbase(
                "attackType", AttackType.Lightning,
                "property", PropertyType.None));

            // The base is computed once. Each of the three hits gets its own random variation from
            // DamageFloatRange, then the same ExtraAmp scaling.
            Float baseDamage = damageFactor * cob.Prop.ExtraAttack;
            for (int i = 0; i < 3; ++i)
            {
                Float effectDmg = CombatUtil.DamageFloatRange(cob.Random, baseDamage);
                effectDmg *= (1 + cob.Prop.ExtraAmp / Common.GlobalConst.FLOAT_UNIT_100);
                dmg.AddEffectDamage(effectDmg, false);
            }

            // All three hits arrive together in one container, so the enemy takes them in a single
            // immediate call.
            cob.Enemy.ReceiveDamageImmediately(new List<DamageContainer>() { dmg });
            // The false argument is the manual flag, so listeners apply their effects at once
            // rather than queuing them.
            cob.EventTrigger.Trigger(7, false);

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("damage", dmg);
            cob.OnCardEffectCast(this, dict, true);
        }
    }
}
