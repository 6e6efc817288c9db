/*
 * Delays the enemy by a power value, then fires this card's sub-skills with no shared parameters.
 */
using Ixvera.Common;
using UnityEngine;

namespace Ixvera.Gs
{
    public class DelayMonster : CardEffect
    {
        private int delay;

        protected override void OnInit()
        {
            delay = GetPowerValue<int>(0);
        }

        public override void CastSkill()
        {
            this.cob.Enemy.DelayEffect(delay);
            TriggerSubSkill(null);
        }
    }
}
