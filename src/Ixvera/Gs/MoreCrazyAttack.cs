/*
 * As a sub-skill, takes the damage container and amp shared by the triggering skill. It passes
 * them, together with the configured attackCount, to the combat object to create the extra crazy
 * hits.
 */
using Swift;
using Ixvera.Common;
using Swift.Lib;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 子技能触发时，根据共享的伤害额外造成attackCount次伤害
    /// </summary>
    public class MoreCrazyAttack : CardEffect
    {
        //参数
        private int attackCount;

        public MoreCrazyAttack() { }

        protected override void OnInit()
        {
            this.attackCount = GetArg<int>("attackCount");
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            // Without a shared dictionary there is no damage to repeat, so nothing happens.
            if (sharedParam == null)
            {
                return;
            }

            DamageContainer damage = GetSharedParam<DamageContainer>(sharedParam, "damage");
            Float amp = GetSharedParam<Float>(sharedParam, "amp");

            cob.CreateCrazyDamage(damage, amp, attackCount);
        }
    }
}
