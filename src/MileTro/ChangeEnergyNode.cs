/*
 * Applies per-card energy changes from the shared "targets" map, where each key is card data and
 * each value is its delta, and finishes within Init.
 */
using System.Collections.Generic;
using Ixvera.Gs;

namespace MileTro
{
    public class ChangeEnergyNode : ExecuteNode
    {
        public ChangeEnergyNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            IDictionary<CombatCardData, int> dic = GetData<IDictionary<CombatCardData, int>>("targets", null);
            if (dic == null)
            {
                finish = true;
                return;
            }

            foreach (var pair in dic)
            {
                CombatCardData card = pair.Key;
                int delta = pair.Value;

                // Cards are addressed by Info.id, so two keys with the same id each apply their
                // own delta. The third argument is true for every change.
                cfCob.ChangeCardEnergy(card.Info.id, delta, true);
            }

            finish = true;
        }

        public static new ChangeEnergyNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new ChangeEnergyNode(combat, cfgInfo, sharedParas);
        }
    }
}
