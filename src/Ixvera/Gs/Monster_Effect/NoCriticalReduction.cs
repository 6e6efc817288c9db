/*
 * Scales every damage entry that is not a critical hit by the Float.inverse_1_2 constant and
 * leaves critical hits at full value; it reads no args and ignores activeCount.
 */
namespace Ixvera.Gs.Monster_Effect
{
    public class NoCriticalReduction : MonsterEffect
    {
        public NoCriticalReduction()
        {

        }

        protected override void ProcessDamage(DamageContainer damages)
        {
            for (int i = 0; i < damages.allDamages.Count; i++)
            {
                if (!damages.allDamages[i].Critical)
                {
                    damages.allDamages[i].Damage *= Swift.Float.inverse_1_2;
                }
                cob.OnMonsterEffectReduction(this);

            }
        }
    }
}
