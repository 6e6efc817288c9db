/*
 * Adds the Burn buff to the monster and raises damage from attacks whose elementType is 0 or a
 * sword type by extraAmp divided by GlobalConst.FLOAT_UNIT_100. Casting the skill or disposing the
 * effect removes the buff.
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
    /// 引燃
    /// 增加n%火焰伤害/剑火伤害
    /// </summary>
    public class Burn : MonsterEffect
    {
        Float amp = Float.unit;

        public Burn() : base()
        {
        }

        protected override void OnInit()
        {
            monster.AddBuff((int)BuffType.Burn);

            var extraAmp = GetArg<int>("extraAmp");
            // amp is a multiplier: for example, if extraAmp / FLOAT_UNIT_100 works out to 0.5,
            // matching damage is multiplied by 1.5.
            amp = 1 + extraAmp / GlobalConst.FLOAT_UNIT_100;
        }

        public override Float GetDamageAmp(Dbase args)
        {
            var type = args.QueryInt("elementType");
            // Other element types keep full damage.
            if (type != 0 && !CombatUtil.IsSword(type))
                return Float.unit;
            else
                return amp;
        }

        protected override void CastSkill()
        {
            monster.RemoveBuff((int)BuffType.Burn);
            destroyed = true;
        }

        public override void Dispose()
        {
            monster.RemoveBuff((int)BuffType.Burn);
        }
    }
}
