/*
 * Applies one damage record to the monster, then shows a damage label for it, finishing within
 * Init.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    public class DamageNode : ExecuteNode
    {
        public DamageNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            DamageData damage = GetData<DamageData>("damage", null);
            // The property defaults to PropertyType.None when it is not shared, and only the label
            // uses it.
            PropertyType property = GetData("property", PropertyType.None);

            if (null == damage)
            {
                finish = true;
                return;
            }

            // Damage is applied before the label is shown. A missing record skips both.
            cfCob.Monster.ApplyDamage(damage);
            cfCob.PlayDamageLabel(damage, property);

            finish = true;
        }

        public static new DamageNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new DamageNode(combat, cfgInfo, sharedParas);
        }
    }
}
