/*
 * Shows how many daily tasks the player has claimed as a progress bar and an "n/total" label, and
 * controls a full-completion reward button. Awake looks up the child controls once through
 * UICtrlPair, so UpdateProgress must only run after Awake. UpdateProgress reads the current player
 * each time and redraws the bar, the sprites and the button's grey state. A button click is passed
 * on to whoever set onRewardBtn.
 */
using Ixvera.Gs;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class DailyTaskProgressCtrl : MonoBehaviour
    {
        /// <summary>
        /// Raised when the reward button is clicked; it is raised even while the button is greyed
        /// out, so the handler must check RewardEnable itself.
        /// </summary>
        public Action onRewardBtn;

        private Slider progressBar;
        private Text progressTxt;
        private GameObject rewardBtn;
        private Image progressBackImg;
        private Image rewardIcon;
        private Image iconBack;
        private UIGrayBhr rewardBtnGray;
        private Text rewardTxt;

        /// <summary>
        /// Set by UpdateProgress: true once every task is claimed and the full-completion reward
        /// flag is not yet set.
        /// </summary>
        private bool rewardEnable;
        public bool RewardEnable { get { return rewardEnable; } }

        void Awake()
        {
            var ctrl = GetComponent<UICtrlPair>();

            progressBackImg = ctrl.GetCtrlComponent<Image>("Back");
            rewardIcon = ctrl.GetCtrlComponent<Image>("RewardIcon");
            iconBack = ctrl.GetCtrlComponent<Image>("IconBack");
            rewardTxt = ctrl.GetCtrlComponent<Text>("RewardText");
            progressBar = ctrl.GetCtrlComponent<Slider>("ProgressBar");
            progressTxt = ctrl.GetCtrlComponent<Text>("Progress");
            rewardBtn = ctrl.GetCtrl("RewardBtn");
            rewardBtnGray = rewardBtn.GetComponent<UIGrayBhr>();
            // The listener is added once in Awake, so OnRewardBtn fires once per click however
            // often UpdateProgress runs.
            rewardBtn.GetComponent<Button>().onClick.AddListener(OnRewardBtn);
        }

        public void UpdateProgress()
        {
            var playerData = PlayerMgr.Instance.Player;
            if (null == playerData)
            {
                return;
            }

            // Only tasks whose Rewarded flag is set count as complete; a task that is finished but
            // not claimed does not advance the bar.
            int count = playerData.DailyTask.Count;
            int completeCount = 0;
            float amount = 0;
            if (count > 0)
            {
                foreach (DailyTaskData data in playerData.DailyTask.Values)
                {
                    if (data.Rewarded)
                    {
                        completeCount++;
                    }
                }
                // Example: 3 claimed of 5 tasks gives 0.6 and the label "3/5". With no tasks, the
                // amount stays 0 and the label reads "0/0".
                amount = Mathf.Clamp01(completeCount * 1.0f / count);
            }

            progressBar.value = amount;
            progressTxt.text = string.Format("{0}/{1}", completeCount, count);

            // With zero tasks, 0 >= 0 holds, so the reward counts as available unless the flag is
            // already set.
            rewardEnable = completeCount >= count && !playerData.Profile.DailyTaskFullRewardFlag;
            rewardBtnGray.EnableGray(!rewardEnable);
            // The background and frame sprites follow completion only; the icon and label below
            // follow whether the reward was already taken.
            if (completeCount >= count)
            {
                progressBackImg.sprite = UIPublicAtlas.Instance.GetSprite("列表底板_B");
                iconBack.sprite = UIPublicAtlas.Instance.GetSprite("绿框");
            }
            else
            {
                progressBackImg.sprite = UIPublicAtlas.Instance.GetSprite("列表底板_A");
                iconBack.sprite = UIPublicAtlas.Instance.GetSprite("技能底板");
            }
            if (playerData.Profile.DailyTaskFullRewardFlag)
            {
                rewardIcon.sprite = UIPublicAtlas.Instance.GetSprite("B");
                rewardTxt.text = LanguageMgr.Instance.GetValue("Rewarded");
            }
            else
            {
                rewardIcon.sprite = UIPublicAtlas.Instance.GetSprite("A");
                rewardTxt.text = LanguageMgr.Instance.GetValue("Claim");
            }
            // Resizes the icon to the new sprite's own pixel size, because the two icon sprites
            // can differ in size.
            rewardIcon.SetNativeSize();

        }

        private void OnRewardBtn()
        {
            if (null != onRewardBtn)
            {
                onRewardBtn();
            }
        }
    }
}
