/*
 * Fills a special-offer reward panel from a reward Dbase. SetData sorts the entries into coins,
 * gems and card pieces, then writes each amount into its widget. Only the first two cards are
 * shown, in the two card slots. It also builds a localized summary tip from the coin and gem
 * amounts. A null reward leaves the panel untouched, and a widget left unassigned skips its own
 * part.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Swift.Lib;
using XLua;

namespace MileTro
{
    public class SpecialOfferPanelBhr : MonoBehaviour
    {
        public Text coinText;
        public Text gemText;
        public Image cardImg1;
        public Text cardCountText1;
        public Image cardImg2;
        public Text cardCountText2;
        public Text tipText;

        public void SetData(Dbase reward)
        {
            if (null == reward)
            {
                return;
            }

            // key=卡牌id，value=激活碎片
            int coin = 0;
            int gem = 0;
            List<int> cardId = new List<int>();
            List<int> cardPiece = new List<int>();
            // Card order follows the order in which the Dbase enumerates its entries, which
            // decides which two cards reach the slots.
            foreach (var p in reward)
            {
                switch (p.Key)
                {
                    case "coin":
                        coin = (int)p.Value;
                        break;
                    case "gem":
                        gem = (int)p.Value;
                        break;
                    default:
                        int id = 0;
                        // A key that fails to parse or parses to 0 is dropped: "1203" adds card
                        // 1203 with its value as the piece count, while a non-numeric key is
                        // ignored.
                        int.TryParse(p.Key, out id);
                        if (0 != id)
                        {
                            cardId.Add(id);
                            cardPiece.Add((int)p.Value);
                        }
                        break;
                }
            }

            // The tip only includes amounts that were also displayed, so coins with no coinText
            // assigned add nothing to it.
            string resultTip = string.Empty;
            if (0 < coin && null != coinText)
            {
                coinText.text = coin.ToString();
                resultTip = string.Format(LanguageMgr.Instance.GetValue("ContainCoins"), coin);
            }

            if (0 < gem && null != gemText)
            {
                gemText.text = gem.ToString();
                // Gems extend an existing coin clause with AndGems or start the tip with
                // ContainGems: coin 100 and gem 5 give ContainCoins(100) followed by AndGems(5),
                // while gem 5 alone gives ContainGems(5).
                if (!string.IsNullOrEmpty(resultTip))
                {
                    resultTip += string.Format(LanguageMgr.Instance.GetValue("AndGems"), gem);
                }
                else
                {
                    resultTip = string.Format(LanguageMgr.Instance.GetValue("ContainGems"), gem);
                }
            }

            // cardId and cardPiece are always appended together, so their counts match; cards past
            // the second are never shown.
            if (0 < cardId.Count && null != cardImg1 && 0 < cardPiece.Count && null != cardCountText1)
            {
                cardImg1.sprite = CardsAtlas.Instance.GetSprite(cardId[0]);
                cardCountText1.text = cardPiece[0].ToString();
            }

            if (1 < cardId.Count && null != cardImg2 && 1 < cardPiece.Count && null != cardCountText2)
            {
                cardImg2.sprite = CardsAtlas.Instance.GetSprite(cardId[1]);
                cardCountText2.text = cardPiece[1].ToString();
            }

            // With neither coins nor gems, tipText keeps whatever text it already had.
            if (!string.IsNullOrEmpty(resultTip) && null != tipText)
            {
                tipText.text = resultTip;
            }
        }

    }
}
