/*
 * At init, rewrites the combine matrix so that Sword always hits destType and destType hitting
 * Sword uses Freeze. Before each attack batch, it gives every matching attack an extra amplifier
 * and triggers sub-skills for each one.
 */
using Swift;
using System;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 当宝剑攻击指定宝石时触发技能效果
    /// </summary>
    public class SpecialAttack : CardEffect
    {
        private int destType;
        /// <summary>
        /// Power value 0 converted to Float and stored as extraAmp unchanged.
        /// </summary>
        private Float amp;

        protected override void OnInit()
        {
            destType = GetArg<int>("destType");
            amp = Float.New(GetPowerValue<int>(0));
            // 运行时，重写属性转换表，保证宝剑能攻击对应元素
            cob.combineMatrix[(int)BlockType.Sword, destType] = (int)HitType.Always;
            // 对于宝石击破宝剑时，不应该改变命中类型
            cob.combineMatrix[destType, (int)BlockType.Sword] = (int)HitType.Freeze;
        }

        protected override void OnBeforeAttack(List<Swift.Lib.Dbase> attackList)
        {
            for (int i = 0; i < attackList.Count; ++i)
            {
                var attackInfo = attackList[i];
                var weapon = attackInfo.Query("weapon") as BlockData;
                if (weapon == null)
                {
                    continue;
                }
                // Only entries whose weapon block is of destType are amplified; entries without a
                // weapon block are skipped.
                if (weapon.Type != destType)
                {
                    continue;
                }
                // 设置参数
                attackInfo["extraAmp"] = amp;
                // 触发子技能效果
                var param = new Dictionary<string, object>();
                // Each matching attack triggers sub-skills separately, each with its own
                // attackInfo.
                param.Add("attackInfo", attackInfo);
                param.Add("manual", false);
                TriggerSubSkill(param);
            }
        }
    }
}
