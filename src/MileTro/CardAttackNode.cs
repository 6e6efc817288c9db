/*
 * Queues a card attack on cfCob.CardAP chosen by the damage's property, handing over the whole
 * sharedParas dictionary, and finishes at once.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using UnityEngine;

namespace MileTro
{
    public class CardAttackNode : ExecuteNode
    {
        public CardAttackNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            DamageContainer damage = this.GetData<DamageContainer>("damage", null);
            if (damage != null)
            {
                // Only Ice and Fire are routed. Any other property, or a missing damage, queues
                // nothing, and the node still finishes.
                if (damage.Property == PropertyType.Ice)
                {
                    cfCob.CardAP.AddIceQueue(sharedParas);
                }
                else if (damage.Property == PropertyType.Fire)
                {
                    cfCob.CardAP.AddFireQueue(sharedParas);
                }
            }

            finish = true;
        }

        public static new CardAttackNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new CardAttackNode(combat, cfgInfo, sharedParas);
        }
    }
}
