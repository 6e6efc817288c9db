/*
 * Clears every block of one element type and converts the cleared count into energy for other
 * skill cards of a given property. CheckCastSkill refuses the cast when no such block exists.
 * CastSkill destroys the blocks, gives each card that passes cardFilter the same capped amount,
 * and reports the blocks, the cards and the amount through OnCardEffectCast.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// 消除某类型的所有元素,技能牌获得能量
    /// </summary>
    public class SacrificeGetEnergy : CardEffect
    {
        private int elementType; // 宝石类型
        private PropertyType propertyType; // 获得能量的技能牌属性
        private int maxEnergy; // 一个技能牌获得最大能量
        private int addEnergy; // 每个消去元素给技能牌的能量

        /// <summary>
        /// Excludes the casting card itself, passive cards and cards whose energy is already full.
        /// </summary>
        private Func<CombatCardData, bool> cardFilter;

        protected override void OnInit()
        {
            elementType = GetArg<int>("elementType");
            propertyType = GetArg<PropertyType>("propertyType");
            maxEnergy = GetPowerValue<int>(0);
            addEnergy = GetPowerValue<int>(1);
            cardFilter =
                (data) => data.Info.propertyType == propertyType
                            && !data.IsEnergyFull
                            && !data.Passive
                            && data != card;
        }

        public override bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            if (!base.CheckCastSkill(args, out msg))
            {
                return false;
            }
            if (cob.GetBlockCount(elementType) <= 0)
            {
                msg = LanguageMgr.Instance.FormatValue("NoElement",
                    LanguageMgr.Instance.GetValue("ElementType_" + elementType));
                return false;
            }
            return true;
        }

        public override void CastSkill()
        {
            var list = cob.GetBlocks(elementType);
            if (list == null || list.Count == 0)
            {
                return;
            }
            // 消去元素
            cob.DestroyBlocks(list);
            cob.Enemy.HintObjects();

            // 给指定能量
            var cards = cob.GetCards(cardFilter);
            // Stays 0 in the report when no card qualifies, even though the blocks were still
            // cleared.
            int toAdd = 0;
            if (cards != null && cards.Count > 0)
            {
                // Energy scales with the cleared count and is capped per card; 4 blocks at
                // addEnergy 3 give 12, which is cut to 10 when maxEnergy is 10.
                toAdd = list.Count * addEnergy;
                if (toAdd > maxEnergy)
                {
                    toAdd = maxEnergy;
                }
                for (var i = 0; i < cards.Count; ++i)
                {
                    cob.SkillAddCardEnergy(cards[i], toAdd);
                }
            }

            // 调用结束
            var param = new Dictionary<string, object>();
            param.Add("targets", list);
            param.Add("cards", cards);
            param.Add("energy", toAdd);
            cob.OnCardEffectCast(this, param, true);
        }
    }
}
