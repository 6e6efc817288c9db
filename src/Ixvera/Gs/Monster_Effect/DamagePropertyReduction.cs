/*
 * Reduces damage from attacks of one configured property by activeCount percent.
 */
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;
using Swift.Lib;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 来自某种属性的伤害化解
    /// </summary>
    public class DamagePropertyReduction : MonsterEffect
    {
        protected PropertyType property;
        protected Float amp = Float.unit;

        public DamagePropertyReduction() : base()
        {
        }

        protected override void OnInit()
        {
            var len = GetArg<PropertyType>("attackProperty");
            property = len;
            // activeCount is clamped to 0..100; for example, activeCount 30 gives amp 0.7.
            if (activeCount > 100)
                activeCount = 100;
            if (activeCount < 0)
                activeCount = 0;
            amp = Float.New(100 - activeCount) / 100;
        }

        public override Float GetDamageAmp(Dbase args)
        {
            var type = args.QueryInt("elementType");
            // Queries with elementType 1 are never reduced, whatever their property.
            if (type == 1)
                return Float.unit;
            var atk = (PropertyType)args.QueryInt("property");
            if (property == atk)
                return amp;
            else
                return Float.unit;
        }
    }
}
