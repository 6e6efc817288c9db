/*
 * Controls one entry in a stage-guess list. Awake looks up the child widgets through UICtrlPair
 * and wires the combat button. SetData binds a StageInfo and fills the stage label, card art,
 * finished marker and first static reward. RefreshData and RefreshNeedInfo later update only the
 * finished marker or the star requirement, and both return early until SetData has run. The combat
 * button rechecks the player's live star total before starting the guess combat.
 */
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace MileTro
{
    public class StageGuessItemCtrl : MonoBehaviour
    {
        /// <summary>
        /// Null until SetData; RefreshData, RefreshNeedInfo and OnCombatBtn all return early while
        /// it is null.
        /// </summary>
        public StageInfo Data { get; private set; }
        private Image portraitImg;
        private Image cardPropImg;
        private Image qualityImg;
        private Image rewardImg;
        private GameObject finishOb;
        private GameObject grayOb;
        private GameObject needStarOb;
        private Text needText;
        private Text getText;
        private Text stageText;
        /// <summary>
        /// Cache of the numbers last drawn by RefreshNeedInfo; the -1 start makes the first real
        /// call differ from the cache and draw.
        /// </summary>
        private int lastTotalStars = -1;
        private int lastNeedStars = -1;

        void Awake()
        {
            UICtrlPair pair = GetComponent<UICtrlPair>();
            portraitImg = pair.GetCtrlComponent<Image>("Portrait");
            cardPropImg = pair.GetCtrlComponent<Image>("CardProp");
            qualityImg = pair.GetCtrlComponent<Image>("Quality");
            rewardImg = pair.GetCtrlComponent<Image>("RewardImg");
            finishOb = pair.GetCtrl("Finish");
            grayOb = pair.GetCtrl("Gray");
            needStarOb = pair.GetCtrl("NeedStar");
            needText = pair.GetCtrlComponent<Text>("Need");
            getText = pair.GetCtrlComponent<Text>("Get");
            stageText = pair.GetCtrlComponent<Text>("Stage");
            pair.GetCtrlComponent<Button>("CombatBtn").onClick.AddListener(OnCombatBtn);
        }

        public void SetData(StageInfo info, int normalTotalStars)
        {
            this.Data = info;
            stageText.text = LanguageMgr.Instance.GetValue("Stage") + GlobalConst.GetStageNumber(info.id);
            // Data must be assigned before this call, because RefreshNeedInfo reads Data.NeedStar
            // and bails out while Data is null.
            RefreshNeedInfo(normalTotalStars);

            portraitImg.sprite = CardsAtlas.Instance.GetSprite(info.Icon);
            qualityImg.sprite = DlgUtil.GetCardQualitySprite(info.Icon);
            cardPropImg.sprite = DlgUtil.GetCardPropSprite(info.Icon);

            // The player's StageGuess store is keyed by the stage id as a string, and any record
            // there marks the stage as finished.
            StageData sd =(StageData) PlayerMgr.Instance.Player.StageGuess.Query("" + info.id);
            finishOb.SetActive(null != sd);

            StageStaticRewardInfo reward = ConfigMgr.Instance.GetStageStaticReward(info.id);
            if (null != reward)
            {
                // Only the first parsed bonus is shown, with its icon and its "num" field. If
                // there is no static reward, or it parses to nothing, rewardImg and getText keep
                // their previous content.
                Dbase[] bonus = BonusUtil.ParseBonusFromString(reward.reward, string.Empty);
                if (null != bonus && 1 <= bonus.Length)
                {
                    rewardImg.sprite = DlgUtil.GetBonusIcon(bonus[0]);
                    getText.text = bonus[0].QueryInt("num").ToString();
                }
            }
        }

        public void RefreshData()
        {
            if (null == this.Data)
            {
                return;
            }

            StageData sd = (StageData)PlayerMgr.Instance.Player.StageGuess.Query("" + Data.id);
            finishOb.SetActive(null != sd);
        }

        public void RefreshNeedInfo(int normalTotalStars)
        {
            if (null == this.Data)
            {
                return;
            }

            // Skips all UI work when neither the star total nor the requirement has changed since
            // the last draw.
            if (this.lastTotalStars == normalTotalStars && this.lastNeedStars == Data.NeedStar)
            {
                return;
            }

            this.lastTotalStars = normalTotalStars;
            this.lastNeedStars = Data.NeedStar;

            // Meeting the requirement exactly counts as met. With 10 of 10 stars, the text shows
            // 10 in green over 10 and hides the gray overlay and need-star marker. With 9 of 10,
            // it shows 9 in red and displays both.
            if (normalTotalStars >= Data.NeedStar)
            {
                needText.text = string.Format("<color=#00FF00>{0}</color>/{1}", normalTotalStars, Data.NeedStar);
                grayOb.SetActive(false);
                needStarOb.SetActive(false);
            }
            else
            {
                needText.text = string.Format("<color=#FF0000>{0}</color>/{1}", normalTotalStars, Data.NeedStar);
                grayOb.SetActive(true);
                needStarOb.SetActive(true);
            }            
        }

        void OnCombatBtn()
        {
            if (null == Data)
            {
                return;
            }

            // The gate uses the player's current total from GetStagesStars(1), not the value last
            // passed to RefreshNeedInfo, so the displayed text does not decide entry.
            int totalStars = PlayerMgr.Instance.Player.GetStagesStars(1);
            if (totalStars < Data.NeedStar)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("StarNotEnough"));
                return;
            }

            CombatMgr.Instance.StartGuess(Data.id, null);
            // StageGuessDlg is only disabled, while DifficultySelectDlg is closed outright.
            DlgMgr.Instance.EnableDlg("StageGuessDlg", false);
            DlgMgr.Instance.CloseDlg("DifficultySelectDlg");
        }
    }
}
