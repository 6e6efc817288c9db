/*
 * Shows a stage's two-star and three-star limits, worked out from its roundLimit. SetData forwards
 * to ShowRoundLimitInfo, which does nothing when the StageInfo is null or a text control is
 * missing.
 */
using UnityEngine;
using UnityEngine.UI;
using Swift.Lib;
using Ixvera.Common;

namespace MileTro
{
    public class RoundLimitCtrlBhr : MonoBehaviour
    {
        private Text twoStarRounds;     // 2星关卡魔法轮数
        private Text threeStarRounds;   // 3星关卡魔法轮数

        void Awake()
        {
            UICtrlPair ctrlPair = GetComponent<UICtrlPair>();

            twoStarRounds = ctrlPair.GetCtrlComponent<Text>("TwoStarRounds");
            threeStarRounds = ctrlPair.GetCtrlComponent<Text>("ThreeStarRounds");
        }

        public void SetData(StageInfo info)
        {
            ShowRoundLimitInfo(info);
        }

        // 显示关卡魔法轮数限制（2星和3星）
        private void ShowRoundLimitInfo(StageInfo info)
        {
            if (info == null)
            {
                return;
            }
            if (null == twoStarRounds || null == threeStarRounds)
            {
                return;
            }
            // CheckRound stages use the "Rounds" key and all others use "CostTimes". Both take 75%
            // of roundLimit for two stars and 50% for three, truncated; for example, roundLimit 10
            // gives 7 and 5.
            if (info.CheckType == (int)StageCheckType.CheckRound)
            {
                twoStarRounds.text = LanguageMgr.Instance.FormatValue("Rounds", (int)(info.roundLimit * 0.75f));
                threeStarRounds.text = LanguageMgr.Instance.FormatValue("Rounds", (int)(info.roundLimit * 0.5f));
            }
            else
            {
                twoStarRounds.text = LanguageMgr.Instance.FormatValue("CostTimes", (int)(info.roundLimit * 0.75f));
                threeStarRounds.text = LanguageMgr.Instance.FormatValue("CostTimes", (int)(info.roundLimit * 0.5f));
            }  
        }
    }
}
