/*
 * Acts as a sub-skill that reads attackInfo from shared parameters. When the element level is 0 or
 * at least destLv, and heroLv is at least destLv, it flags bigEffect and multiplies the extra
 * amplifier into extraAmp.
 */
using Swift;
using System.Collections.Generic;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// 1.   使用宝剑3击破的1-5级宝石不失效1次，这会给宝剑额外一次攻击机会。
    ///      2消宝剑 3消激活 4激活共3次机会。
    /// 2.   使用宝剑3消破的某颜色宝石（除冰宝），宝剑攻击力额外+50%。
    /// </summary>
    public class SpecialAttackMoreDamage : CardEffect
    {
        private Float amp;
        private int destLv;

        protected override void OnInit()
        {
            destLv = GetArg<int>("destLv");
            var addNum = GetArg<int>("extraAmp");
            // Turns the percentage argument into a multiplier of 1 plus addNum over
            // FLOAT_UNIT_100.
            amp = 1 + addNum / GlobalConst.FLOAT_UNIT_100;
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            if (sharedParam == null)
            {
                return;
            }
            var attackInfo = GetSharedParam<Swift.Lib.Dbase>(sharedParam, "attackInfo");
            if (attackInfo == null)
            {
                return;
            }
            var elementLv = attackInfo.QueryInt("elementLv");
            var heroLv = attackInfo.QueryInt("heroLv");
            // 元素等级为0或达到目标等级，且攻击者等级也达到目标等级时生效
            if (elementLv == 0 || elementLv >= destLv)
            {
                if (heroLv >= destLv)
                {
                    // bigEffect is added only when the amplifier is applied.
                    attackInfo.Add("bigEffect", true);
                    // 已有增幅时叠乘，否则直接设置
                    var extraAmp = attackInfo.QueryFixedFloat("extraAmp");
                    // Stacks with SpecialAttack's amplifier: an existing extraAmp is multiplied,
                    // so 2 times 1.5 gives 3.
                    if (extraAmp > 0)
                    {
                        attackInfo["extraAmp"] = extraAmp * amp;
                    }
                    else
                    {
                        attackInfo["extraAmp"] = amp;
                    }
                }
            }
        }
    }
}
