/*
 * Fills a difficulty mode's info panel from its config entry. It builds one icon per reward type
 * and shows a star-progress lock until the player has enough Normal-difficulty stars. It also
 * writes a cost tip that depends on the mode's cost and interval type. Awake caches the child
 * controls, and SetData(type) then does all the drawing in one pass.
 */
using Ixvera.Common;
using Ixvera.Gs;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class DifficultyInfoCtrl : MonoBehaviour
    {
        private Transform gridTrans;
        private GameObject rewardItem;
        private GameObject rewardTip;

        private GameObject lockOb;
        private GameObject lockBack1Ob;
        private GameObject lockBack2Ob;
        private Image progressImg;
        private Text progressText;
        private Text tipText;

        void Awake()
        {
            var ctrlPair = GetComponent<UICtrlPair>();
            gridTrans = ctrlPair.GetCtrlComponent<Transform>("Grid");
            rewardItem = ctrlPair.GetCtrl("Item");
            rewardTip = ctrlPair.GetCtrl("RewardTip");

            lockOb = ctrlPair.GetCtrl("Lock");
            lockBack1Ob = ctrlPair.GetCtrl("LockBack1");
            lockBack2Ob = ctrlPair.GetCtrl("LockBack2");
            progressImg = ctrlPair.GetCtrlComponent<Image>("Progress");
            progressText = ctrlPair.GetCtrlComponent<Text>("ProgressText");
            tipText = ctrlPair.GetCtrlComponent<Text>("Tip");
        }

        /// <summary>
        /// If no config exists for type, the method returns early and the panel keeps whatever it
        /// showed before.
        /// </summary>
        public void SetData(int type)
        {
            var staticData = ConfigMgr.Instance.GetDifficultyInfo(type);
            if (null == staticData)
            {
                return;
            }
            if (!string.IsNullOrEmpty(staticData.rewardTypes))
            {
                // rewardTypes holds coin-type ids separated by '#', such as "1#3". int.Parse
                // throws if a piece is not a number. Each call adds new icons to the grid without
                // removing earlier ones.
                var cois = staticData.rewardTypes.Split('#');
                for (int i = 0; i < cois.Length; i++)
                {
                    GameObject go = GameObject.Instantiate(rewardItem);
                    go.SetActive(true);
                    // The item template is cloned and then parented under the grid. Normalize is
                    // called after SetParent, so it works on the item in its new parent.
                    go.transform.SetParent(gridTrans);
                    go.Normalize();
                    var image = go.GetComponent<Image>();
                    image.sprite = DlgUtil.GetSmallCoinIcon(int.Parse(cois[i]));
                }
            }
            else
            { 
                rewardTip.SetActive(false);
            }

            // Unlock progress is always measured in stars earned on Normal difficulty, whatever
            // type is being shown.
            int stars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, (int)Difficulty.Normal);
            // The lock shows only when a positive star requirement exists and is not yet met.
            // Example: 12 stars against 30 gives a fill of 0.4 and the text "12/30". A requirement
            // of 0, or enough stars, hides every lock element.
            if (staticData.lockStarts > 0 && staticData.lockStarts > stars)
            {
                progressImg.fillAmount = 1f * stars / staticData.lockStarts;
                progressText.text = string.Format("{0}/{1}", stars, staticData.lockStarts);
            }
            else
            {
                lockOb.SetActive(false);
                lockBack1Ob.SetActive(false);
                lockBack2Ob.SetActive(false);
                progressImg.enabled = false;
                progressText.text = string.Empty;
            }

            // A cost type matching neither case leaves tipText unchanged.
            if (staticData.costType == (int)DifficultyCostType.COST_TYPE_TILI)
            {
                tipText.text = LanguageMgr.Instance.GetValue("Heart cost");
            }
            else if (staticData.costType == (int)DifficultyCostType.COST_TYPE_TIMES)
            { 
                // Daily modes show the challenge count and weekly modes show the survive count,
                // each against its own global maximum.
                if (staticData.intervalType == (int)DifficultyIntervalType.INTERVAL_TYPE_DAY)
                {
                    tipText.text = LanguageMgr.Instance.FormatValue("DayTimes", PlayerMgr.Instance.Player.Profile.ChallengeTimes, GlobalConst.MAX_CHANLLEGE_MODE_TIMES);
                }
                else if (staticData.intervalType == (int)DifficultyIntervalType.INTERVAL_TYPE_WEEK)
                {
                    tipText.text = LanguageMgr.Instance.FormatValue("WeekTimes", PlayerMgr.Instance.Player.Profile.SurviveTimes, GlobalConst.MAX_SURVIVE_MODE_TIMES);
                }
            }
        }
    }
}
