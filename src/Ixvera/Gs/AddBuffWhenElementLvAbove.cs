/*
 * Scans each batch of damage and applies a buff to the enemy at most once per batch. The buff is
 * applied when a normal attack of the configured property reaches the configured element level.
 * Before the scan, the buff's active count and its maximum are both reset to the damage factor
 * times the attacker's extra-attack value.
 */
namespace Ixvera.Gs
{
    using Ixvera.Common;
    using System.Collections.Generic;
    using XLua;

    public class AddBuffWhenElementLvAbove : CardEffect
    {
        private string buff = string.Empty;
        private PropertyType propertyType;
        private int elementLv;
        private int activeRound = 1;
        private int activeCount = 1;
        private int activeCountMax = 1;
        private int damageFactor = 1;

        public AddBuffWhenElementLvAbove()
        {
        }

        public override void ProcessDamage(List<DamageContainer> damageList)
        {
            int count = damageFactor * cob.Prop.ExtraAttack;
            activeCount = count;
            activeCountMax = count;
            for (int i = 0; i < damageList.Count; i++)
            {
                DamageContainer damage = damageList[i];
                if (damage.AttackType == AttackType.Normal && propertyType == damage.Property && damage.ElementLv >= elementLv)
                {
                    cob.Enemy.AddEffect(buff, activeRound, activeCount, activeCountMax);
                    break;
                }
            }
        }

        protected override void OnInit()
        {
            buff = this.GetArg<string>("buff");
            propertyType = this.GetArg<PropertyType>("propertyType");
            elementLv = this.GetArg<int>("elementLv");
            activeRound = this.GetPowerValue<int>(0);
            // The second power value is parsed as text. If parsing fails, TryParse sets
            // damageFactor to 0, which makes every later active count 0.
            int.TryParse(this.GetPowerValue<string>(1), out damageFactor);
        }
    }
}
