/*
 * Heals the monster by activeCount percent of its maximum life when the skill is cast. Hits taken
 * meanwhile push the cooldown back.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 回血
    /// </summary>
    public class HealthRecovery : MonsterEffect
    {
        /// <summary>
        /// 如果冰冻等抵消了本次转换，本effect应当延长CD
        /// </summary>
        bool shouldResetCD;

        public HealthRecovery() : base()
        {
        }

        protected override void OnInit()
        {
            monster.onGotHurt += OnMonsterGotHurt;
        }

        protected override void CastSkill()
        {
            // A non-skill hit since the last move end cancels this heal.
            if (shouldResetCD)
                return;

            // Healing is applied as a negative DamageData; for example, MaxLife 1000 and
            // activeCount 10 restore 100.
            Float number = monster.MaxLife * Float.New(activeCount) / 100;
            var damageData = new DamageData(-number);
            monster.ApplyDamage(damageData, AttackType.Normal);
            var paraSkill = new Dictionary<string, object>();
            paraSkill.Add("damage", damageData);
            cob.OnMonsterEffectCast(this, paraSkill);
        }

        protected override void DoOnMoveEnd()
        {
            // Consumes the flag set by a non-skill hit and resets the cooldown with
            // ResetCD(false).
            if (shouldResetCD)
            {
                shouldResetCD = false;
                ResetCD(false);
            }
        }

        void OnMonsterGotHurt(AttackType attackType)
        {
            // Skill hits reset the cooldown at once with ResetCD(true); every other attack type
            // defers the reset to the next move end.
            if (attackType == AttackType.Skill)
            {
                ResetCD(true);
            }
            else
            {
                shouldResetCD = true;
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // Unsubscribing stops a disposed effect from reacting to later hurts.
            monster.onGotHurt -= OnMonsterGotHurt;
        }
    }
}
