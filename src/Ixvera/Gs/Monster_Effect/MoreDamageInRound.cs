/*
 * Buff that multiplies every damage passed to it by a fixed factor until its countdown expires, at
 * which point CastSkill marks it destroyed.
 */
using Swift;
using Swift.Lib;

namespace Ixvera.Gs.Monster_Effect
{
    public class MoreDamageInRound : MonsterEffect
    {
        Float amp = Float.unit;
        public MoreDamageInRound()
        {

        }
        protected override void OnInit()
        {
            // activeCount is a percentage bonus: 30 gives amp 1 + 30/100 = 1.3, so a hit of 100
            // becomes 130.
            amp = 1 + Float.New(activeCount) / 100;
        }

        /// <summary>
        /// Unlike the base overload, this applies amp even when it equals one and never reports a
        /// reduction.
        /// </summary>
        protected override void ProcessDamage(DamageContainer damages)
        {
            if (destroyed)
            {
                return;
            }
            for (int i = 0; i < damages.allDamages.Count; i++)
            {
                damages.allDamages[i].Damage *= amp;
            }
        }
        protected override void CastSkill()
        {
            // 伤害加深buff,回合减成，倒计时结束立即销毁
            destroyed = true;
            if (cob.Log)
            {
                cob.DebugInfo(EffectName + " destroy");
            }
        }
        public override Float GetDamageAmp(Dbase args)
        {
            return amp;
        }
    }
}
