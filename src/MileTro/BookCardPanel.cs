/*
 * Shows one collect-star reward tier: star progress toward the required count, the first bonus as
 * either a card or a coin-style icon, and a claim button. Awake looks up the named controls
 * through UICtrlPair and wires the clicks, and SetData(key) must run afterwards to fill them from
 * config and player state. The claim button is shown only for the tier matching the player's
 * current CollectStarRewardKey and is grayed while the claim check returns an error. A click on it
 * is ignored unless SetCanGet(true) was called. Tapping a card reward's portrait opens the card
 * info dialog.
 */
using System;
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class BookCardPanel : MonoBehaviour
    {
        private Image portrait;
        private Image prop;
        private Image quality;
        private FilledSliceImage progress;
        private Text progressText;
        private Text tipText;
        private GameObject getBtn;
        private GameObject cardOb;
        private GameObject coinOb;
        private Image coinIcon;

        /// <summary>
        /// Reward key from the last SetData call; OnGetBtn treats 0 as nothing to claim.
        /// </summary>
        private int claimKey;

        /// <summary>
        /// Card id of the first bonus when it is a card reward, otherwise 0, in which case a
        /// portrait tap opens nothing.
        /// </summary>
        private int cardId;

        /// <summary>
        /// Set from outside through SetCanGet; OnGetBtn does nothing while this is false.
        /// </summary>
        private bool canGet = false;

        void Awake()
        {
            var ctrlPair = GetComponent<UICtrlPair>();
            portrait = ctrlPair.GetCtrlComponent<Image>("Portrait");
            prop = ctrlPair.GetCtrlComponent<Image>("Prop");
            quality = ctrlPair.GetCtrlComponent<Image>("Quality");
            progress = ctrlPair.GetCtrlComponent<FilledSliceImage>("Progress");
            progressText = ctrlPair.GetCtrlComponent<Text>("ProgressText");
            tipText = ctrlPair.GetCtrlComponent<Text>("Tip");
            cardOb = ctrlPair.GetCtrl("Card");
            coinOb = ctrlPair.GetCtrl("Coin");
            coinIcon = ctrlPair.GetCtrlComponent<Image>("CoinIcon");

            ClickTriggerListener.Get(portrait.gameObject).onPointerClick.AddListener(_ => OnPortraitClick());
            getBtn = ctrlPair.GetCtrl("GetBtn");
            getBtn.GetComponent<Button>().onClick.AddListener(OnGetBtn);
        }

        public void SetCanGet(bool can)
        {
            canGet = can;
        }

        public void SetData(int key)
        {
            // Stored before the early returns, so GrayGetBtn and OnGetBtn see the key even when
            // the player or config entry is missing.
            claimKey = key;
            if (PlayerMgr.Instance.Player == null) return;
            Ixvera.Common.CollectStarRewardInfo starRewards = ConfigMgr.Instance.GetCollectStarReward(key);
            if (starRewards == null || starRewards.valid == false) return;
            // Must run before GrayGetBtn, which only updates the gray state while the button is
            // active in the hierarchy.
            getBtn.SetActive(PlayerMgr.Instance.Player.Profile.CollectStarRewardKey == key);
            GrayGetBtn();
            // Card visuals are reset first so a panel reused for a coin reward does not keep an
            // earlier card's quality, prop or id.
            quality.enabled = false;
            prop.enabled = false;
            cardId = 0;
            int curStars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, starRewards.diffculty);
            int needStars = starRewards.needStar;
            // The 1f forces float division, so 12 of 30 stars gives 0.4 rather than 0; the ratio
            // is not clamped.
            progress.fillAmount = 1f * curStars / needStars;
            progressText.text = string.Format("{0}/{1}", curStars, needStars);
            // Only the first parsed bonus is displayed, even if the string yields several.
            Dbase[] bonus = BonusUtil.ParseBonusFromString(starRewards.reward, string.Empty);
            if (bonus != null && bonus.Length > 0)
            {
                string goodsName =DlgUtil.GetBonusItemName(bonus[0]);
                tipText.text = LanguageMgr.Instance.FormatValue("CollectStarToGetLegendCard",goodsName,bonus[0].QueryInt("num"));

                // Type 6 is the case handled as a card: its cardId drives the quality, prop and
                // portrait sprites.
                if (bonus[0].QueryInt("type") == 6)
                {
                    cardOb.SetActive(true);
                    coinOb.SetActive(false);
                    cardId = bonus[0].QueryInt("cardId");
                    quality.enabled = true;
                    prop.enabled = true;
                    quality.sprite = DlgUtil.GetCardQualitySprite(cardId);
                    prop.sprite = DlgUtil.GetCardPropSprite(cardId);
                    portrait.sprite = CardsAtlas.Instance.GetSprite(cardId);
                }
                else
                {
                    // Non-card rewards show the coin object with the item's sprite; cardId stays
                    // 0.
                    cardOb.SetActive(false);
                    coinOb.SetActive(true);
                    coinIcon.sprite = DlgUtil.GetBonusItemSprite(bonus[0]);
                }
            }
        }

        private void OnPortraitClick()
        {
            if (PlayerMgr.Instance.Player == null) return;
            if (cardId != 0)
            {
                var box = DlgMgr.Instance.OpenDlg("CardInfoDlg", DlgGroup.Top);
                var cardinfo = box.GetComponent<CardInfoDlg>();
                if (null != cardinfo)
                {
                    // The card counts as owned when querying the player's cards by its id string
                    // returns something.
                    var have = PlayerMgr.Instance.Player.Cards.Query(cardId.ToString()) != null;
                    cardinfo.SetData(cardId, have);
                }
            }
        }

        private void GrayGetBtn()
        {
            // A hidden button keeps whatever gray state it already had.
            if (getBtn.gameObject.activeInHierarchy)
            {
                string err;
                CollectStarRewardInfo info;
                err = CommonLayerExtra.CheckClaimCollectStarReward(PlayerMgr.Instance.Player, claimKey, out info);
                var grayBhr = getBtn.GetComponent<UIGrayBhr>();
                if (null != grayBhr)
                {
                    // Any non-empty error string from the claim check grays the button; a null or
                    // empty result shows it normally.
                    grayBhr.EnableGray(!string.IsNullOrEmpty(err));
                }
            }
        }

        private void OnGetBtn()
        {
            if (canGet == false)
            {
                return;
            }
            if (claimKey != 0)
            {
                CollectStarMgr.Instance.GetReward(claimKey, () =>
                {
                    // Re-reads CollectStarRewardKey after the claim, hiding the button once the
                    // player's current key no longer equals this panel's key.
                    getBtn.SetActive(PlayerMgr.Instance.Player.Profile.CollectStarRewardKey == claimKey);
                });
            }
        }
    }
}
