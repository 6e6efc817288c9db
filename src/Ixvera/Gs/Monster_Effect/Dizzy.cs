/*
 * Applies the Dizzy buff to the monster and notifies cob when the effect starts. Casting the skill
 * or disposing the effect removes the buff and calls cob.OnDizzyEnd.
 */
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 眩晕
    /// 不能滑动，不能技能
    /// </summary>
    public class Dizzy : MonsterEffect
    {
        public Dizzy() : base()
        {
        }

        protected override void OnInit()
        {
            monster.AddBuff((int)BuffType.Dizzy);
            cob.OnDizzy();
        }

        protected override void CastSkill()
        {
            monster.RemoveBuff((int)BuffType.Dizzy);
            // CastSkill ends the effect itself; Dispose repeats the same cleanup for when the
            // effect is torn down some other way.
            destroyed = true;
            cob.OnDizzyEnd();
        }

        public override void Dispose()
        {
            monster.RemoveBuff((int)BuffType.Dizzy);
            cob.OnDizzyEnd();
        }
    }
}
