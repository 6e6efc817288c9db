/*
 * Fills the in-combat settings panel from the current combat: the stage label, best score, cost so
 * far and star sprites. It also offers achievement, quit and resume actions. SetData must run
 * before the buttons are used, because they read the stored cfCob. The combat type decides which
 * rows appear, and the stage's CheckType decides the cost line. Closing plays the entry tweens
 * backwards and resumes the suspended combat only after the bar tween finishes.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using XLua;
using Ixvera;
using Ixvera.Gs;
using Ixvera.Common;

namespace MileTro
{
    public class CombatSetDlg : MonoBehaviour 
    {
        private GameObject imgBack;
        private GameObject back;
        private GameObject bottomBar;
        private Image star1;
        private Image star2;
        private Image star3;
        private Image star4;
        private Image star5;
        private Text stageText;
        private Text bestText;
        private Text costText;
        private GameObject roundLimitItem;
        private GameObject achievementItem;

        private CFCombat cfCob;

        private void Awake()
        {
            if(true)
            {
                var ctrl = GetComponent<UICtrlPair>();
                imgBack = ctrl.GetCtrl("ImgBack");
                back = ctrl.GetCtrl("Back");
                bottomBar = ctrl.GetCtrl("Bar");
                star1 = ctrl.GetCtrlComponent<Image>("Star1");
                star2 = ctrl.GetCtrlComponent<Image>("Star2");
                star3 = ctrl.GetCtrlComponent<Image>("Star3");
                star4 = ctrl.GetCtrlComponent<Image>("Star4");
                star5 = ctrl.GetCtrlComponent<Image>("Star5");
                stageText = ctrl.GetCtrlComponent<Text>("Stage");
                bestText = ctrl.GetCtrlComponent<Text>("Best");
                costText = ctrl.GetCtrlComponent<Text>("Cost");
                roundLimitItem = ctrl.GetCtrl("RoundLimitItem");
                achievementItem = ctrl.GetCtrl("AchievementItem");

                // The ReturnBtn control runs OnCloseBtn, which resumes the combat and closes the
                // dialog. The CloseBtn control below runs OnReturnBtn, which leaves or cancels the
                // combat.
                ctrl.GetCtrlComponent<Button>("ReturnBtn").onClick.AddListener(OnCloseBtn);
                ctrl.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnReturnBtn);
                ctrl.GetCtrlComponent<Button>("AchievementBtn").onClick.AddListener(OnAchievementBtn);
            }
        }

        public void SetData(CFCombat cfCob)
        {
            if (true)
            {
                // Without a player nothing is stored or shown, and cfCob keeps whatever value it
                // had.
                if (PlayerMgr.Instance.Player == null)
                    return;

                this.cfCob = cfCob;

                var st = cfCob.Cob.StageInfo;
                var sd = CommonLayerExtra.GetStageData(PlayerMgr.Instance.Player, st.id);
                // Only campaign combats show the round limit, achievement entry and best score.
                // Self-test uses the same stage number, while other types count from the
                // zero-based SubStage, so SubStage 0 reads as Stage 1.
                if(cfCob.Cob.Input.Type == CombatType.Campaign)
                {
                    roundLimitItem.SetActive(true);
                    achievementItem.SetActive(true);
                    bestText.gameObject.SetActive(true);
                    var ctrl = roundLimitItem.GetComponent<RoundLimitCtrlBhr>();
                    if (null != ctrl)
                        ctrl.SetData(st);
                    
                    stageText.text = LanguageMgr.Instance.GetValue("Stage") + " " + GlobalConst.GetStageNumber(st.id);
                }
                else
                {
                    roundLimitItem.SetActive(false);
                    achievementItem.SetActive(false);
                    bestText.gameObject.SetActive(false);
                    if(cfCob.Cob.Input.Type == CombatType.SelfTest)
                    {
                        stageText.text = LanguageMgr.Instance.GetValue("Stage") + " " + GlobalConst.GetStageNumber(st.id);
                    }
                    else
                    {
                        stageText.text = LanguageMgr.Instance.GetValue("Stage") + " " + (cfCob.Cob.SubStage + 1);
                    }
                }
                    
                // Set even while hidden; a stage with no saved data shows 0.
                bestText.text = LanguageMgr.Instance.GetValue("Best") + ": " + (sd == null ? 0 : sd.BestScore);

                // CheckType 1 reports moves made and 2 reports time used; any other value leaves
                // the cost text as it was.
                if (st.CheckType == 1)
                {
                    costText.text = LanguageMgr.Instance.GetValue("RoundIsCost") + ": " + cfCob.Cob.TotalMoveCount;
                }
                else if (st.CheckType == 2)
                {
                    // Time used is roundLimit minus LeftTime divided by 1000; roundLimit 60 and
                    // LeftTime 45000 give 60 - 45 = 15.
                    costText.text = LanguageMgr.Instance.GetValue("TimeIsCost") + ": " + (st.roundLimit - cfCob.Cob.LeftTime / 1000);
                }

                SetStarImg();
            }
        }

        /// <summary>
        /// Chooses only the sprite for all five stars: the difficult-mode sprite when the current
        /// difficulty is Difficult, the normal one otherwise. It does not change which stars are
        /// visible.
        /// </summary>
        private void SetStarImg()
        {
            if (true)
            {
                if (PlayerMgr.Instance.CurrentStageDiffculty == (int)StageDifficulty.Difficult)
                {
                    star1.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                    star2.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                    star3.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                    star4.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                    star5.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                }
                else
                {
                    star1.sprite = UIPublicAtlas.Instance.GetSprite("星");
                    star2.sprite = UIPublicAtlas.Instance.GetSprite("星");
                    star3.sprite = UIPublicAtlas.Instance.GetSprite("星");
                    star4.sprite = UIPublicAtlas.Instance.GetSprite("星");
                    star5.sprite = UIPublicAtlas.Instance.GetSprite("星");
                }
            }
        }

        private void OnAchievementBtn()
        {
            if (true)
            {
                if (PlayerMgr.Instance.Player == null)
                    return;

                if (null == cfCob || cfCob.Cob == null)
                    return;

                // If the stage has no achievements, the button does nothing.
                if (cfCob.Cob.StageInfo == null || cfCob.Cob.StageInfo.achLs.Count == 0)
                    return;
                    
                var dlg = DlgMgr.Instance.OpenDlg("AchievementDlg", DlgGroup.Normal);
                if (null != dlg)
                {
                    var ctrl = dlg.GetComponent<AchievementDlg>();
                    if (null != ctrl)
                    {
                        // AchievementDlg receives the stage id and the combat's current
                        // achievement triggers.
                        ctrl.SetData(cfCob.Cob.StageInfo.id, cfCob.Cob.Achievement.GetTriggers());
                    }
                }
            }
        }

        private void OnReturnBtn()
        {
            if (true)
            {
                // In a replay the player leaves at once; a live combat asks for confirmation first
                // and is cancelled only on confirm.
                if (cfCob.Cob.IsInReplay)
                    CombatMgr.Instance.LeaveReplayCombat(null);
                else
                {
                    MessageBox.Confirm(LanguageMgr.Instance.GetValue("ExitConfirm"),
                        () =>
                        {
                            CombatMgr.Instance.CancelCombat(false, null);
                            DlgMgr.Instance.CloseDlg("CombatSetDlg");
                        }, null, null, null);
                }
            }
        }

        private void OnCloseBtn()
        {
            if (true)
            {
                // Reverse the entry animations; the combat resumes and the dialog closes only once
                // the bottom bar has slid back.
                imgBack.GetComponent<TweenAlpha>().PlayReverse();
                back.SetActive(false);
                var tp = bottomBar.GetComponent<TweenPosition>();
                tp.PlayReverse();
                tp.AddOnFinished(()=>
                {
                    cfCob.Suspend(false);
                    DlgMgr.Instance.CloseDlg("CombatSetDlg");                  
                });
            }
        }
    }
}
