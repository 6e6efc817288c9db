/*
 * Sub-skill that rolls against chance and, on success, fills the owning card's energy to its
 * maximum. The gain is reported to the cast action as a card-to-amount map under "targets".
 */
using System;
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    //有几率直接充满能量
    public class AddFullEnergy : CardEffect
    {
        int chance;
        protected override void OnInit()
        {
            chance = GetArg<int>("chance");
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            // The effect fires only when the roll is below chance, so chance works as a percentage
            // out of 100.
            int random = cob.Random.Random(100);
            if(random < chance)
            {
                card.AddEnergy(card.MaxEnergy, true);

                Dictionary<string, object> param1 = new Dictionary<string, object>();
                Dictionary<CombatCardData, int> energy = new Dictionary<CombatCardData, int>();
                // The map records MaxEnergy as the amount, whatever the card held before.
                energy.Add(card, card.MaxEnergy);
                param1.Add("targets", energy);
                cob.OnCastAction(skillInfo.actionId, param1, true);
            }
        }
    }
}
