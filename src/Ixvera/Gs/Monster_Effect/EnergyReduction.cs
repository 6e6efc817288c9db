/*
 * Drains energy from hero cards of one property when the skill is cast. CastSkill takes every
 * non-passive card of that property with energy above zero and reduces each by activeCount, unless
 * the card carries the NoneEffect buff. The per-card change is reported through
 * cob.OnMonsterEffectCast.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 减少方块能量
    /// </summary>
    public class EnergyReduction : MonsterEffect
    {
        //影响的方块属性
        PropertyType propertyType;

        //卡牌筛选方式
        System.Func<CombatCardData, bool> targetFilter;

        public EnergyReduction() : base()
        {
        }

        protected override void OnInit()
        {
            var type = GetArg<PropertyType>("propertyType");
            propertyType = type;

            targetFilter = (CombatCardData data) => {
                return (data.Info.propertyType == propertyType
                    && data.Energy > 0
                    && !data.Passive);
            };
        }

        protected override void CastSkill()
        {
            var lst = cob.GetCards(targetFilter);
            if (lst == null || lst.Count == 0)
                return;
            var set = new Dictionary<CombatCardData, int>();
            for (var i = 0; i < lst.Count; i++)
            {
                // Cards with NoneEffect still get a reduce call with 0 and still appear in the
                // report with a change of 0.
                if (lst[i].ExistBuff(BuffType.NoneEffect))
                {
                    set.Add(lst[i], 0);
                    cob.SkillReduceCardEnergy(lst[i], 0);
                }
                else
                {
                    // The report stores the change as a negative number, while
                    // SkillReduceCardEnergy receives the positive amount.
                    set.Add(lst[i], -activeCount);
                    cob.SkillReduceCardEnergy(lst[i], activeCount);
                }
            }
            var paraSkill = new Dictionary<string, object>();
            paraSkill.Add("targets", set);
            cob.OnMonsterEffectCast(this, paraSkill);
        }
    }
}
