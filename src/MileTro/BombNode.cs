/*
 * Passes a damage container to the map's special attack effect and finishes in the same Init call,
 * without waiting for the effect to end.
 */
using System.Collections.Generic;
using Ixvera.Gs;

namespace MileTro
{
    public class BombNode : ExecuteNode
    {
        public BombNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            DamageContainer damage = this.GetData<DamageContainer>("damage", null);
            // Both the container and its EffectDamage must be present. Otherwise no effect is
            // played.
            if (null == damage || null == damage.EffectDamage)
            {
                // 没有提供伤害
                this.finish = true;
                return;
            }

            this.cfCob.Map.PlaySpecialAttackEffect(damage);
            this.finish = true;
        }

        public static new BombNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new BombNode(combat, cfgInfo, sharedParas);
        }

    }
}
