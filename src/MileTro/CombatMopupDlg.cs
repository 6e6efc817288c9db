/*
 * Drives the victory results screen shown after a mop-up combat. SetData fills it from a combat
 * record, a reward list and a box type, and OnSetActiveByStyle starts an animated sequence when
 * the dialog becomes active. Activation blocks clicks on the back image and replays the shine-back
 * fade; when that fade finishes, PlayActiveEffect resets every widget and plays the first stage,
 * which shows the win animation, stars, experience bar and star bar. clickTimes counts clicks on
 * the back image: the first plays the second stage (fading to the reward box panel, or closing at
 * once when there are no rewards), and the second opens the box dialog. Most methods first check
 * their own static XLua DelegateBridge and, when one is set, hand their arguments to it and skip
 * the C# body.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using Ixvera.Common;
using Spine.Unity;
using Ixvera.Gs;
using UnityEngine.EventSystems;

namespace MileTro
{
    /// <summary>
    /// ShowTaskPanel runs when the activation fade ends, and the click handlers read the combat
    /// record and reward list, so SetData needs to have run before either happens.
    /// </summary>
    public class CombatMopupDlg : DlgScript
    {
        #region Hotfix
        /// <summary>
        /// Combat result set by SetData and queried for "stage", "lastExp", "lastLv", "reward" and
        /// "finishedTask". It is null until SetData runs, and several methods return early on null.
        /// </summary>
        Swift.Lib.Dbase combatRecord=null;
        /// <summary>
        /// Box type passed on to the box icon sprite lookup and to the box dialog.
        /// </summary>
        int boxType;
        /// <summary>
        /// SetData sets this to 1. SetStarBarShow writes "WIN" into both round-limit labels only
        /// when it is 2, and the computed round thresholds otherwise.
        /// </summary>
        int combatType;
        /// <summary>
        /// Rest positions written back by SetDefaultState, because PlaySecondEffect's position
        /// tweens move these objects. winLightDefaultPos is also used for the win particle.
        /// </summary>
        Vector3 winSpineDefaultPos = new Vector3(0,-620,0);
        Vector3 winLightDefaultPos = new Vector3(0,400,0);
        Vector3 ribbonTextDefaultPos = new Vector3(0,335,0);
        Vector3 starDefaultPos1 = new Vector3(-100,200,0);
        Vector3 starDefaultPos2 = new Vector3(0,230,0);
        Vector3 starDefaultPos3 = new Vector3(100,200,0);
        Image back;
        /// <summary>
        /// PlaySecondEffect clears this and SetDefaultState sets it again. The experience routine
        /// only shows the particle at its end while this is still true, so clicking ahead before
        /// the fill finishes keeps the particle hidden.
        /// </summary>
        bool showExpParticle = true;
        /// <summary>
        /// Rewards from SetData. An empty list makes the first click close the dialog instead of
        /// showing the box panel; otherwise the list is handed to the box dialog on the second
        /// click.
        /// </summary>
        List<Swift.Lib.Dbase> rewardLst;
        Image shineBack;
        TweenAlpha shineBackTa;
        SkeletonAnimation winSpine;
        Transform winSpineTrans;
        TweenPosition winSpineTp;
        GameObject expBar;
        Transform expBarTrans;
        CanvasGroup expBarCg;
        Slider expSlider;
        RectTransform expSliderRt;
        GameObject expParticle;
        Transform expParticleTrans;
        Image levelUpMask1;
        Image levelUpMask2;
        Image levelUpMask3;
        TweenAlpha levelUpMaskTa1;
        TweenAlpha levelUpMaskTa2;
        TweenAlpha levelUpMaskTa3;
        TweenScale levelUpMaskTs3;
        GameObject expBarTextGroup;
        CanvasGroup expBarTextGroupCg;
        Text expProgressPer;
        Text expAddText;
        Text expCurText;
        Text levelText;
        GameObject starBar;
        CanvasGroup starBarCg;
        Slider starSlider;
        GameObject barStar1;
        GameObject barStar2;
        GameObject barStar3;
        Image barStarImg1;
        Image barStarImg2;
        Image barStarImg3;
        Transform barStarTrans1;
        Transform barStarTrans2;
        Transform barStarTrans3;
        Image barStarWhiteShine1;
        Image barStarWhiteShine2;
        Image barStarWhiteShine3;
        GameObject starBarTextGroup;
        CanvasGroup starBarTextGroupCg;
        Text roundLimit2;
        Text roundLimit3;
        GameObject boxPanel;
        TweenScale boxPanelTs;
        CanvasGroup boxPanelCg;
        Image boxIcon;
        Text stageText;
        TweenAlpha stageTextTa;
        GameObject winParticle;
        TweenPosition winParticleTp;
        CombatTaskPanel taskPanel;
        GameObject winLight1;
        GameObject winLight2;
        Transform winLightTrans1;
        Transform winLightTrans2;
        TweenScale winLightTs1;
        TweenScale winLightTs2;
        TweenPosition winLightTp1;
        TweenPosition winLightTp2;
        GameObject ribbonBack1;
        GameObject ribbonBack2;
        GameObject ribbonText;
        Transform ribbonTextTrans;
        TweenPosition ribbonBackTp1;
        TweenPosition ribbonBackTp2;
        TweenAlpha ribbonTextTa;
        TweenScale ribbonTextTs;
        TweenPosition ribbonTextTp;
        GameObject star1;
        GameObject star2;
        GameObject star3;
        Image starImg1;
        Image starImg2;
        Image starImg3;
        GameObject starBack1;
        GameObject starBack2;
        GameObject starBack3;
        Image starWhiteShine1;
        Image starWhiteShine2;
        Image starWhiteShine3;
        Transform starTrans1;
        Transform starTrans2;
        Transform starTrans3;
        Transform starBackTrans1;
        Transform starBackTrans2;
        Transform starBackTrans3;
        TweenScale starTs1;
        TweenScale starTs2;
        TweenScale starTs3;
        TweenPosition starTp1;
        TweenPosition starTp2;
        TweenPosition starTp3;
        TweenScale starBackTs1;
        TweenScale starBackTs2;
        TweenScale starBackTs3;
        TweenPosition starBackTp1;
        TweenPosition starBackTp2;
        TweenPosition starBackTp3;
        /// <summary>
        /// Clicks on the back image since the last SetDefaultState: 1 plays the second stage, 2
        /// plays the third, and larger counts do nothing.
        /// </summary>
        int clickTimes = 0;

        /// <summary>
        /// One static bridge per method, named after it. When a bridge is non-null, the matching
        /// method forwards its arguments to it and returns its result instead of running its body.
        /// The constructor bridge differs: it runs after the field initialisers and nothing is
        /// skipped.
        /// </summary>
        static XLua.DelegateBridge _c__Hotfix0_ctor;
        static XLua.DelegateBridge __Hotfix0_Awake;
        static XLua.DelegateBridge __Hotfix0_OnSetActiveByStyle;
        static XLua.DelegateBridge __Hotfix0_SetData;
        static XLua.DelegateBridge __Hotfix0_SetLevelUpMaskMat;
        static XLua.DelegateBridge __Hotfix0_SetStarShow;
        static XLua.DelegateBridge __Hotfix0_SetStageShow;
        static XLua.DelegateBridge __Hotfix0_SetStarImg;
        static XLua.DelegateBridge __Hotfix0_SetStarPanelShow;
        static XLua.DelegateBridge __Hotfix0_SetStarFlashAmount;
        static XLua.DelegateBridge __Hotfix0_SetStarBarShow;
        static XLua.DelegateBridge __Hotfix0_SetStarProgress;
        static XLua.DelegateBridge __Hotfix0__SetStarProgress;
        static XLua.DelegateBridge __Hotfix0_SetBarStarShow;
        static XLua.DelegateBridge __Hotfix0_SetExpBarShow;
        static XLua.DelegateBridge __Hotfix0_SetExpProgress;
        static XLua.DelegateBridge __Hotfix0__SetExpProgress;
        static XLua.DelegateBridge __Hotfix0_ShowExpProgressPer;
        static XLua.DelegateBridge __Hotfix0_PlayLevelUpEffect;
        static XLua.DelegateBridge __Hotfix0_GetAddExpCount;
        static XLua.DelegateBridge __Hotfix0_SetDefaultState;
        static XLua.DelegateBridge __Hotfix0_PlayActiveEffect;
        static XLua.DelegateBridge __Hotfix0_SetControllable;
        static XLua.DelegateBridge __Hotfix0_PlayFirstEffect;
        static XLua.DelegateBridge __Hotfix0_DelayShowStarBar;
        static XLua.DelegateBridge __Hotfix0_PlaySecondEffect;
        static XLua.DelegateBridge __Hotfix0_HideAllEffect;
        static XLua.DelegateBridge __Hotfix0_SetWinSpineScale;
        static XLua.DelegateBridge __Hotfix0_SetBoxShow;
        static XLua.DelegateBridge __Hotfix0_OnBackClick;
        static XLua.DelegateBridge __Hotfix0_DelayHideBox;
        static XLua.DelegateBridge __Hotfix0_PlayThirdEffect;
        static XLua.DelegateBridge __Hotfix0_OnReturnBtn;
        static XLua.DelegateBridge __Hotfix0_ShowTaskPanel;

        /// <summary>
        /// Field initialisers have already run when the bridge is called; without a bridge the
        /// constructor does nothing more.
        /// </summary>
        public CombatMopupDlg() {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = _c__Hotfix0_ctor;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
            }
            
        }
        /// <summary>
        /// Looks up every control by its name through the prefab's UICtrlPair, using nested pairs
        /// for the experience bar, its text group, the star bar and its text group, so each name
        /// has to match a control there. Two listeners tie the sequence together: a click on Back
        /// goes to OnBackClick, and the end of the shine-back alpha tween calls PlayActiveEffect.
        /// When an Awake bridge is set, base.Awake and all of these lookups are skipped.
        /// </summary>
        protected override void Awake ()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_Awake;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            base.Awake();
            UICtrlPair pair0=base.GetComponent<UICtrlPair>();
            back = pair0.GetCtrlComponent<Image>("Back");
            // The click data is ignored; every click goes through the clickTimes counter in
            // OnBackClick.
            ClickTriggerListener.Get(back.gameObject).onPointerClick.AddListener(d => OnBackClick());
            
            shineBack = pair0.GetCtrlComponent<Image>("ShineBack");
            shineBackTa = shineBack.GetComponent<TweenAlpha>();
            // This completion callback is what starts the visible sequence after
            // OnSetActiveByStyle replays the fade.
            shineBackTa.AddOnFinished(() => { PlayActiveEffect(); });
            
            winSpine = pair0.GetCtrlComponent<SkeletonAnimation>("WinSpine");
            winSpineTp = winSpine.GetComponent<TweenPosition>();
            winSpineTrans = winSpine.transform;
            
            expBar = pair0.GetCtrl("ExpBar");
            expBarTrans = expBar.transform;
            expBarCg = expBar.GetComponent<CanvasGroup>();
            UICtrlPair pair1=expBar.GetComponent<UICtrlPair>();
            expSlider = pair1.GetCtrlComponent<Slider>("Slider");
            expSliderRt = expSlider.GetComponent<RectTransform>();
            levelUpMask1 = pair1.GetCtrlComponent<Image>("LevelUpMask1");
            levelUpMask2 = pair1.GetCtrlComponent<Image>("LevelUpMask2");
            levelUpMask3 = pair1.GetCtrlComponent<Image>("LevelUpMask3");
            levelUpMaskTa1 = levelUpMask1.GetComponent<TweenAlpha>();
            levelUpMaskTa2 = levelUpMask2.GetComponent<TweenAlpha>();
            levelUpMaskTa3 = levelUpMask3.GetComponent<TweenAlpha>();
            levelUpMaskTs3 = levelUpMask3.GetComponent<TweenScale>();
            
            expBarTextGroup = pair0.GetCtrl("ExpBarTextGroup");
            expBarTextGroupCg = expBarTextGroup.GetComponent<CanvasGroup>();
            UICtrlPair pair2=expBarTextGroup.GetComponent<UICtrlPair>();
            expProgressPer = pair2.GetCtrlComponent<Text>("ProgressPer");
            levelText = pair2.GetCtrlComponent<Text>("Level");
            expAddText = pair2.GetCtrlComponent<Text>("ExpAdd");
            expCurText = pair2.GetCtrlComponent<Text>("ExpCur");
            expParticle = pair0.GetCtrl("ExpParticle");
            expParticleTrans = expParticle.transform;
            
            starBar = pair0.GetCtrl("StarBar");
            starBarCg = starBar.GetComponent<CanvasGroup>();
            UICtrlPair pair3=starBar.GetComponent<UICtrlPair>();
            starSlider = pair3.GetCtrlComponent<Slider>("Slider");
            // These Star1 to Star3 come from the star bar's own pair and are separate from the
            // large Star1 to Star3 found through pair0 further down.
            barStar1 = pair3.GetCtrl("Star1");
            barStar2 = pair3.GetCtrl("Star2");
            barStar3 = pair3.GetCtrl("Star3");
            barStarImg1 = barStar1.GetComponent<Image>();
            barStarImg2 = barStar2.GetComponent<Image>();
            barStarImg3 = barStar3.GetComponent<Image>();
            barStarTrans1 = barStar1.transform;
            barStarTrans2 = barStar2.transform;
            barStarTrans3 = barStar3.transform;
            barStarWhiteShine1 = pair3.GetCtrlComponent<Image>("StarWhiteShine1");
            barStarWhiteShine2 = pair3.GetCtrlComponent<Image>("StarWhiteShine2");
            barStarWhiteShine3 = pair3.GetCtrlComponent<Image>("StarWhiteShine3");
            
            starBarTextGroup = pair0.GetCtrl("StarBarTextGroup");
            starBarTextGroupCg = starBarTextGroup.GetComponent<CanvasGroup>();
            UICtrlPair pair4=starBarTextGroup.GetComponent<UICtrlPair>();
            roundLimit2 = pair4.GetCtrlComponent<Text>("RoundLimit2");
            roundLimit3 = pair4.GetCtrlComponent<Text>("RoundLimit3");
            
            boxPanel = pair0.GetCtrl("BoxPanel");
            boxPanelTs = boxPanel.GetComponent<TweenScale>();
            boxPanelCg = boxPanel.GetComponent<CanvasGroup>();
            boxIcon = pair0.GetCtrlComponent<Image>("BoxIcon");
            
            winParticle = pair0.GetCtrl("WinParticle");
            winParticleTp = winParticle.GetComponent<TweenPosition>();
            taskPanel = pair0.GetCtrlComponent<CombatTaskPanel>("TaskPanel");
            stageText = pair0.GetCtrlComponent<Text>("StageText");
            stageTextTa = stageText.GetComponent<TweenAlpha>();
            winLight1 = pair0.GetCtrl("WinLight1");
            winLight2 = pair0.GetCtrl("WinLight2");
            winLightTrans1 = winLight1.transform;
            winLightTrans2 = winLight2.transform;
            winLightTs1 = winLight1.GetComponent<TweenScale>();
            winLightTs2 = winLight2.GetComponent<TweenScale>();
            winLightTp1 = winLight1.GetComponent<TweenPosition>();
            winLightTp2 = winLight2.GetComponent<TweenPosition>();
            ribbonBack1 = pair0.GetCtrl("RibbonBack1");
            ribbonBack2 = pair0.GetCtrl("RibbonBack2");
            ribbonText = pair0.GetCtrl("RibbonText");
            ribbonTextTrans = ribbonText.transform;
            ribbonBackTp1 = ribbonBack1.GetComponent<TweenPosition>();
            ribbonBackTp2 = ribbonBack2.GetComponent<TweenPosition>();
            ribbonTextTa = ribbonText.GetComponent<TweenAlpha>();
            ribbonTextTs = ribbonText.GetComponent<TweenScale>();
            ribbonTextTp = ribbonText.GetComponent<TweenPosition>();
            star1 = pair0.GetCtrl("Star1");
            star2 = pair0.GetCtrl("Star2");
            star3 = pair0.GetCtrl("Star3");
            starImg1 = star1.GetComponent<Image>();
            starImg2 = star2.GetComponent<Image>();
            starImg3 = star3.GetComponent<Image>();
            starBack1 = pair0.GetCtrl("StarBack1");
            starBack2 = pair0.GetCtrl("StarBack2");
            starBack3 = pair0.GetCtrl("StarBack3");
            starTrans1 = star1.transform;
            starTrans2 = star2.transform;
            starTrans3 = star3.transform;
            starBackTrans1 = starBack1.transform;
            starBackTrans2 = starBack2.transform;
            starBackTrans3 = starBack3.transform;
            starTs1 = star1.GetComponent<TweenScale>();
            starTs2 = star2.GetComponent<TweenScale>();
            starTs3 = star3.GetComponent<TweenScale>();
            starTp1 = star1.GetComponent<TweenPosition>();
            starTp2 = star2.GetComponent<TweenPosition>();
            starTp3 = star3.GetComponent<TweenPosition>();
            starBackTs1 = starBack1.GetComponent<TweenScale>();
            starBackTs2 = starBack2.GetComponent<TweenScale>();
            starBackTs3 = starBack3.GetComponent<TweenScale>();
            starBackTp1 = starBack1.GetComponent<TweenPosition>();
            starBackTp2 = starBack2.GetComponent<TweenPosition>();
            starBackTp3 = starBack3.GetComponent<TweenPosition>();
            starWhiteShine1 = pair0.GetCtrlComponent<Image>("StarWhiteShine1");
            starWhiteShine2 = pair0.GetCtrlComponent<Image>("StarWhiteShine2");
            starWhiteShine3 = pair0.GetCtrlComponent<Image>("StarWhiteShine3");
            // Only masks 1 and 2 are prepared here. They are the two whose material _FlashAmount
            // PlayLevelUpEffectRoutine animates.
            SetLevelUpMaskMat();
        }
        /// <summary>
        /// Becoming active blocks clicks on the back image and restarts the shine-back fade.
        /// Becoming inactive hides every effect and makes the box panel transparent. Clicks are
        /// accepted again only after SetDefaultState, which runs when the fade finishes.
        /// </summary>
        protected override void OnSetActiveByStyle (bool active)
        {
            XLua.DelegateBridge __Gen_Delegate_Imp39 = __Hotfix0_OnSetActiveByStyle;
            if (null!=__Gen_Delegate_Imp39)
            {
                __Gen_Delegate_Imp39.__Gen_Delegate_Imp39(this, active);
                return;
            }
            
            if (active)
            {
                SetControllable(false);
                shineBack.gameObject.SetActive(true);
                if (null != shineBackTa)
                {
                    shineBackTa.RePlay(true);
                }
            }else
            {
                HideAllEffect();
                if (null!=boxPanelCg)
                {
                    boxPanelCg.alpha=0;
                }
            }
        }
        /// <summary>
        /// Stores the inputs and builds the static parts of the screen, then stops the background
        /// music and plays the victory sound. SetExpBarShow and SetStarBarShow start coroutines
        /// from inside this call, so the dialog's GameObject must already be active, because Unity
        /// does not start coroutines on an inactive object.
        /// </summary>
        public void SetData (Swift.Lib.Dbase result, List<Swift.Lib.Dbase> rewardLs, int boxType)
        {
            XLua.DelegateBridge __Gen_Delegate_Imp103 = __Hotfix0_SetData;
            if (null!=__Gen_Delegate_Imp103)
            {
                __Gen_Delegate_Imp103.__Gen_Delegate_Imp103(this, result, rewardLs, boxType);
                return;
            }
            
            combatRecord = result;
            rewardLst = rewardLs;
            this.boxType = boxType;
            combatType = 1;
            
            // The star sprites are set before SetStarShow so they are in place when the stars
            // start to animate.
            SetStarImg();
            SetStarShow();
            SetStageShow();
            SetExpBarShow();
            SetBoxShow();
            
            SoundMgr.Instance.StopBackGroundMusic();
            SoundMgr.Instance.PlayShot("victory");
        }
        
        private void SetLevelUpMaskMat()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_SetLevelUpMaskMat;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            DlgUtil.SetImageFlash(levelUpMask1);
            DlgUtil.SetImageFlash(levelUpMask2);
        }

        /// <summary>
        /// Reads the stage id from the record, then uses a fixed count of three stars and a score
        /// of 0. The star bar is built only when the stage config exists.
        /// </summary>
        private void SetStarShow()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_SetStarShow;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            if (combatRecord == null)
            {
                return;
            }
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }
            PlayerData p = PlayerMgr.Instance.Player;
            int stageId = combatRecord.QueryInt("stage");
            int score = 0;
            // With starCount 3 and score 0, SetStarPanelShow activates all three stars, and
            // SetStarProgressRoutine gets curRounds equal to the limit, so the target fill is 2.0
            // and neither cap applies.
            int starCount = 3;
            SetStarPanelShow(starCount);
            StageInfo info = ConfigMgr.Instance.GetStage(stageId);
            if (info != null)
            {
                SetStarBarShow(starCount, score, info);
            }
        }

        /// <summary>
        /// Writes the localised stage number into the stage text. The text stays hidden until
        /// PlaySecondEffect activates it.
        /// </summary>
        private void SetStageShow()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_SetStageShow;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            if (combatRecord == null)
            {
                return;
            }
            StageInfo info = ConfigMgr.Instance.GetStage(combatRecord.QueryInt("stage"));
            if (info != null)
            {
                stageText.text = LanguageMgr.Instance.FormatValue("StageNumber", info.StageNumber);
            }
        }

        /// <summary>
        /// Picks one sprite name for all six stars (three large, three on the bar) when the current
        /// stage difficulty is 2, and the other name for any other difficulty.
        /// </summary>
        private void SetStarImg()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_SetStarImg;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            if (PlayerMgr.Instance.CurrentStageDiffculty==2)
            {
                starImg1.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                starImg2.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                starImg3.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                barStarImg1.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                barStarImg2.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                barStarImg3.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
            }
            else
            {
                starImg1.sprite = UIPublicAtlas.Instance.GetSprite("星");
                starImg2.sprite = UIPublicAtlas.Instance.GetSprite("星");
                starImg3.sprite = UIPublicAtlas.Instance.GetSprite("星");
                barStarImg1.sprite = UIPublicAtlas.Instance.GetSprite("星");
                barStarImg2.sprite = UIPublicAtlas.Instance.GetSprite("星");
                barStarImg3.sprite = UIPublicAtlas.Instance.GetSprite("星");
            }
        }

        /// <summary>
        /// Activates the first starCount stars; for example, 2 shows star1 and star2 and hides
        /// star3. It then restarts the scale tween and white flash on each active star. A star
        /// without a TweenScale stays visible but gets no animation or flash.
        /// </summary>
        private void SetStarPanelShow(int starCount)
        {
            XLua.DelegateBridge __Gen_Delegate_Imp41 = __Hotfix0_SetStarPanelShow;
            if (null!=__Gen_Delegate_Imp41)
            {
                __Gen_Delegate_Imp41.__Gen_Delegate_Imp41(this, starCount);
                return;
            }
            
            star1.SetActive(starCount>=1);
            star2.SetActive(starCount>=2);
            star3.SetActive(starCount>=3);
            if (star1.activeSelf && null!=starTs1)
            {
                starTs1.RePlay(true);
                SetStarFlashAmount(starTs1, starWhiteShine1);
            }
            if (star2.activeSelf && null!=starTs2)
            {
                starTs2.RePlay(true);
                SetStarFlashAmount(starTs2, starWhiteShine2);
            }
            if (star3.activeSelf && null!=starTs3)
            {
                starTs3.RePlay(true);
                SetStarFlashAmount(starTs3, starWhiteShine3);
            }
        }
        
        /// <summary>
        /// Flashes a white overlay in time with a star's scale tween. After ts.delay, the overlay's
        /// CanvasGroup alpha goes from 0 to 1 over half the tween's duration, then from 1 to 0 over
        /// the other half. Example: delay 0.2 and duration 0.6 fade in from 0.2 s to 0.5 s and out
        /// from 0.5 s to 0.8 s. Both value tweens run on this dialog's GameObject; an overlay
        /// without a CanvasGroup is left unchanged.
        /// </summary>
        private void SetStarFlashAmount(TweenScale ts,Image img)
        {
            XLua.DelegateBridge __Gen_Delegate_Imp23 = __Hotfix0_SetStarFlashAmount;
            if (null!=__Gen_Delegate_Imp23)
            {
                __Gen_Delegate_Imp23.__Gen_Delegate_Imp23(this, ts, img);
                return;
            }
            float delay = ts.delay;
            float duration = ts.duration / 2;
            
            CanvasGroup cg=img.GetComponent<CanvasGroup>();
            
            ItweenUtils.Value0To1(gameObject, duration, t =>
            {
                if (null!=cg)
                {
                    cg.alpha=t;
                }
            }).Delay(delay).Start();
            ItweenUtils.Value1To0(gameObject, duration, t =>
            {
                if (null!=cg)
                {
                    cg.alpha=t;
                }
            }).Delay(duration + delay).Start();
        }

        /// <summary>
        /// Empties the star slider, labels the two lower thresholds, and starts two coroutines: the
        /// slider fill and the bar-star pop-in.
        /// </summary>
        private void SetStarBarShow(int starCount, int score, StageInfo info)
        {
            XLua.DelegateBridge __Gen_Delegate_Imp468 = __Hotfix0_SetStarBarShow;
            if (null!=__Gen_Delegate_Imp468)
            {
                __Gen_Delegate_Imp468.__Gen_Delegate_Imp468(this, starCount, score, info);
                return;
            }
            
            starSlider.value = 0f;
            if (combatType==2)
            {
                roundLimit2.text=(LanguageMgr.Instance.GetValue("WIN"));
                roundLimit3.text=(LanguageMgr.Instance.GetValue("WIN"));
            }else
            {
                // The thresholds are 75% and 50% of the stage's round limit, truncated by the int
                // cast: a limit of 20 gives 15 and 10, and a limit of 7 gives 5 and 3.
                roundLimit2.text = (((int)(info.roundLimit * 0.75f)).ToString());
                roundLimit3.text = (((int)(info.roundLimit * 0.5f)).ToString());
            }
            
            SetStarProgress(starCount, score,info.roundLimit);
            StartCoroutine(SetBarStarShow(starCount));
        }
        
        private void SetStarProgress(int starCount, int score,int limit)
        {
            XLua.DelegateBridge __Gen_Delegate_Imp253 = __Hotfix0_SetStarProgress;
            if (null!=__Gen_Delegate_Imp253)
            {
                __Gen_Delegate_Imp253.__Gen_Delegate_Imp253(this, starCount, score, limit);
                return;
            }
            
            StartCoroutine(_SetStarProgress(starCount, score, limit));
        }

        /// <summary>
        /// Returns the bridge's enumerator when one is set, otherwise the plain routine.
        /// StartCoroutine in SetStarProgress runs whichever comes back; the other coroutine
        /// wrappers below follow the same pattern.
        /// </summary>
        private IEnumerator _SetStarProgress(int starCount, int score,int limit)
        {
            XLua.DelegateBridge __Gen_Delegate_Imp532 = __Hotfix0__SetStarProgress;
            if (null!=__Gen_Delegate_Imp532)
            {
                return __Gen_Delegate_Imp532.__Gen_Delegate_Imp532(this, starCount, score, limit);
            }
            return SetStarProgressRoutine(starCount, score, limit);
        }

        /// <summary>
        /// Waits 0.5 s, then animates the star slider from 0 to curRounds / (limit / 2). The fill
        /// is capped at 0.48 with fewer than two stars and at 0.92 with fewer than three. Example:
        /// limit 20 and score 5 give 15 / 10 = 1.5, capped to 0.92 for two stars or 0.48 for one.
        /// With three stars nothing is capped here, and the Slider clamps the value to its maximum.
        /// </summary>
        private IEnumerator SetStarProgressRoutine(int starCount, int score,int limit)
        {
            yield return new WaitForSeconds(0.5f);
            
            // Negative results become 0, so a score above the limit leaves the bar empty.
            int curRounds = (limit - score);
            if (curRounds<0)
            {
                curRounds=0;
            }     
            
            float targetPer = 1f * curRounds / (limit * 0.5f);
            if (starCount<2 && targetPer>0.48f)
            {
                targetPer=0.48f;
            }
            if (starCount<3 && targetPer>0.92f)
            {
                targetPer=0.92f;
            }
            ItweenUtils.ValueToSpeed(gameObject, 0, targetPer, 1f, v =>
            {
                if (null != starSlider)
                {
                    starSlider.value = v;
                }
            }).Start();
        }

        private IEnumerator SetBarStarShow(int starCount)
        {
            XLua.DelegateBridge __Gen_Delegate_Imp114 = __Hotfix0_SetBarStarShow;
            if (null!=__Gen_Delegate_Imp114)
            {
                return __Gen_Delegate_Imp114.__Gen_Delegate_Imp114(this, starCount);
            }
            return SetBarStarShowRoutine(starCount);
        }

        /// <summary>
        /// Waits 0.125 s, then shows the first starCount bar stars. Each one's scale tween restarts
        /// from zero scale, so the star grows in rather than starting at its previous size, and its
        /// white flash plays alongside.
        /// </summary>
        private IEnumerator SetBarStarShowRoutine(int starCount)
        {
            yield return new WaitForSeconds(0.125f);
            
            barStar1.SetActive(starCount>=1);
            barStar2.SetActive(starCount>=2);
            barStar3.SetActive(starCount>=3);
            TweenScale ts1 = barStar1.GetComponent<TweenScale>();
            TweenScale ts2 = barStar2.GetComponent<TweenScale>();
            TweenScale ts3 = barStar3.GetComponent<TweenScale>();
            if (ts1 != null && barStar1.activeSelf)
            {
                ts1.ResetToBeginning();
                barStarTrans1.localScale = Vector3.zero;
                ts1.PlayForward();
                SetStarFlashAmount(ts1, barStarWhiteShine1);
            }
            if (ts2 != null && barStar2.activeSelf)
            {
                ts2.ResetToBeginning();
                barStarTrans2.localScale = Vector3.zero;
                ts2.PlayForward();
                SetStarFlashAmount(ts2, barStarWhiteShine2);
            }
            if (ts3 != null && barStar3.activeSelf)
            {
                ts3.ResetToBeginning();
                barStarTrans3.localScale = Vector3.zero;
                ts3.PlayForward();
                SetStarFlashAmount(ts3, barStarWhiteShine3);
            }
        }

        /// <summary>
        /// Shows "+N" with the gained experience and starts the animated fill. Example: a type 3
        /// reward with num 120 shows "+120".
        /// </summary>
        private void SetExpBarShow()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_SetExpBarShow;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            expAddText.text=(string.Format("+{0}", GetAddExpCount()));
            SetExpProgress();
        }

        private void SetExpProgress()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_SetExpProgress;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            StartCoroutine(_SetExpProgress());
        }

        private IEnumerator _SetExpProgress()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp32 = __Hotfix0__SetExpProgress;
            if (null!=__Gen_Delegate_Imp32)
            {
                return __Gen_Delegate_Imp32.__Gen_Delegate_Imp32(this);
            }
            return SetExpProgressRoutine();
        }

        /// <summary>
        /// Animates the experience bar from the record's pre-battle level and experience through
        /// the gained amount, levelling up on the way. It waits 0.075 s, shows the starting state,
        /// and waits another 0.5 s. It then adds a chunk each frame until the gain is used up,
        /// shows the player's current level, and places the particle at the end of the fill. It
        /// stops early when there is no record, no player or no level config, or when the maximum
        /// level is reached.
        /// </summary>
        private IEnumerator SetExpProgressRoutine()
        {
            if (combatRecord == null)
            {
                yield break;
            }
            yield return new WaitForSeconds(0.075f);
            
            if (PlayerMgr.Instance.Player == null)
            {
                yield break;
            }
            // maxExp is the player's current experience from the profile; the final step snaps the
            // display to this value.
            int maxExp = PlayerMgr.Instance.Player.Profile.Exp;
            int maxLv = GlobalConst.PlayerMaxLevel;
            int preExp = combatRecord.QueryInt("lastExp");
            int preLv = combatRecord.QueryInt("lastLv");
            int addExp = GetAddExpCount();
            int curExpToShow = 0;
            
            int curExp = preExp;
            int curLv = preLv;
            
            
            
            // speed spreads the gain over about returnTime seconds. Example: a gain of 300 gives
            // 600 per second, about 10 per frame at 60 fps, so the loop runs for about 30 frames.
            // Mathf.Max below keeps each step at least 1, so a gain smaller than one frame's share
            // still advances.
            float returnTime = 0.5f;
            float speed = GetAddExpCount() / returnTime;
            
            LevelUpInfo info = ConfigMgr.Instance.GetLevelUpInfo(curLv);
            if (info == null)
            {
                yield break;
            }
            levelText.text = curLv.ToString();
            ShowExpProgressPer(false, curExp, curLv, info);
            
            yield return new WaitForSeconds(0.5f);
            
            while (curExpToShow < addExp)
            {
                int curIncrease = Mathf.Max(1, (int) (speed * Time.deltaTime));
                curExp += curIncrease;
                curExpToShow += curIncrease;
                
                // At most one level is crossed per frame. Example: 80 of 100 plus a step of 30
                // gives 110, so the level rises and 10 carries over. Each crossing starts its own
                // level-up effect coroutine, and the next level's requirement is loaded for the
                // following frames.
                if (curExp >= info.nextLevelExp)
                {
                    curLv++;
                    curExp -= info.nextLevelExp;
                    StartCoroutine(PlayLevelUpEffect());
                    
                    // At the maximum level the bar is shown full and the routine ends at once,
                    // skipping the final level text and particle placement below.
                    if (curLv >= maxLv)
                    {
                        ShowExpProgressPer(true, curExp, maxLv, null);
                        SoundMgr.Instance.PlayShot("expFull");
                        yield break;
                    }
                    
                    info = ConfigMgr.Instance.GetLevelUpInfo(curLv);
                    if (info == null)
                    {
                        yield break;
                    }
                    
                    SoundMgr.Instance.PlayShot("expFull");
                }
                
                // The last step can overshoot the gain, so once the gain is used up the profile's
                // experience replaces the accumulated value.
                if (curExpToShow >= addExp)
                {
                    curExp = maxExp;
                }
                ShowExpProgressPer(false, curExp, curLv, info);
                
                yield return new WaitForEndOfFrame();
            }
            
            // The final level text comes from the profile rather than from the counted curLv.
            if (PlayerMgr.Instance.Player != null)
            {
                levelText.text = PlayerMgr.Instance.Player.Profile.Level.ToString();
            }

			// Places the particle at the filled end of the slider using width × (value − 0.5) +
			// 30. Example: width 600 and value 0.75 give 180; value 0.5 gives 30.
			float offSet = 30;
			float ep = (float)(expSliderRt.rect.width * (expSlider.value - 0.5f) + offSet);
			expParticleTrans.localPosition = new Vector3(ep, expBarTrans.localPosition.y, 0);
			if (showExpParticle)
	        {
	            expParticle.SetActive(true);
	        }
        }

        /// <summary>
        /// With isMaxLv it shows the maximum level, "100%" and "0/0" with a full bar, whatever the
        /// other arguments are. Otherwise it needs info and shows curExp out of info.nextLevelExp.
        /// </summary>
        private void ShowExpProgressPer(bool isMaxLv, int curExp, int curLv, LevelUpInfo info)
        {
            XLua.DelegateBridge __Gen_Delegate_Imp533 = __Hotfix0_ShowExpProgressPer;
            if (null!=__Gen_Delegate_Imp533)
            {
                __Gen_Delegate_Imp533.__Gen_Delegate_Imp533(this, isMaxLv, curExp, curLv, info);
                return;
            }
            
            if (isMaxLv)
            {
                levelText.text=(GlobalConst.PlayerMaxLevel.ToString());
                expProgressPer.text=("100%");
                expCurText.text=(string.Format("{0}/{1}", 0, 0));
                expSlider.value=1f;
                return;
            }
            if (info == null)
            {
                return;
            }
            
            // The percentage text uses the clamped ratio. The slider maps the raw ratio onto 0.06
            // to 1.0, so an empty level still shows a sliver. Example: 50 of 100 gives "50%" and a
            // slider value of 0.53.
            float per = Mathf.Clamp01(1f * curExp / info.nextLevelExp);
            levelText.text=(curLv.ToString());
            expProgressPer.text = (string.Format("{0}%", (int) (100 * per)));
            expCurText.text = (string.Format("{0}/{1}", curExp, info.nextLevelExp));
            expSlider.value = 0.94f * curExp / info.nextLevelExp + 0.06f;
        }

        private IEnumerator PlayLevelUpEffect()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp32 = __Hotfix0_PlayLevelUpEffect;
            if (null!=__Gen_Delegate_Imp32)
            {
                return __Gen_Delegate_Imp32.__Gen_Delegate_Imp32(this);
            }
            return PlayLevelUpEffectRoutine();
        }

        /// <summary>
        /// Waits for the end of the frame and shows the three masks. It drives _FlashAmount on
        /// masks 1 and 2 from 1 to 0 over 0.25 s and replays the mask tweens. It then hides masks 1
        /// and 2 after 0.25 s and mask 3 after a further 0.12 s. Several level-ups in quick
        /// succession run overlapping copies, and an earlier copy can hide the masks while a later
        /// one is still playing.
        /// </summary>
        private IEnumerator PlayLevelUpEffectRoutine()
        {
            yield return new WaitForEndOfFrame();
            
            levelUpMask1.gameObject.SetActive(true);
            levelUpMask2.gameObject.SetActive(true);
            levelUpMask3.gameObject.SetActive(true);
            ItweenUtils.Value1To0(gameObject, 0.25f, v =>
            {
                if (null!=levelUpMask1)
                {
                    levelUpMask1.material.SetFloat("_FlashAmount", v);
                }
                if (null!=levelUpMask2)
                {
                    levelUpMask2.material.SetFloat("_FlashAmount", v);
                }
            }).Start();
            if (null!=levelUpMaskTa1)
            {
                levelUpMaskTa1.RePlay(true);
            }
            if (null!=levelUpMaskTa2)
            {
                levelUpMaskTa2.RePlay(true);
            }
            if (null!=levelUpMaskTs3)
            {
                levelUpMaskTs3.RePlay(true);
            }
            if (null!=levelUpMaskTa3)
            {
                levelUpMaskTa3.RePlay(true);
            }
            
            yield return new WaitForSeconds(0.25f);
            
            levelUpMask1.gameObject.SetActive(false);
            levelUpMask2.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.12f);
            
            levelUpMask3.gameObject.SetActive(false);
        }

        /// <summary>
        /// Returns the num of the first entry in the record's "reward" array whose type is 3,
        /// skipping null entries and ignoring any later type 3 entries. It returns 0 when the array
        /// is missing or has no such entry. SetExpBarShow and the experience routine both call it
        /// on the same record, so the "+N" text and the fill agree.
        /// </summary>
        private int GetAddExpCount()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp96 = __Hotfix0_GetAddExpCount;
            if (null!=__Gen_Delegate_Imp96)
            {
                return __Gen_Delegate_Imp96.__Gen_Delegate_Imp96(this);
            }
            
            int award = 0;
            Swift.Lib.Dbase[] arr = combatRecord.QueryDbaseArray("reward");
            if (arr != null)
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    Swift.Lib.Dbase rewardDb = arr[i];
                    if (rewardDb != null)
                    {
                        if (rewardDb.QueryInt("type") == 3)
                        {
                            award = rewardDb.QueryInt("num");
                            break;
                        }
                    }
                }
            }
            return award;
        }

        /// <summary>
        /// Puts every animated object back to its starting state before the first stage plays. The
        /// click count restarts at zero and clicks are accepted again; the box panel is transparent
        /// and the stage text hidden. Lights, win particle, ribbon text and star backs are active
        /// at their default positions, with their position tweens disabled so they stay put until
        /// PlaySecondEffect replays them.
        /// </summary>
        private void SetDefaultState()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_SetDefaultState;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            clickTimes = 0;
            showExpParticle = true;
            SetControllable(true);
            shineBack.gameObject.SetActive(false);
            if (null!=boxPanelCg)
            {
                boxPanelCg.alpha=0f;
            }            
            stageText.gameObject.SetActive(false);
            winLight1.SetActive(true);
            winLight2.SetActive(true);
            winLightTrans1.localPosition = winLightDefaultPos;
            winLightTrans2.localPosition = winLightDefaultPos;
            winParticle.transform.localPosition = winLightDefaultPos;
            winParticle.gameObject.SetActive(true);
            ribbonBack1.SetActive(false);
            ribbonBack2.SetActive(false);
            ribbonText.SetActive(true);
            ribbonTextTrans.localPosition = ribbonTextDefaultPos;
            starTrans1.localPosition = starDefaultPos1;
            starTrans2.localPosition = starDefaultPos2;
            starTrans3.localPosition = starDefaultPos3;
            starBackTrans1.localPosition = starDefaultPos1;
            starBackTrans2.localPosition = starDefaultPos2;
            starBackTrans3.localPosition = starDefaultPos3;
            starTp1.enabled=false;
            starTp2.enabled = false;
            starTp3.enabled = false;
            starBackTp1.enabled = false;
            starBackTp2.enabled = false;
            starBackTp3.enabled = false;

            starBack1.SetActive(true);
            starBack2.SetActive(true);
            starBack3.SetActive(true);
            // Zero scale hides the spine until SetWinSpineScaleRoutine sets it to 100 after 0.32
            // s. The alpha below undoes the zero alpha left by HideAllEffect or the second-stage
            // fade.
            winSpineTrans.localScale = Vector3.zero;
            winSpineTrans.localPosition = winSpineDefaultPos;
            if (winSpine.skeleton != null)
            {
                winSpine.skeleton.a = 1;
            }
        }

        /// <summary>
        /// Runs when the shine-back fade ends. The reset has to come before PlayFirstEffect, which
        /// starts from the default positions and the zero spine scale.
        /// </summary>
        private void PlayActiveEffect()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_PlayActiveEffect;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            SetDefaultState();
            PlayFirstEffect();
        }

        /// <summary>
        /// Only the back image's raycast target is toggled, which decides whether its click
        /// listener can fire at all.
        /// </summary>
        private void SetControllable(bool able)
        {
            XLua.DelegateBridge __Gen_Delegate_Imp39 = __Hotfix0_SetControllable;
            if (null!=__Gen_Delegate_Imp39)
            {
                __Gen_Delegate_Imp39.__Gen_Delegate_Imp39(this, able);
                return;
            }
            
            back.raycastTarget = able;
        }

        /// <summary>
        /// First stage. It starts the win spine's "start" animation once, queues "keep" to loop
        /// after it, and schedules the spine's scale-up. It replays the light, ribbon-text and
        /// star-back scale tweens and fades the experience bar and its text in over 0.1 s. It sets
        /// the star bar to transparent so DelayShowStarBar can fade it in 0.2 s later. The task
        /// panel is filled last.
        /// </summary>
        private void PlayFirstEffect()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_PlayFirstEffect;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            winSpine.gameObject.SetActive(true);
            winSpine.state.SetAnimation(0, "start", false);
            winSpine.state.AddAnimation(0, "keep", true, 0);
            StartCoroutine(SetWinSpineScale());
            
            if (winLightTs1 != null)
            {
                winLightTs1.RePlay(true);
            }
            if (winLightTs2 != null)
            {
                winLightTs2.RePlay(true);
            }
            if (ribbonTextTa != null)
            {
                ribbonTextTa.RePlay(true);
            }
            if (ribbonTextTs != null)
            {
                ribbonTextTs.RePlay(true);
            }
            if (starBackTs1 != null)
            {
                starBackTs1.RePlay(true);
            }
            if (starBackTs2 != null)
            {
                starBackTs2.RePlay(true);
            }
            if (starBackTs3 != null)
            {
                starBackTs3.RePlay(true);
            }
            ItweenUtils.ValueTo(gameObject, 0, 1, 0.1f, a =>
            {
                if (null != expBarCg)
                {
                    expBarCg.alpha = a;
                }
                if (null != expBarTextGroupCg)
                {
                    expBarTextGroupCg.alpha = a;
                }
            }).Start();
            if (null!=starBarCg)
            {
                starBarCg.alpha=(0f);
            }
            if (null!=starBarTextGroupCg)
            {
                starBarTextGroupCg.alpha=(0f);
            }
            StartCoroutine(DelayShowStarBar());
            TweenScale ts0 = expBar.GetComponent<TweenScale>();
            ts0.RePlay(true);
            TweenScale ts1 = expBarTextGroup.GetComponent<TweenScale>();
            ts1.RePlay(true);
            TweenScale ts2 = starBar.GetComponent<TweenScale>();
            ts2.RePlay(true);
            TweenScale ts3 = starBarTextGroup.GetComponent<TweenScale>();
            ts3.RePlay(true);
            ShowTaskPanel();
        }

        private IEnumerator DelayShowStarBar()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp32 = __Hotfix0_DelayShowStarBar;
            if (null!=__Gen_Delegate_Imp32)
            {
                return __Gen_Delegate_Imp32.__Gen_Delegate_Imp32(this);
            }
            return DelayShowStarBarRoutine();
        }

        /// <summary>
        /// Waits 0.2 s, then raises the star bar and its text from alpha 0 to 1 over 0.1 s, so the
        /// star bar appears after the experience bar.
        /// </summary>
        private IEnumerator DelayShowStarBarRoutine()
        {
            yield return new WaitForSeconds(0.2f);
             ItweenUtils.ValueTo(gameObject, 0, 1, 0.1f, a =>
             {
                 if (null != starBarCg)
                 {
                     starBarCg.alpha = a;
                 }
                if (null != starBarTextGroupCg)
                {
                    starBarTextGroupCg.alpha = a;
                }
             }).Start();
        }

        /// <summary>
        /// Second stage, run on the first click. With no rewards it hides everything and leaves at
        /// once through OnReturnBtn, so the dialog closes before a second click can reach
        /// PlayThirdEffect. Otherwise it fades the bars and win spine out over 0.5 s, fades the box
        /// panel in over 0.2 s with its scale tween, shows the stage text, and replays the position
        /// tweens that move the lights, particle, ribbons, spine and stars.
        /// </summary>
        private void PlaySecondEffect()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_PlaySecondEffect;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            if (rewardLst.Count <= 0)
            {
                HideAllEffect();
                if (null != boxPanelCg)
                {
                    boxPanelCg.alpha = 0;
                }
                OnReturnBtn();

                return;
            }

            ItweenUtils.ValueTo(gameObject, 1, 0, 0.5f, a =>
            {
                if (null!=expBarCg)
                {
                    expBarCg.alpha = a;
                }
                if (null!=starBarCg)
                {
                    starBarCg.alpha = a;
                }
                if (null!=expBarTextGroupCg)
                {
                    expBarTextGroupCg.alpha = a;
                }
                if (null!=starBarTextGroupCg)
                {
                    starBarTextGroupCg.alpha = a;
                }
                if (winSpine.skeleton != null)
                {
                    winSpine.skeleton.a = a;
                }
            }).Start();

            // Clearing the flag stops the experience routine from turning the particle back on if
            // it is still running.
            showExpParticle = false;
            expParticle.SetActive(false);
            // This fade runs on the box panel's GameObject rather than the dialog's, so
            // HideAllEffect can stop it with StopTween(boxPanel).
            ItweenUtils.Value0To1(boxPanel, 0.2f, a =>
            {
                if (null!=boxPanelCg)
                {
                    boxPanelCg.alpha = a;
                }
            }).Start();
            if (null!=boxPanelTs)
            {
                boxPanelTs.RePlay(true);
            }
            levelUpMask1.gameObject.SetActive(false);
            levelUpMask2.gameObject.SetActive(false);
            levelUpMask3.gameObject.SetActive(false);
            stageText.gameObject.SetActive(true);
            if (null!=stageTextTa)
            {
                stageTextTa.RePlay(true);
            }
            if (winLightTp1 != null)
            {
                winLightTp1.RePlay(true);
            }
            if (winLightTp2 != null)
            {
                winLightTp2.RePlay(true);
            }
            if (winParticleTp != null)
            {
                winParticleTp.RePlay(true);
            }
            ribbonBack1.SetActive(true);
            if (ribbonBackTp1 != null)
            {
                ribbonBackTp1.RePlay(true);
            }
            ribbonBack2.SetActive(true);
            if (ribbonBackTp2 != null)
            {
                ribbonBackTp2.RePlay(true);
            }
            if (ribbonTextTp != null)
            {
                ribbonTextTp.RePlay(true);
            }
            if (winSpineTp != null)
            {
                winSpineTp.RePlay(true);
            }
            if (starTp1 != null)
            {
                starTp1.RePlay(true);
            }
            if (starTp2 != null)
            {
                starTp2.RePlay(true);
            }
            if (starTp3 != null)
            {
                starTp3.RePlay(true);
            }
            if(starBackTp1 != null)
            {
                starBackTp1.RePlay(true);
            }
            if (starBackTp2 != null)
            {
                starBackTp2.RePlay(true);
            }
            if (starBackTp3 != null)
            {
                starBackTp3.RePlay(true);
            }
        }
        
        /// <summary>
        /// Hides every effect and zeroes the bar and spine alphas. It runs on deactivation, on the
        /// empty-reward path and before the box dialog opens. Tweens on the box panel are stopped
        /// first so a running box fade cannot raise the alpha again. Position tweens are disabled
        /// so they stop moving objects until replayed. Setting the box panel's own alpha is left to
        /// the callers.
        /// </summary>
        private void HideAllEffect()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_HideAllEffect;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            if (null!=boxPanel)
            {
                ItweenUtils.StopTween(boxPanel);
            }
            winParticle.SetActive(false);
            expParticle.SetActive(false);
            if (null!=expBarCg)
            {
                expBarCg.alpha=0;
            }
            if (null!=expBarTextGroupCg)
            {
                expBarTextGroupCg.alpha=0;
            }
            if (null!=starBarCg)
            {
                starBarCg.alpha=0;
            }
            if (null!=starBarTextGroupCg)
            {
                starBarTextGroupCg.alpha=0;
            }
            if (winSpine.skeleton != null)
            {
                winSpine.skeleton.a = 0;
            }
            levelUpMask1.gameObject.SetActive(false);
            levelUpMask2.gameObject.SetActive(false);
            levelUpMask3.gameObject.SetActive(false);
            stageText.gameObject.SetActive(false);
            winParticleTp.enabled=false;
            winLight1.SetActive(false);
            winLight2.SetActive(false);
            winLightTp1.enabled = false;
            winLightTp2.enabled = false;
            ribbonBack1.SetActive(false);
            ribbonBack2.SetActive(false);
            ribbonText.SetActive(false);
            ribbonTextTp.enabled = false;
            star1.SetActive(false);
            star2.SetActive(false);
            star3.SetActive(false);
            starBack1.SetActive(false);
            starBack2.SetActive(false);
            starBack3.SetActive(false);
            if (winSpine.skeleton != null) {
                winSpine.skeleton.a = 0;
            }
        }

        //延迟方式解决闪烁问题
        private IEnumerator SetWinSpineScale()
        {
            // Returns the bridge's enumerator when set, otherwise the routine that grows the spine
            // after a delay.
            XLua.DelegateBridge __Gen_Delegate_Imp32 = __Hotfix0_SetWinSpineScale;
            if (null!=__Gen_Delegate_Imp32)
            {
                return __Gen_Delegate_Imp32.__Gen_Delegate_Imp32(this);
            }
            return SetWinSpineScaleRoutine();
        }

        /// <summary>
        /// After 0.32 s the spine, which SetDefaultState left at zero scale, gets a uniform scale
        /// of 100.
        /// </summary>
        private IEnumerator SetWinSpineScaleRoutine()
        {
            yield return new WaitForSeconds(0.32f);
            winSpineTrans.localScale = Vector3.one * 100f;
        }

        /// <summary>
        /// Sets the box icon from DlgUtil.GetBoxTypeSprite for the stored box type. SetData calls
        /// this after assigning boxType.
        /// </summary>
        private void SetBoxShow()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_SetBoxShow;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            if (boxIcon != null)
            {
                boxIcon.sprite = DlgUtil.GetBoxTypeSprite(boxType);
            }
        }

        /// <summary>
        /// Advances the sequence by one step per click. Clicks only arrive after SetDefaultState
        /// has re-enabled the back image. A third or later click does nothing, because clickTimes
        /// only resets in SetDefaultState.
        /// </summary>
        private void OnBackClick()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_OnBackClick;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            clickTimes++;
            if (clickTimes == 1)
            {
                PlaySecondEffect();
            }else if (clickTimes == 2)
            {
                PlayThirdEffect();
            }
        }

        private IEnumerator DelayHideBox()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp32 = __Hotfix0_DelayHideBox;
            if (null!=__Gen_Delegate_Imp32)
            {
                return __Gen_Delegate_Imp32.__Gen_Delegate_Imp32(this);
            }
            return DelayHideBoxRoutine();
        }

        /// <summary>
        /// Zeroes the box panel alpha at the end of the frame in which PlayThirdEffect opened the
        /// box dialog, rather than immediately.
        /// </summary>
        private IEnumerator DelayHideBoxRoutine()
        {
            yield return new WaitForEndOfFrame();
            if (null!=boxPanelCg)
            {
                boxPanelCg.alpha=0f;
            }
        }

        /// <summary>
        /// Third stage, on the second click. It hides the effects, then opens the box dialog with
        /// the rewards, record and box type, passing OnReturnBtn as the callback. The box panel's
        /// alpha is cleared at the end of the frame.
        /// </summary>
        private void PlayThirdEffect()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_PlayThirdEffect;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            HideAllEffect();
            DlgUtil.OpenBoxDlg(rewardLst, combatRecord, boxType, false, OnReturnBtn );
            StartCoroutine(DelayHideBox());
        }

        /// <summary>
        /// Leaves the results screen. It hides the task panel, opens MainTopDlg in the top group,
        /// and disables this dialog by the name "CombatMopupDlg", which has to match the name
        /// DlgMgr uses for it.
        /// </summary>
        private void OnReturnBtn()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_OnReturnBtn;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            if (taskPanel != null)
            {
                taskPanel.Hide();
            }
            DlgMgr.Instance.OpenDlg("MainTopDlg", DlgGroup.Top);
            DlgMgr.Instance.EnableDlg("CombatMopupDlg", false);
        }

        /// <summary>
        /// Turns the record's "finishedTask" id list into DailyTaskData entries from the player's
        /// daily task container, in the same order, and hands them to the task panel. Without a
        /// record, or with a missing or empty list, it returns and leaves the panel as it was.
        /// </summary>
        private void ShowTaskPanel()
        {
            XLua.DelegateBridge __Gen_Delegate_Imp17 = __Hotfix0_ShowTaskPanel;
            if (null!=__Gen_Delegate_Imp17)
            {
                __Gen_Delegate_Imp17.__Gen_Delegate_Imp17(this);
                return;
            }
            
            if (combatRecord == null)
            {
                return;
            }
            List<int> finishList = combatRecord.QueryList<int>("finishedTask");
            if (finishList == null || finishList.Count == 0)
            {
                return;
            }
            List<DailyTaskData> taskDataList = new List<DailyTaskData>();
            DailyTaskContainer tc = PlayerMgr.Instance.Player.DailyTask;
            for (int i = 0; i < finishList.Count; i++)
            {
                taskDataList.Add( tc.GetData(finishList[i]));
            }
            taskPanel.SetData(taskDataList);
        }
        #endregion
        
        #region ExtensionMethods
        /// <summary>
        /// These wrap the base-class Awake and OnSetActiveByStyle in methods of this class; a base
        /// call can otherwise only be written inside the derived class's own code.
        /// </summary>
        private void BaseAwake() {
            base.Awake();
        }

        private void BaseOnSetActiveByStyle(bool active) {
            base.OnSetActiveByStyle(active);
        }

        #endregion
    }
}
