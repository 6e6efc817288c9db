/*
 * Runs the victory screen shown after a won combat. SetData stores the combat result, the reward
 * list and the box type, picks the box sprite and plays the victory sound. Showing the dialog
 * first plays a shine fade with clicks blocked; when that tween finishes, PlayActiveEffect starts
 * the win animation, lights, ribbon, box panel and task panel, and turns clicks back on. A click
 * on the back either opens the box dialog (when there are rewards) or goes straight to the return
 * path, which may show the achievement panel before asking CombatMgr to leave combat. SetData has
 * to run before the first click, because the return path reads the stored result.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Swift.Lib;

namespace MileTro
{
    public class CombatWinExDlg : DlgScript
    {
        /// <summary>
        /// Set by SetData; its "stage" entry picks the stage config on return, and the whole Dbase
        /// is handed to CombatMgr when leaving combat.
        /// </summary>
        private Dbase combatResult;
        /// <summary>
        /// The "record" child of the combat result, passed on to the box dialog; null when SetData
        /// gets a null result.
        /// </summary>
        private Dbase combatRecord;
        private int boxType;
        private Image back;
        private Image shineBack;
        private TweenAlpha shineBackTa;
        private Spine.Unity.SkeletonAnimation winSpine;

        private Transform winSpineTrans;
        private GameObject boxPanel;
        private TweenScale boxPanelTs;
        private CanvasGroup boxPanelCg;
        private Image boxIcon;
        private Transform boxIconTrans;
        private GameObject winParticle;
        private GameObject winLight1;
        private GameObject winLight2;
        private TweenScale winLightTs1;
        private TweenScale winLightTs2;
        private GameObject ribbonText;
        private TweenAlpha ribbonTextTa;
        private TweenScale ribbonTextTs;
        private CombatAchievementPanel achievementPanel;
        private CombatTaskPanel taskPanel;

        /// <summary>
        /// Null or empty means there is no box to open, so a back click skips the box dialog and
        /// goes straight to the return path.
        /// </summary>
        private List<Dbase> rewardLst;

        /// <summary>
        /// The closed box is stretched slightly taller (0.8 on Y against 0.75) than the open
        /// sprite.
        /// </summary>
        private Vector3 boxCloseScale = new Vector3(0.75f, 0.8f, 1.0f);
        private Vector3 boxOpenScale = new Vector3(0.75f, 0.75f, 1.0f);

        protected override void Awake()
        {
            base.Awake();
            UICtrlPair ctrls = this.GetComponent<UICtrlPair>();
            back = ctrls.GetCtrlComponent<Image>("Back");
            // The back image covers the dialog, so this listener is the only way the player moves
            // past the victory screen.
            ClickTriggerListener.Get(back.gameObject).onPointerClick.AddListener((d)=> { this.OnBackClick(); });

            shineBack = ctrls.GetCtrlComponent<Image>("ShineBack");
            shineBackTa = shineBack.GetComponent<TweenAlpha>();
            // The effects start from the shine tween's finish callback, so the shine has to be
            // replayed each time for them to run.
            shineBackTa.AddOnFinished(() => { this.PlayActiveEffect(); });
            winSpine = ctrls.GetCtrlComponent<Spine.Unity.SkeletonAnimation>("WinSpine");
            winSpineTrans = winSpine.transform;

            boxPanel = ctrls.GetCtrl("BoxPanel");
            boxPanelTs = boxPanel.GetComponent<TweenScale>();
            boxPanelCg = boxPanel.GetComponent<CanvasGroup>();
            boxIcon = ctrls.GetCtrlComponent<Image>("BoxIcon");
            boxIconTrans = boxIcon.transform;
            winParticle = ctrls.GetCtrl("WinParticle");
            winLight1 = ctrls.GetCtrl("WinLight1");
            winLight2 = ctrls.GetCtrl("WinLight2");
            winLightTs1 = winLight1.GetComponent<TweenScale>();
            winLightTs2 = winLight2.GetComponent<TweenScale>();
            ribbonText = ctrls.GetCtrl("RibbonText");
            ribbonTextTa = ribbonText.GetComponent<TweenAlpha>();
            ribbonTextTs = ribbonText.GetComponent<TweenScale>();
            achievementPanel = ctrls.GetCtrlComponent<CombatAchievementPanel>("AchievementPanel");
            taskPanel = ctrls.GetCtrlComponent<CombatTaskPanel>("TaskPanel");
        }

        protected override void OnSetActiveByStyle(bool active)
        {
            base.OnSetActiveByStyle(active);
            if (active)
            {
                // Clicks stay off until PlayActiveEffect, so the box can't be opened while the
                // shine intro is still playing.
                this.SetControllable(false);
                shineBack.gameObject.SetActive(true);
                if (null != shineBackTa)
                {
                    shineBackTa.RePlay(true);
                }
            }
            else
            {
                // HideAllEffect stops the running alpha tween first, so the 0 set below is not
                // overwritten by a later tween callback.
                this.HideAllEffect();
                if (null != boxPanelCg)
                {
                    boxPanelCg.alpha = 0;
                }
            }
        }

        public void SetData(Dbase result, List<Dbase> rewardLs, int boxType)
        {
            this.combatResult = result;
            this.rewardLst = rewardLs;
            this.boxType = boxType;
            // Cleared before the null check so a null result doesn't leave the record from an
            // earlier SetData in place.
            this.combatRecord = null;
            if (null != result)
            {
                this.combatRecord = result.QueryDbase("record");
            }
            this.SetBoxShow();
            SoundMgr.Instance.StopBackGroundMusic();
            SoundMgr.Instance.PlayShot("victory");
        }

        private void SetControllable(bool able)
        {
            back.raycastTarget = able;
        }

        private void PlayActiveEffect()
        {
            this.SetControllable(true);
            shineBack.gameObject.SetActive(false);
            winSpine.gameObject.SetActive(true);
            if (winSpine.skeleton != null)
            {
                winSpine.skeleton.a = 1f;
            }
            // "start" plays once on track 0, then "keep" is queued to loop after it with no delay.
            winSpine.state.SetAnimation(0, "start", false);
            winSpine.state.AddAnimation(0, "keep", true, 0.0f);

            // The spine stays at zero scale until SetWinSpineScale sets it to 80 after 0.32
            // seconds.
            winSpineTrans.localScale = Vector3.zero;
            this.StartCoroutine(SetWinSpineScale());
            winParticle.gameObject.SetActive(true);
            winLight1.SetActive(true);
            winLight2.SetActive(true);
            if (null != winLightTs1)
            {
                winLightTs1.RePlay(true);
            }
            if (null != winLightTs2)
            {
                winLightTs2.RePlay(true);
            }
            ribbonText.SetActive(true);
            if (null != ribbonTextTa)
            {
                ribbonTextTa.RePlay(true);
            }
            if (null != ribbonTextTs)
            {
                ribbonTextTs.RePlay(true);
            }
            // Drives the box panel's CanvasGroup alpha through values between 0.9 and 1 as the
            // panel appears.
            ItweenUtils.ValueTo(boxPanel, 0.9f, 1f, 0.2f, (float a) => {
                if (null != boxPanelCg)
                {
                    boxPanelCg.alpha = a;
                }
            }).Start();
            if (null != boxPanelTs)
            {
                boxPanelTs.RePlay(true);
            }
            this.ShowTaskPanel(combatResult);
        }

        private void HideAllEffect()
        {
            if (null != boxPanel)
            {
                // Stops the alpha tween on the box panel so its callback no longer writes the
                // CanvasGroup alpha.
                ItweenUtils.StopTween(boxPanel);
            }
            winParticle.SetActive(false);
            winLight1.SetActive(false);
            winLight2.SetActive(false);
            ribbonText.SetActive(false);
            if (winSpine.skeleton != null)
            {
                // Alpha 0 hides the skeleton without deactivating it; PlayActiveEffect sets it
                // back to 1.
                winSpine.skeleton.a = 0f;
            }
        }

        IEnumerator SetWinSpineScale()
        {
            yield return new WaitForSeconds(0.32f);
            // Vector3.one * 80 gives (80, 80, 80).
            this.winSpineTrans.localScale = Vector3.one * 80;
        }

        void SetBoxShow()
        {
            // With rewards the closed box sprite for boxType is shown; otherwise a fixed sprite
            // from the public atlas at the open scale.
            bool show = rewardLst != null && rewardLst.Count > 0;
            if(show){
                boxIconTrans.localScale = boxCloseScale;
                boxIcon.sprite = DlgUtil.GetBoxTypeSprite(boxType);
                // SetNativeSize resets the size to the sprite's own, and the local scale set above
                // then applies on top of it.
                boxIcon.SetNativeSize();
            }
            else
            {
                boxIconTrans.localScale = boxOpenScale;
                boxIcon.sprite = UIPublicAtlas.Instance.GetSprite("白色箱子_B");
                boxIcon.SetNativeSize();
            }
        }

        void OnBackClick()
        {
            // Same cleanup as deactivation, then the return path without any box dialog.
            if(rewardLst == null || rewardLst.Count == 0)
            {
                this.HideAllEffect();
                if (null != boxPanelCg)
                {
                    boxPanelCg.alpha = 0;
                }
                OnReturnBtn();
                return;
            }
            OpenBox();
        }

        IEnumerator DelayHideBox()
        {
            // The box panel is hidden only at the end of the frame in which the box dialog was
            // opened.
            yield return new WaitForEndOfFrame();
            if (null != boxPanelCg)
            {
                boxPanelCg.alpha = 0;
            }
        }

        void OpenBox()
        {
            HideAllEffect();
            // OnReturnBtn is passed as the box dialog's close callback, so leaving combat waits
            // until that dialog is done.
            DlgUtil.OpenBoxDlg(rewardLst, combatRecord, boxType, true, ()=> { OnReturnBtn(); });
            this.StartCoroutine(DelayHideBox());
        }

        void OnReturnBtn()
        {
            int stage = combatResult.QueryInt("stage");
            var stageCfg = ConfigMgr.Instance.GetStage(stage);
            // Only a stage with at least one achievement entry shows the achievement panel; its
            // callback then leaves combat.
            if (stageCfg != null && stageCfg.achLs.Count > 0)
            {
                achievementPanel.gameObject.SetActive(true);
                achievementPanel.SetData(stage, () => {
                    LeavaComabat();
                });
            }
            else
            {
                LeavaComabat();
            }
        }

        private void LeavaComabat()
        {
            if(null != taskPanel)
            {
                taskPanel.Hide();
            }

            var param = new Dbase("combat", combatResult);
            // The achievement panel is hidden only in LeaveCombat's callback, so it stays up until
            // CombatMgr reports back.
            CombatMgr.Instance.LeaveCombat(param, ()=>{
                if(null != achievementPanel)
                {
                    achievementPanel.gameObject.SetActive(false);
                }
            });
        }

        void ShowTaskPanel(Dbase result)
        {
            if (result == null)
            {
                return;
            }
            var combatRecord = result.QueryDbase("record");
            if(combatRecord == null)
            {
                return;
            }
            // The task panel is filled only when the record holds a non-empty "finishedTask" list;
            // otherwise it is left as it is.
            var lst = combatRecord.QueryList<Ixvera.Gs.DailyTaskData>("finishedTask");
            if(lst == null || lst.Count == 0)
            {
                return;
            }
            taskPanel.SetData(lst);
        }

    }
}
