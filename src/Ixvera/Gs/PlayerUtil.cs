/*
 * Computes a player's combat power from a card group or an explicit card list. The total card
 * attack is multiplied by the sword multiplier taken from the player's sword talent level and by
 * one plus the cards' extra bonus over GlobalConst.FLOAT_UNIT_100, then rounded up. A null player
 * gives 0 power, and a multiplier and level of 1.
 */
using Swift;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// 提供player相关的方法
    /// </summary>
    public static class PlayerUtil
    {
        #region Public methods

        /// <summary>
        /// 计算玩家卡组战力
        /// 取 卡牌卡组 战力（n个卡牌的战力之和）－》加上 卡牌加成 计算玩家出战卡组最终战力－》加上 剑加成 计算最终战力
        /// 计算公式：CombatEffectiveness = CardCombatEffectiveness *（1+卡牌加成）*（1 +剑加成）
        /// </summary>
        /// <param name="player">玩家数据</param>
        /// <param name="cardGroup">卡组编号</param>
        /// <param name="isPvp">针对Boss战的战力增幅</param>
        /// <returns>玩家战力</returns>
        public static int GetCombatEffectiveness(PlayerData player, int cardGroup, bool isPvp = false)
        {
            //player为null值，玩家战力为0
            if (player == null)
            {
                return 0;
            }
            // The group number is used as a string key; if the query returns nothing of type
            // EquipingCard, equipingCards is null.
            var equipingCards = player.EquipingCards.Query(cardGroup.ToString()) as EquipingCard;

            // 卡牌卡组数据
            var cardCombatEffectiveness = CardUtil.GetCardsTotalAttack(player, equipingCards, isPvp);
            // The null-conditional passes a null card list to GetCardsExtraAmp when no group was
            // found.
            var cardAmpBonus = CardUtil.GetCardsExtraAmp(equipingCards?.Cards); // 卡牌加成

            // 恶魔之剑的威力加成
            int swordAmp = GetSwordAmp(player);

            // 战力等价物计算
            Float combatEffectiveness = Float.New(cardCombatEffectiveness) * swordAmp * (1 + cardAmpBonus / GlobalConst.FLOAT_UNIT_100);

            // The product is rounded up, so any fractional result such as 1234.2 becomes 1235.
            return Float.Ceil(combatEffectiveness).int_value;
        }

        /// <summary>
        /// 计算玩家指定卡牌的战力
        /// 取 卡牌卡组 战力（n个卡牌的战力之和）－》加上 卡牌加成 计算玩家出战卡组最终战力－》加上 剑加成 计算最终战力
        /// 计算公式：CombatEffectiveness = CardCombatEffectiveness *（1+卡牌加成）*（1 +剑加成）
        /// </summary>
        /// <param name="player">玩家数据</param>
        /// <param name="cards">指定卡牌级别</param>
        /// <param name="isPvp">针对Boss战的战力增幅</param>
        /// <returns>玩家战力</returns>
        public static int GetCombatEffectiveness(PlayerData player, int[] cards, bool isPvp = false)
        {
            //player为null值，玩家战力为0
            if (player == null)
            {
                return 0;
            }
            
            // 卡牌卡组数据
            var cardCombatEffectiveness = CardUtil.GetCardsTotalAttack(player, cards, isPvp);
            // Same calculation as the group overload, but with the given card array used directly
            // instead of a looked-up group.
            var cardAmpBonus = CardUtil.GetCardsExtraAmp(cards); // 卡牌加成

            // 恶魔之剑的威力加成
            int swordAmp = GetSwordAmp(player);

            // 战力等价物计算
            Float combatEffectiveness = Float.New(cardCombatEffectiveness) * swordAmp * (1 + cardAmpBonus / GlobalConst.FLOAT_UNIT_100);

            return Float.Ceil(combatEffectiveness).int_value;
        }

        /// <summary>
        /// 获取恶魔之剑的倍率
        /// </summary>
        /// <param name="player">玩家数据</param>
        /// <returns></returns>
        public static int GetSwordAmp(PlayerData player)
        {
            // 玩家数据不存在时默认返回1，相当于无加成效果
            if (player == null)
            {
                return 1;
            }

            // A player without sword talent data is treated as level 1.
            int swordLevel = 1;
            TalentData swordData = player.Talents.GetData((int)TalentTypes.SWORD);
            if (swordData != null)
            {
                swordLevel = swordData.Level;
            }

            // The level is turned into the integer multiplier used in the power formula.
            return CommonLayerExtra.GetSwordAmp(swordLevel);
        }

        public static int GetSwordLevel(PlayerData player)
        {
            // 玩家数据不存在时默认返回1，相当于无加成效果
            if (player == null)
            {
                return 1;
            }

            TalentData swordData = player.Talents.GetData((int)TalentTypes.SWORD);
            // Uses the same level-1 default as GetSwordAmp, but returns the level itself rather
            // than a multiplier.
            return swordData != null ? swordData.Level : 1;
        }
        #endregion
    }
}
