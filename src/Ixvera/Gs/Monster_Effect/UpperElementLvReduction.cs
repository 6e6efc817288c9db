/*
 * Cuts skill damage of one configured property coming from elements at or above a configured
 * level, by a percentage taken from activeCount. Element type 1 is exempt.
 */
using Swift;
using Swift.Lib;
using Ixvera.Common;
namespace Ixvera.Gs.Monster_Effect
{
    public class UpperElementLvReduction : MonsterEffect
    {
        int elementLv;
        PropertyType attackProperty;
        Float amp = Float.unit;
        public UpperElementLvReduction()
        {
        }

        protected override void OnInit()
        {
            elementLv = GetArg<int>("elementLv");
            // Taken either as a stored PropertyType or parsed from its name string by GetArg; a
            // missing or unparsable value gives default(PropertyType).
            attackProperty = GetArg<PropertyType>("attackProperty");
            if (activeCount > 100)
            {
                activeCount = 100;
            }
            if (activeCount < 0)
            {
                activeCount = 0;
            }
            // Example: activeCount 40, clamped to 0..100, gives amp 60/100 = 0.6, so a qualifying
            // hit of 100 becomes 60.
            amp = Float.New(100 - activeCount) / 100;
        }
        public override Float GetDamageAmp(Dbase args)
        {
            int elementType = args.QueryInt("elementType");
            if (1 == elementType)
            {
                return Float.unit;
            }
            // All three conditions must hold: elementLv at least the threshold, attackType equal
            // to DamageType.Skill, and property equal to attackProperty. With no elementLv arg the
            // threshold is 0.
            if (args.QueryInt("elementLv") >= elementLv && 
                args.QueryInt("attackType") == (int)DamageType.Skill &&
                (int)attackProperty == args.QueryInt("property"))
            {
                return amp;
            }
            return Float.unit;
        }
    }
}
