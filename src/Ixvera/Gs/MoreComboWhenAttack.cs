/*
 * Before an attack, counts the attack entries whose hero block is at or above level destLv. When
 * that count reaches destNum, adds extraCombo to the combat object's extra combo.
 */
using Swift.Lib;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 攻击中达到指定等级的方块数量不少于指定数量时，额外获得攻击次数
    /// </summary>
    public class MoreComboWhenAttack : CardEffect
    {
        //参数
        //destLv:不低于指定等级
        private int destLv;

        //destNum:不少于指定数量
        private int destNum;

        //extraCombo:额外的combo数
        private int extraCombo;

        public MoreComboWhenAttack() { }

        protected override void OnInit()
        {
            this.destLv = GetArg<int>("destLv");
            this.destNum = GetArg<int>("destNum");
            this.extraCombo = GetArg<int>("extraCombo");
        }

        protected override void OnBeforeAttack(List<Dbase> attackList)
        {
            int count = 0;
            //检查AttackList,level不低于指定等级的
            for (int i = 0; i < attackList.Count; i++)
            {
                Dbase dbase = attackList[i];
                BlockData hero = dbase.Query("hero") as BlockData;
                // Entries without a hero block are skipped and do not count.
                if (hero == null)
                {
                    continue;
                }

                if (hero.Level >= destLv)
                {
                    ++count;
                }
            }

            if (count >= destNum)
            {
                // Example: with destLv 3, destNum 2 and hero levels 3, 5 and 1, the count is 2, so
                // the bonus is added. A destNum of 0 adds it even for an empty list, and the bonus
                // accumulates on each qualifying call.
                cob.Prop.ExtraCombo += extraCombo;
            }
        }
    }
}
