/*
 * Deals random damage to the monster at the end of every move until the skill is cast. Casting
 * only marks the effect destroyed.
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
    /// 每回合伤害
    /// </summary>
    public class DamageInRound : MonsterEffect
    {
        protected PropertyType property;

        public DamageInRound() : base()
        {
        }

        protected override void OnInit()
        {
            var len = GetArg<PropertyType>("propertyType");
            property = len;
            // Raises activeCountMax to at least activeCount so the random range is never inverted.
            if (activeCountMax < activeCount)
                activeCountMax = activeCount;
        }

        public override void OnMoveEnd()
        {
            // Once the effect is destroyed, later move ends neither call the base nor deal damage.
            if (destroyed)
                return;
            base.OnMoveEnd();
            // Rolls between activeCount and activeCountMax, then scales the result by 1 +
            // cob.Prop.ExtraAmp / FLOAT_UNIT_100. For example, if that factor is 1.2, a roll of 15
            // becomes 18 damage.
            Float number = Float.New(cob.Random.RandomRange(activeCount, activeCountMax));
            number *= (1 + cob.Prop.ExtraAmp / GlobalConst.FLOAT_UNIT_100);
            var damageData = new DamageData(number);
            monster.ApplyDamage(damageData, AttackType.Normal);
            Dictionary<string, object> paraSkill = new Dictionary<string, object>();
            paraSkill.Add("property", property);
            paraSkill.Add("damage", damageData);
            cob.OnMonsterEffectCast(this, paraSkill);
            if (cob.Log)
                cob.DebugInfo(string.Format("{0} damage:{1}", EffectName, number.long_value));
        }

        protected override void CastSkill()
        {
            destroyed = true;
            if (cob.Log)
                cob.DebugInfo(EffectName + " destroy");
        }
    }
}
