/*
 * Reduces damage from low-level blocks, and from lightning attacks, by activeCount percent.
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
    /// 对低于n级的方块无效
    /// </summary>
    public class DownElementLvReduction : MonsterEffect
    {
        int destLv;
        Float amp = Float.unit;

        public DownElementLvReduction() : base()
        {
        }

        protected override void OnInit()
        {
            destLv = GetArg<int>("elementLv");
            if (activeCount > 100)
                activeCount = 100;
            if (activeCount < 0)
                activeCount = 0;
            amp = Float.New(100 - activeCount) / 100;
        }

        public override Float GetDamageAmp(Dbase args)
        {
            var type = args.QueryInt("elementType");
            // Queries with elementType 1 are never reduced.
            if (type == 1)
                return Float.unit;
            var lv = args.QueryInt("elementLv");
            var attackType = (AttackType)args.QueryInt("attackType");
            // Because && binds tighter than ||, damage is reduced either for a normal attack whose
            // element level is at most destLv, or for any lightning attack regardless of level.
            // For example, destLv 2 reduces a level-2 normal hit but not a level-3 one.
            if (lv <= destLv && attackType == AttackType.Normal || attackType == AttackType.Lightning)
                return amp;
            else
                return Float.unit;
        }
    }
}
