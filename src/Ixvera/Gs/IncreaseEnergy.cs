/*
 * Adds energy to other cards and reports how much each one received. The target filter accepts
 * cards of the configured property, or any property when all is set. It rejects cards that are
 * already full, passive, or the caster itself.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;

namespace Ixvera.Gs
{
    public class IncreaseEnergy : CardEffect
    {
        private PropertyType propertyType;
        private Func<CombatCardData, bool> targetFilter;
        private int power;
        private bool all;

        protected override void OnInit()
        {
            propertyType = GetArg<PropertyType>("propertyType");
            power = GetPowerValue<int>(0);
            all = GetArg<bool>("all");
            targetFilter = (data) =>
            {
                // Excluding the casting card's own Id means a card can never refill itself.
                return (data.Info.propertyType == propertyType || all) && !data.IsEnergyFull && data.Id != card.Id && !data.Passive;
            };
        }

        public override void CastSkill()
        {
            List<CombatCardData> targets = cob.GetCards(targetFilter);
            if (targets != null && targets.Count > 0)
            {
                // Maps each affected card to the amount added, which is the same power for all of
                // them.
                Dictionary<CombatCardData, int> affected = new Dictionary<CombatCardData, int>();
                for (int i = 0; i < targets.Count; ++i)
                {
                    affected.Add(targets[i], power);
                    cob.SkillAddCardEnergy(targets[i], power);
                }

                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("targets", affected);

                cob.OnCardEffectCast(this, dict, true);
            }

            // Sub-skills fire even when no card received energy.
            TriggerSubSkill(null);
        }
    }
}
