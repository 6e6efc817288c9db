/*
 * Reduces damage from low-level heroes by activeCount percent.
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
    /// 对等级超过n级的英雄无效
    /// </summary>
    public class HeroLvReduction : MonsterEffect
    {
        int destLv;
        Float amp = Float.unit;

        public HeroLvReduction() : base()
        {
        }

        protected override void OnInit()
        {
            destLv = GetArg<int>("heroLv");
            if (activeCount > 100)
                activeCount = 100;
            if (activeCount < 0)
                activeCount = 0;
            amp = Float.New(100 - activeCount) / 100;
        }

        public override Float GetDamageAmp(Dbase args)
        {
            var type = args.QueryInt("elementType");
            // Only elementType 0 and 1 are considered; all other element types keep full damage.
            if (type != 0 && type != 1)
                return Float.unit;

            var lv = args.QueryInt("heroLv");
            // A positive heroLv up to destLv is reduced. For example, destLv 3 reduces a level-3
            // hero but not a level-4 one, and heroLv 0 is never reduced.
            if (lv > 0 && lv <= destLv)
                return amp;
            else
                return Float.unit;
        }
    }
}
