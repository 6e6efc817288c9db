/*
 * Reads a list of card ids in Init. Trigger marks the achievement finished only when the combat
 * input's equipped cards contain each of them, and BuildDesc joins their localised names.
 */
using System.Collections.Generic;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// Achievement met when the stage is won with every listed card equipped; the counterpart of
    /// NoEquipCardAchievement.
    /// </summary>
    public class EquipCardAchievement : AchievementBase
    {
        private List<int> cards;

        public EquipCardAchievement()
        {
            cards = new List<int>();
        }

        /// <summary>
        /// Every argument is a card id.
        /// </summary>
        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            for (int i = 0; i < args.Length; i++)
            {
                // int.Parse throws on an argument that is not a number.
                cards.Add(int.Parse(args[i]));
            }
        }

        /// <summary>
        /// CombatInput
        /// </summary>
        public override void Trigger(params object[] args)
        {
            // Anything but a CombatInput in args[0] throws here.
            CombatInput gsInput = (CombatInput)args[0];
            if (gsInput.CardsInfo == null)
            {
                return;
            }
            int[] arr = gsInput.CardsInfo.QueryIntArray("cards");
            if (arr == null)
            {
                return;
            }
            // With no listed ids the loop is skipped and any cards array finishes the achievement;
            // ids {3, 8} against equipped {8, 0, 3} both match and finish it.
            for (int i = 0; i < cards.Count; i++)
            {
                if (System.Array.IndexOf(arr, cards[i]) == -1)
                {
                    return;
                }
            }
            IsFinish = true;
        }

        public override string BuildDesc()
        {
            string cardStr = string.Empty;
            for (int i = 0; i < cards.Count; i++)
            {
                CardInfo card = ConfigMgr.Instance.GetCard(cards[i]);
                if (card == null)
                {
                    // Ids with no card config are left out of the description.
                    continue;
                }
                if (cardStr.Length > 0)
                {
                    // The separator goes only between names.
                    cardStr += "、";
                }
                cardStr += LanguageMgr.Instance.GetValue(card.name);
            }
            return LanguageMgr.Instance.FormatValue("EquipCardAchievementDesc", cardStr);
        }
    }
}
