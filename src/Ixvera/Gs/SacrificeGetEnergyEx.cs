/*
 * Runs from a parent's shared parameters. It reads the sacrificed blocks from the sources entry
 * and gives every eligible skill card of the configured property blocks.Count times addEnergy,
 * with no cap. It then reports the amount given to each card.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// 额外消去x个元素，给相应的技能牌获得能量
    /// </summary>
    public class SacrificeGetEnergyEx : CardEffect
    {
        private PropertyType property; // 获得能量的技能牌属性
        private int addEnergy;

        private Func<CombatCardData, bool> cardFilter;

        protected override void OnInit()
        {
            property = GetArg<PropertyType>("property");
            addEnergy = GetArg<int>("addEnergy");
            // A zero or negative configured value falls back to 1 energy per block.
            if (addEnergy <= 0)
            {
                addEnergy = 1;
            }
            cardFilter =
                (data) => data.Info.propertyType == property
                            && !data.IsEnergyFull
                            && !data.Passive
                            && data != card;
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            var blocks = GetSharedParam<IList<BlockData>>(sharedParam, "sources");
            // Nothing happens when the parent passed no sources.
            if (blocks == null)
            {
                return;
            }
            var cards = cob.GetCards(cardFilter);
            if (cards.Count == 0)
            {
                return;
            }
            var toAdd = blocks.Count * addEnergy;
            // Maps each card to the energy it received, for the cast report.
            var targets = new Dictionary<CombatCardData, int>();
            for (var i = 0; i < cards.Count; ++i)
            {
                targets.Add(cards[i], toAdd);
                cob.SkillAddCardEnergy(cards[i], toAdd);
            }
            var param = new Dictionary<string, object>();
            param.Add("targets", targets);
            cob.OnCardEffectCast(this, param, true);
        }
    }
}
