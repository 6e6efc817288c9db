/*
 * Finishes when the combat input's "cards" array contains none of the configured card ids. Init
 * parses every argument as a card id, and Trigger returns early on the first configured id it
 * finds in the array. BuildDesc joins the localized names of the configured cards.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;

namespace Ixvera.Gs
{
    public class NoEquipCardAchievement : AchievementBase
    {
        private List<int> cards;

        public NoEquipCardAchievement()
        {
            // The list is created here rather than in Init, so calling Init more than once appends
            // ids instead of replacing them.
            cards = new List<int>();
        }

        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            for (int i = 0; i < args.Length; i++)
            {
                cards.Add(int.Parse(args[i]));
            }
        }

        /// <summary>
        /// CombatInput
        /// </summary>
        public override void Trigger(params object[] args)
        {
            CombatInput gsInput = (CombatInput)args[0];
            // A missing CardsInfo or a null "cards" array counts as no cards equipped, so the
            // achievement finishes. An empty configured list also always finishes.
            if (gsInput.CardsInfo != null)
            {
                int[] arr = gsInput.CardsInfo.QueryIntArray("cards");
                if (arr != null)
                {
                    for (int i = 0; i < cards.Count; i++)
                    {
                        if (System.Array.IndexOf(arr, cards[i]) != -1)
                        {
                            return;
                        }
                    }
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
                // Ids with no card in the configuration are skipped and add no name.
                if (card == null)
                {
                    continue;
                }
                cardStr += LanguageMgr.Instance.GetValue(card.name);
                if (i != cards.Count - 1)
                {
                    cardStr += "、";
                }
            }
            return LanguageMgr.Instance.FormatValue("NoEquipCardAchievementDesc", cardStr);
        }
    }
}
