/*
 * Runs the victory screen shown after a won combat. SetData stores the result, reward list and box
 * type, and fills the stars, stage texts, exp bar and box icon. Showing the dialog replays a shine
 * fade, and that fade's finish starts the first reveal animation. After that, clicks on the back
 * image move through a click counter: the first click shrinks the bars and shows the reward box
 * panel, and the second opens the box dialog. The flow ends by showing the achievement panel, when
 * the stage has achievements, and then leaving combat through CombatMgr.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Ixvera.Common;
using Ixvera.Gs;
using Spine.Unity;
using Swift.Lib;

namespace MileTro
{
    /// <summary>
    /// Victory dialog whose animation stages are driven by coroutines, tweens and the clickTimes
    /// counter, all sharing the control references resolved in Awake.
    /// </summary>
    public class CombatWinDlg : DlgScript
    {
        public CombatWinDlg()
        {
            showExpParticle = true;
        }
        /// <summary>
        /// Resolves every named control once through UICtrlPair and caches its tween, CanvasGroup
        /// and Transform components. Later methods use these cached references directly and do not
        /// look them up again.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            var ctrlPair = GetComponent<UICtrlPair>();
            back = ctrlPair.GetCtrlComponent<Image>("Back");
            // Every click on the full-screen back image goes to OnBackClick. That method advances
            // the click-count state machine that moves through the later animation stages.
            ClickTriggerListener.Get(back.gameObject).onPointerClick.AddListener((d) => { OnBackClick(); });
            shineBack = ctrlPair.GetCtrlComponent<Image>("ShineBack");
            shineBackTa = shineBack.GetComponent<TweenAlpha>();
            // Chains the reveal to the shine fade: PlayActiveEffect resets the layout and starts
            // the first effect only after this alpha tween finishes.
            shineBackTa.AddOnFinished(() => { PlayActiveEffect(); });

            winSpine = ctrlPair.GetCtrlComponent<SkeletonAnimation>("WinSpine");
            winSpineTp = winSpine.GetComponent<TweenPosition>();
            winSpineTrans = winSpine.transform;
            expBar = ctrlPair.GetCtrl("ExpBar");
            expBarTrans = expBar.transform;
            expBarCg = expBar.GetComponent<CanvasGroup>();
            var expBarUicp = expBar.GetComponent<UICtrlPair>();
            expSlider = expBarUicp.GetCtrlComponent<Slider>("Slider");
            expSliderRt = expSlider.GetComponent<RectTransform>();
            levelUpMask1 = expBarUicp.GetCtrlComponent<Image>("LevelUpMask1");
            levelUpMask2 = expBarUicp.GetCtrlComponent<Image>("LevelUpMask2");
            levelUpMask3 = expBarUicp.GetCtrlComponent<Image>("LevelUpMask3");
            levelUpMaskTa1 = levelUpMask1.GetComponent<TweenAlpha>();
            levelUpMaskTa2 = levelUpMask2.GetComponent<TweenAlpha>();
            levelUpMaskTa3 = levelUpMask3.GetComponent<TweenAlpha>();
            levelUpMaskTs3 = levelUpMask3.GetComponent<TweenScale>();
            expBarTextGroup = ctrlPair.GetCtrl("ExpBarTextGroup");
            expBarTextGroupCg = expBarTextGroup.GetComponent<CanvasGroup>();
            var expBarTextGroupUicp = expBarTextGroup.GetComponent<UICtrlPair>();
            expProgressPer = expBarTextGroupUicp.GetCtrlComponent<Text>("ProgressPer");
            levelText = expBarTextGroupUicp.GetCtrlComponent<Text>("Level");
            expAddText = expBarTextGroupUicp.GetCtrlComponent<Text>("ExpAdd");
            expCurText = expBarTextGroupUicp.GetCtrlComponent<Text>("ExpCur");
            expParticle = ctrlPair.GetCtrl("ExpParticle");
            expParticleTrans = expParticle.transform;

            starBar = ctrlPair.GetCtrl("StarBar");
            starBarCg = starBar.GetComponent<CanvasGroup>();
            var starBarUicp = starBar.GetComponent<UICtrlPair>();
            starSlider = starBarUicp.GetCtrlComponent<Slider>("Slider");
            barStar1 = starBarUicp.GetCtrl("Star1");
            barStar2 = starBarUicp.GetCtrl("Star2");
            barStar3 = starBarUicp.GetCtrl("Star3");
            barStarImg1 = barStar1.GetComponent<Image>();
            barStarImg2 = barStar2.GetComponent<Image>();
            barStarImg3 = barStar3.GetComponent<Image>();
            barStarTrans1 = barStar1.transform;
            barStarTrans2 = barStar2.transform;
            barStarTrans3 = barStar3.transform;
            barStarWhiteShine1 = starBarUicp.GetCtrlComponent<Image>("StarWhiteShine1");
            barStarWhiteShine2 = starBarUicp.GetCtrlComponent<Image>("StarWhiteShine2");
            barStarWhiteShine3 = starBarUicp.GetCtrlComponent<Image>("StarWhiteShine3");
            starBarTextGroup = ctrlPair.GetCtrl("StarBarTextGroup");
            starBarTextGroupCg = starBarTextGroup.GetComponent<CanvasGroup>();
            var starBarTextGroupUicp = starBarTextGroup.GetComponent<UICtrlPair>();
            roundLimit2 = starBarTextGroupUicp.GetCtrlComponent<Text>("RoundLimit2");
            roundLimit3 = starBarTextGroupUicp.GetCtrlComponent<Text>("RoundLimit3");

            boxPanel = ctrlPair.GetCtrl("BoxPanel");
            boxPanelTs = boxPanel.GetComponent<TweenScale>();
            boxPanelCg = boxPanel.GetComponent<CanvasGroup>();
            boxIcon = ctrlPair.GetCtrlComponent<Image>("BoxIcon");

            winParticle = ctrlPair.GetCtrl("WinParticle");
            winParticleTp = winParticle.GetComponent<TweenPosition>();

            stageText = ctrlPair.GetCtrlComponent<Text>("StageText");
            stageTextTa = stageText.GetComponent<TweenAlpha>();

            costTextTipTa = ctrlPair.GetCtrlComponent<TweenAlpha>("CostTextTip");
            costTextTipText = ctrlPair.GetCtrlComponent<Text>("CostTextTip");
            costText = ctrlPair.GetCtrlComponent<Text>("CostText");
            costTextTa = ctrlPair.GetCtrlComponent<TweenAlpha>("CostText");

            maxDamageTipTa = ctrlPair.GetCtrlComponent<TweenAlpha>("MaxDamageTip");
            maxDamageTipText = ctrlPair.GetCtrlComponent<Text>("MaxDamageTip");
            maxDamageText = ctrlPair.GetCtrlComponent<Text>("MaxDamageText");
            maxDamageTextTa = ctrlPair.GetCtrlComponent<TweenAlpha>("MaxDamageText");

            winLight1 = ctrlPair.GetCtrl("WinLight1");
            winLight2 = ctrlPair.GetCtrl("WinLight2");
            winLightTrans1 = winLight1.transform;
            winLightTrans2 = winLight2.transform;
            winLightTs1 = winLight1.GetComponent<TweenScale>();
            winLightTs2 = winLight2.GetComponent<TweenScale>();
            winLightTp1 = winLight1.GetComponent<TweenPosition>();
            winLightTp2 = winLight2.GetComponent<TweenPosition>();

            ribbonBack1 = ctrlPair.GetCtrl("RibbonBack1");
            ribbonBack2 = ctrlPair.GetCtrl("RibbonBack2");
            ribbonText = ctrlPair.GetCtrl("RibbonText");
            ribbonTextTrans = ribbonText.transform;
            ribbonBackTp1 = ribbonBack1.GetComponent<TweenPosition>();
            ribbonBackTp2 = ribbonBack2.GetComponent<TweenPosition>();
            ribbonTextTa = ribbonText.GetComponent<TweenAlpha>();
            ribbonTextTs = ribbonText.GetComponent<TweenScale>();
            ribbonTextTp = ribbonText.GetComponent<TweenPosition>();

            star1 = ctrlPair.GetCtrl("Star1");
            star2 = ctrlPair.GetCtrl("Star2");
            star3 = ctrlPair.GetCtrl("Star3");
            starImg1 = star1.GetComponent<Image>();
            starImg2 = star2.GetComponent<Image>();
            starImg3 = star3.GetComponent<Image>();
            starBack1 = ctrlPair.GetCtrl("StarBack1");
            starBack2 = ctrlPair.GetCtrl("StarBack2");
            starBack3 = ctrlPair.GetCtrl("StarBack3");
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
            starWhiteShine1 = ctrlPair.GetCtrlComponent<Image>("StarWhiteShine1");
            starWhiteShine2 = ctrlPair.GetCtrlComponent<Image>("StarWhiteShine2");
            starWhiteShine3 = ctrlPair.GetCtrlComponent<Image>("StarWhiteShine3");
            achievementPanel = ctrlPair.GetCtrlComponent<CombatAchievementPanel>("AchievementPanel");
            taskPanel = ctrlPair.GetCtrlComponent<CombatTaskPanel>("TaskPanel");
            // Prepares the materials of masks 1 and 2 so that PlayLevelUpEffect can animate their
            // _FlashAmount property.
            SetLevelUpMaskMat();
        }
        /// <summary>
        /// On show, clicks are blocked and the shine fade is replayed; clicks come back only when
        /// the fade's finish reaches SetDefaultState. On hide, every effect is cleared and the box
        /// panel is made transparent.
        /// </summary>
        protected override void OnSetActiveByStyle(bool active)
        {
            base.OnSetActiveByStyle(active);
            if (active)
            {
                // Turns off raycasts on the back image so that a click during the intro cannot
                // skip ahead before the layout is reset.
                SetControllable(false);
                shineBack.gameObject.SetActive(true);
                if (null != shineBackTa)
                {
                    shineBackTa.RePlay(true);
                }
            }
            else
            {
                HideAllEffect();
                if (null != boxPanelCg)
                {
                    boxPanelCg.alpha = 0f;
                }
            }
        }
        /// <summary>
        /// Must be called with the combat data before the reveal plays. It also starts the star and
        /// exp coroutines at once, so those run alongside the shine fade rather than after it.
        /// </summary>
        public void SetData(Dbase result, List<Dbase> rewardLs, int boxType) {
            combatResult = result;
            rewardLst = rewardLs;
            this.boxType = boxType;
            combatRecord = null;
            // combatType defaults to 1 (the normal stage case) when there is no result, and it is
            // overwritten from the result's "type" otherwise.
            combatType = 1;
            if (result != null)
            {
                // The record carries lastExp and lastLv for the exp animation and finishedTask for
                // the task panel. It stays null when the result has none, and the exp animation
                // then does nothing.
                combatRecord = result.QueryDbase("record");
                combatType = result.QueryInt("type");
            }
            // Sprites are chosen first so that the stars activated by SetStarShow already show the
            // right difficulty art.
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
            DlgUtil.SetImageFlash(levelUpMask1);
            DlgUtil.SetImageFlash(levelUpMask2);
        }
        /// <summary>
        /// Works out how many stars to show. Types 2, 3 and 4 are given a full three stars with a
        /// score of 0, while type 1 asks CombatUtil.CalcStar using the stage and score. The star
        /// bar is filled only when the player has stage data for this stage, though the star panel
        /// is shown either way.
        /// </summary>
        private void SetStarShow()
        {
            if (combatResult == null)
            {
                return;
            }
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }
            PlayerData player = PlayerMgr.Instance.Player;
            int stageId = combatResult.QueryInt("stage");
            int score = 0;
            int starCount = 0;
            if (combatType == 2 || combatType == 3 || combatType == 4)
            {
                score = 0;
                starCount = 3;
            }
            else
            {
                score = combatResult.QueryInt("score");
                starCount = CombatUtil.CalcStar(stageId, score);
            }
            SetStarPanelShow(starCount);
            StageData stageData = player.GetStageData(stageId);
            if (stageData != null)
            {
                SetStarBarShow(starCount, score, stageData.Info);
            }
        }
        /// <summary>
        /// Only type 1 fills the stage number, score and max-damage texts; every other type blanks
        /// all five texts. In type 1, when the stage config is missing, the texts keep whatever
        /// they held before.
        /// </summary>
        private void SetStageShow()
        {
            if (combatResult == null)
            {
                return;
            }
            if (combatType == 1)
            {
                var info = ConfigMgr.Instance.GetStage(combatResult.QueryInt("stage"));
                if (info != null)
                {
                    stageText.text = LanguageMgr.Instance.FormatValue("StageNumber", info.StageNumber);
                    // The score is shown as the cost value. CheckType 1 labels it as a round cost,
                    // and any other value labels it as a time cost.
                    costText.text = combatResult.QueryInt("score").ToString();
                    if (info.CheckType == 1)
                    {
                        costTextTipText.text = LanguageMgr.Instance.GetValue("RoundIsCost");
                    }
                    else
                    {
                        costTextTipText.text = LanguageMgr.Instance.GetValue("TimeIsCost");
                    }
                    // Max damage comes from the optional "stat" sub-record. Without it, both the
                    // value and its caption are blanked rather than showing 0.
                    var statData = combatResult.QueryDbase("stat");
                    if (statData != null)
                    {
                        maxDamageText.text = statData.QueryLong("maxDamage").ToString();
                        maxDamageTipText.text = LanguageMgr.Instance.GetValue("MaxDamage");
                    }
                    else
                    {
                        maxDamageText.text = string.Empty;
                        maxDamageTipText.text = string.Empty;
                    }
                }
            }
            else
            {
                stageText.text = string.Empty;
                costText.text = string.Empty;
                costTextTipText.text = string.Empty;
                maxDamageText.text = string.Empty;
                maxDamageTipText.text = string.Empty;
            }
        }
        /// <summary>
        /// Difficulty 2 switches all six star images, the three panel stars and the three bar
        /// stars, to a separate sprite name. Any other difficulty uses the default star sprite.
        /// </summary>
        private void SetStarImg()
        {
            if (PlayerMgr.Instance.CurrentStageDiffculty == 2)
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
        /// Activates the first starCount stars: 0 hides all three and anything of 3 or more shows
        /// all three. Each active star replays its scale tween and gets a white shine timed to that
        /// tween.
        /// </summary>
        private void SetStarPanelShow(int starCount)
        {
            star1.SetActive(starCount >= 1);
            star2.SetActive(starCount >= 2);
            star3.SetActive(starCount >= 3);
            if (star1.activeSelf && null != starTs1)
            {
                starTs1.RePlay(true);
                SetStarFlashAmount(starTs1, starWhiteShine1);
            }
            if (star2.activeSelf && null != starTs2)
            {
                starTs2.RePlay(true);
                SetStarFlashAmount(starTs2, starWhiteShine2);
            }
            if (star3.activeSelf && null != starTs3)
            {
                starTs3.RePlay(true);
                SetStarFlashAmount(starTs3, starWhiteShine3);
            }
        }
        /// <summary>
        /// Times the shine's CanvasGroup alpha to the star's scale tween. It fades in over the
        /// first half of the tween and out over the second half. For example, delay 0.2 and
        /// duration 0.6 give a rise from 0.2s to 0.5s and a fall from 0.5s to 0.8s. When the shine
        /// image has no CanvasGroup, both tweens run but change nothing.
        /// </summary>
        private void SetStarFlashAmount(TweenScale ts, Image img)
        {
            float delay = ts.delay;
            float duration = ts.duration / 2f;
            CanvasGroup cg = img.GetComponent<CanvasGroup>();
            // Both value tweens run on the dialog's own gameObject, not on the star, so they play
            // even while the star object is animating.
            ItweenUtils.Value0To1(gameObject, duration, (t) =>
            {
                if (null != cg)
                {
                    cg.alpha = t;
                }
            }).Delay(delay).Start();
            ItweenUtils.Value1To0(gameObject, duration, (t) =>
            {
                if (null != cg)
                {
                    cg.alpha = t;
                }
            }).Delay(duration + delay).Start();
        }
        /// <summary>
        /// Resets the bar to empty and labels the two star thresholds at 75% and 50% of the stage
        /// round limit. For example, a limit of 20 gives "15" and "10". Type 2 shows the localized
        /// WIN text in both labels instead of numbers.
        /// </summary>
        private void SetStarBarShow(int starCount, int score, StageInfo info)
        {
            starSlider.value = 0f;
            if (combatType == 2)
            {
                roundLimit2.text = LanguageMgr.Instance.GetValue("WIN");
                roundLimit3.text = LanguageMgr.Instance.GetValue("WIN");
            }
            else
            {
                // The integer cast truncates, so a limit of 15 gives 11 for the 75% label and 7
                // for the 50% label.
                roundLimit2.text = ((int)(info.roundLimit * 0.75f)).ToString();
                roundLimit3.text = ((int)(info.roundLimit * 0.5f)).ToString();
            }
            SetStarProgress(starCount, score, info.roundLimit);
            StartCoroutine(SetBarStarShow(starCount));
        }
        private void SetStarProgress(int starCount, int score, int limit)
        {
            StartCoroutine(_SetStarProgress(starCount, score, limit));
        }
        /// <summary>
        /// After 0.5s, fills the bar with the rounds left divided by half the limit. A value of 0.5
        /// is reached when the score equals 75% of the limit, and 1.0 when it equals 50%, which
        /// matches the two labels. For example, limit 20 and score 12 give 8 / 10 = 0.8. A score at
        /// or over the limit gives 0.
        /// </summary>
        private IEnumerator _SetStarProgress(int starCount, int score, int limit)
        {
            yield return new WaitForSeconds(0.5f);
            int dis = limit - score;
            if (dis < 0)
            {
                dis = 0;
            }
            float value = 1f * dis / (limit * 0.5f);
            // The caps keep the fill just short of a star threshold the player did not earn. For
            // example, the 0.8 above becomes 0.48 with one star. With two stars, a value over 0.92
            // is cut to 0.92.
            if (starCount < 2 && value > 0.48f)
            {
                value = 0.48f;
            }
            if (starCount < 3 && value > 0.92f)
            {
                value = 0.92f;
            }
            // Animates the slider from 0 up to the computed value. Types 2 to 4 pass a score of 0,
            // which gives a value of 2 with three stars and therefore no cap.
            ItweenUtils.ValueToSpeed(gameObject, 0f, value, 1f, (v) =>
            {
                if (null != starSlider)
                {
                    starSlider.value = v;
                }
            }).Start();
        }
        /// <summary>
        /// After 0.125s, shows the earned bar stars. Each one is rewound and forced to zero scale
        /// before playing forward, so it pops in from nothing even if it was left at full scale by
        /// an earlier show.
        /// </summary>
        private IEnumerator SetBarStarShow(int starCount)
        {
            yield return new WaitForSeconds(0.125f);
            barStar1.SetActive(starCount >= 1);
            barStar2.SetActive(starCount >= 2);
            barStar3.SetActive(starCount >= 3);
            TweenScale barStarTs1 = barStar1.GetComponent<TweenScale>();
            TweenScale barStarTs2 = barStar2.GetComponent<TweenScale>();
            TweenScale barStarTs3 = barStar3.GetComponent<TweenScale>();
            if (barStarTs1 != null && barStar1.activeSelf)
            {
                barStarTs1.ResetToBeginning();
                barStarTrans1.localScale = Vector3.zero;
                barStarTs1.PlayForward();
                SetStarFlashAmount(barStarTs1, barStarWhiteShine1);
            }
            if (barStarTs2 != null && barStar2.activeSelf)
            {
                barStarTs2.ResetToBeginning();
                barStarTrans2.localScale = Vector3.zero;
                barStarTs2.PlayForward();
                SetStarFlashAmount(barStarTs2, barStarWhiteShine2);
            }
            if (barStarTs3 != null && barStar3.activeSelf)
            {
                barStarTs3.ResetToBeginning();
                barStarTrans3.localScale = Vector3.zero;
                barStarTs3.PlayForward();
                SetStarFlashAmount(barStarTs3, barStarWhiteShine3);
            }
        }
        private void SetExpBarShow()
        {
            // The "+N" label uses the same exp amount that _SetExpProgress animates.
            expAddText.text = string.Format("+{0}", GetAddExpCount());
            SetExpProgress();
        }
        private void SetExpProgress()
        {
            StartCoroutine(_SetExpProgress());
        }
        /// <summary>
        /// Plays the exp gain from the record's lastExp and lastLv up to the player's current
        /// profile. It does nothing without a record, a player or a level config for the starting
        /// level.
        /// </summary>
        private IEnumerator _SetExpProgress()
        {
            if (combatRecord != null)
            {
                yield return new WaitForSeconds(0.075f);
                if (PlayerMgr.Instance.Player == null)
                {
                    yield break;
                }
                int endExp = PlayerMgr.Instance.Player.Profile.Exp;
                int maxLv = GlobalConst.PlayerMaxLevel;
                int startExp = combatRecord.QueryInt("lastExp");
                int startLv = combatRecord.QueryInt("lastLv");
                int addExp = GetAddExpCount();
                int moveExp = 0;
                int curExp = startExp;
                int curLv = startLv;
                float times = 0.5f;
                // The speed is chosen so the whole gain plays in about 0.5s. For example, a gain
                // of 300 gives 600 per second, which is about 10 per frame at 60 fps.
                float expSpeed = GetAddExpCount() / times;
                LevelUpInfo levelUpInfo = ConfigMgr.Instance.GetLevelUpInfo(curLv);
                if (levelUpInfo == null)
                {
                    yield break;
                }
                levelText.text = curLv.ToString();
                ShowExpProgressPer(false, curExp, curLv, levelUpInfo);
                yield return new WaitForSeconds(0.5f);
                // The loop is skipped entirely when the gain is 0, so the bar stays at the
                // starting values.
                while (moveExp < addExp)
                {
                    // Each frame adds at least 1, so small gains or very short frames still make
                    // progress and the loop ends.
                    int curAdd = (int)(expSpeed * Time.deltaTime);
                    if (curAdd < 1)
                    {
                        curAdd = 1;
                    }
                    curExp += curAdd;
                    moveExp += curAdd;
                    // A level-up carries the overflow into the next level, plays the flash effect
                    // and loads the next level's requirement. At most one level is taken per
                    // frame, and any leftover above the new requirement levels up on the next
                    // pass.
                    if (curExp >= levelUpInfo.nextLevelExp)
                    {
                        //升级
                        curLv++;
                        curExp -= levelUpInfo.nextLevelExp;
                        StartCoroutine(PlayLevelUpEffect());
                        // On reaching the max level, the bar is shown full and the coroutine
                        // stops. The level text refresh and the exp particle below are then
                        // skipped.
                        if (curLv >= maxLv)
                        {
                            ShowExpProgressPer(true, curExp, maxLv, null);
                            SoundMgr.Instance.PlayShot("expFull");
                            yield break;
                        }
                        else
                        {
                            levelUpInfo = ConfigMgr.Instance.GetLevelUpInfo(curLv);
                            if (levelUpInfo == null)
                            {
                                yield break;
                            }
                            SoundMgr.Instance.PlayShot("expFull");
                        }
                    }
                    // Once the whole gain has been played, the shown exp snaps to the profile's
                    // real exp. This hides any overshoot from the rounded per-frame steps.
                    if (moveExp >= addExp)
                    {
                        curExp = endExp;
                    }
                    ShowExpProgressPer(false, curExp, curLv, levelUpInfo);
                    yield return new WaitForEndOfFrame();
                }
                if (PlayerMgr.Instance.Player != null)
                {
                    // The final level is taken from the profile, not from the locally counted
                    // curLv.
                    levelText.text = PlayerMgr.Instance.Player.Profile.Level.ToString();
                }
                float x = 30f;
                // Places the particle at the end of the fill. (value - 0.5) times the width gives
                // the offset from the slider's middle, and 30 is added to that. For example, width
                // 600 and value 0.75 give 150 + 30 = 180.
                float posX = (float)((expSliderRt.rect.width) * (expSlider.value - 0.5) + x);
                expParticleTrans.localPosition = new Vector3(posX, expBarTrans.localPosition.y, 0f);
                // Skipped once the first click has cleared showExpParticle, so a late-finishing
                // exp animation does not bring the particle back over the box panel.
                if (showExpParticle)
                {
                    expParticle.SetActive(true);
                }
            }
        }
        /// <summary>
        /// Writes the level, percentage, "cur/next" text and slider for one step. The max level
        /// shows 100%, "0/0" and a full bar. Otherwise the slider maps progress into the range 0.06
        /// to 1, so an empty level still shows a sliver. For example, 250/1000 gives 25% and 0.94 ×
        /// 0.25 + 0.06 = 0.295.
        /// </summary>
        private void ShowExpProgressPer(bool isMaxLv, int curExp, int curLv, LevelUpInfo info)
        {
            if (isMaxLv)
            {
                levelText.text = GlobalConst.PlayerMaxLevel.ToString();
                expProgressPer.text = "100%";
                expCurText.text = string.Format("{0}/{1}", 0, 0);
                expSlider.value = 1f;
            }
            else
            {
                if (info == null)
                {
                    return;
                }
                // Only the percentage text is clamped to 0–1; the slider value is computed from
                // the raw ratio.
                float per = Mathf.Clamp01(1f * curExp / info.nextLevelExp);
                levelText.text = curLv.ToString();
                expProgressPer.text = string.Format("{0}%", (int)(100f * per));
                expCurText.text = string.Format("{0}/{1}", curExp, info.nextLevelExp);
                expSlider.value = 0.94f * curExp / info.nextLevelExp + 0.06f;
            }
        }
        /// <summary>
        /// Flash played on each level-up, one frame after it is triggered. All three masks appear,
        /// masks 1 and 2 fade their _FlashAmount from 1 to 0 over 0.25s, and their tweens replay.
        /// Masks 1 and 2 hide after 0.25s and mask 3 after another 0.12s. Several level-ups close
        /// together start overlapping copies.
        /// </summary>
        private IEnumerator PlayLevelUpEffect()
        {
            yield return new WaitForEndOfFrame();
            levelUpMask1.gameObject.SetActive(true);
            levelUpMask2.gameObject.SetActive(true);
            levelUpMask3.gameObject.SetActive(true);
            ItweenUtils.Value1To0(gameObject, 0.25f, (v) =>
            {
                if (null != levelUpMask1)
                {
                    levelUpMask1.material.SetFloat("_FlashAmount", v);
                }
                if (null != levelUpMask2)
                {
                    levelUpMask2.material.SetFloat("_FlashAmount", v);
                }
            }).Start();
            if (null != levelUpMaskTa1)
            {
                levelUpMaskTa1.RePlay(true);
            }
            if (null != levelUpMaskTa2)
            {
                levelUpMaskTa2.RePlay(true);
            }
            if (null != levelUpMaskTs3)
            {
                levelUpMaskTs3.RePlay(true);
            }
            if (null != levelUpMaskTa3)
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
        /// Returns the "num" of the first entry in the result's "reward" array whose type is 3, or
        /// 0 when there is no result, no array or no such entry. It reads the result's own array,
        /// not the list passed to SetData.
        /// </summary>
        private int GetAddExpCount()
        {
            int addExp = 0;
            if (combatResult == null)
            {
                return addExp;
            }
            var rewardLs = combatResult.QueryDbaseArray("reward");
            if (rewardLs != null)
            {
                for (int i = 0; i < rewardLs.Length; i++)
                {
                    var reward = rewardLs[i];
                    if (reward != null && reward.QueryInt("type") == 3)
                    {
                        addExp = reward.QueryInt("num");
                        break;
                    }
                }
            }
            return addExp;
        }
        /// <summary>
        /// Puts every element back where the reveal starts, because PlaySecondEffect's position
        /// tweens move the lights, ribbon, stars and spine away from these places. It also clears
        /// the click count and re-enables clicks.
        /// </summary>
        private void SetDefaultState()
        {
            clickTimes = 0;
            showExpParticle = true;
            SetControllable(true);
            shineBack.gameObject.SetActive(false);
            if (null != boxPanelCg)
            {
                boxPanelCg.alpha = 0f;
            }
            stageText.gameObject.SetActive(false);
            costText.gameObject.SetActive(true);
            costTextTipTa.gameObject.SetActive(true);
            maxDamageTipTa.gameObject.SetActive(true);
            maxDamageText.gameObject.SetActive(true);
            winLight1.SetActive(true);
            winLight2.SetActive(true);
            winLightTrans1.localPosition = winLightDefaultPos;
            winLightTrans2.localPosition = winLightDefaultPos;
            // The win particle starts from the same point as the lights.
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
            // The position tweens are disabled so that they hold still until PlaySecondEffect
            // replays them.
            starTp1.enabled = false;
            starTp2.enabled = false;
            starTp3.enabled = false;
            starBackTp1.enabled = false;
            starBackTp2.enabled = false;
            starBackTp3.enabled = false;

            starBack1.SetActive(true);
            starBack2.SetActive(true);
            starBack3.SetActive(true);
            // The spine is kept invisible at zero scale until SetWinSpineScale enlarges it. Its
            // alpha is restored because the second stage and HideAllEffect fade it to 0.
            winSpineTrans.localScale = Vector3.zero;
            winSpineTrans.localPosition = winSpineDefaultPos;
            if (winSpine.skeleton != null)
            {
                winSpine.skeleton.a = 1f;
            }
        }
        /// <summary>
        /// Entry point for the reveal, reached only through the shine fade's finish callback set in
        /// Awake.
        /// </summary>
        private void PlayActiveEffect()
        {
            SetDefaultState();
            PlayFirstEffect();
        }
        /// <summary>
        /// The back image is the only click target that feeds OnBackClick, so toggling its raycast
        /// enables or disables the whole click flow.
        /// </summary>
        private void SetControllable(bool able)
        {
            back.raycastTarget = able;
        }
        /// <summary>
        /// First reveal stage. It plays the spine's "start" animation once and then loops "keep",
        /// replays the light, ribbon, text and star-back tweens, and fades the exp bar in over
        /// 0.1s. The star bar follows 0.2s later, and the task panel is filled if there are
        /// finished tasks.
        /// </summary>
        private void PlayFirstEffect()
        {
            //展开
            winSpine.gameObject.SetActive(true);
            winSpine.state.SetAnimation(0, "start", false);
            winSpine.state.AddAnimation(0, "keep", true, 0.0f);
            StartCoroutine(SetWinSpineScale());
            if (null != winLightTs1)
            {
                winLightTs1.RePlay(true);
            }
            if (null != winLightTs2)
            {
                winLightTs2.RePlay(true);
            }
            if (null != ribbonTextTa)
            {
                ribbonTextTa.RePlay(true);
            }
            if (null != ribbonTextTs)
            {
                ribbonTextTs.RePlay(true);
            }
            if (null != costTextTipTa)
            {
                costTextTipTa.RePlay(true);
            }
            if (null != costTextTa)
            {
                costTextTa.RePlay(true);
            }
            if (null != maxDamageTipTa)
            {
                maxDamageTipTa.RePlay(true);
            }
            if (null != maxDamageTextTa)
            {
                maxDamageTextTa.RePlay(true);
            }
            if (null != starBackTs1)
            {
                starBackTs1.RePlay(true);
            }
            if (null != starBackTs2)
            {
                starBackTs2.RePlay(true);
            }
            if (null != starBackTs3)
            {
                starBackTs3.RePlay(true);
            }
            ItweenUtils.ValueTo(gameObject, 0f, 1f, 0.1f, (a) =>
            {
                if (null != expBarCg)
                {
                    expBarCg.alpha = a;
                }
                if (expBarTextGroupCg != null)
                {
                    expBarTextGroupCg.alpha = a;
                }
            }).Start();
            // The star bar is zeroed now so that it stays hidden during the 0.2s wait before
            // DelayShowStarBar fades it in.
            if (null != starBarCg)
            {
                starBarCg.alpha = 0f;
            }
            if (null != starBarTextGroupCg)
            {
                starBarTextGroupCg.alpha = 0f;
            }
            StartCoroutine(DelayShowStarBar());
            TweenScale expBarTs = expBar.GetComponent<TweenScale>();
            expBarTs.RePlay(true);
            TweenScale expBarTextGroupTs = expBarTextGroup.GetComponent<TweenScale>();
            expBarTextGroupTs.RePlay(true);
            TweenScale starBarTs = starBar.GetComponent<TweenScale>();
            starBarTs.RePlay(true);
            var starBarTextGroupTs = starBarTextGroup.GetComponent<TweenScale>();
            starBarTextGroupTs.RePlay(true);
            ShowTaskPanel(combatResult);
        }
        /// <summary>
        /// Fades the star bar and its texts in over 0.1s, starting 0.2s after the first stage
        /// began.
        /// </summary>
        private IEnumerator DelayShowStarBar()
        {
            yield return new WaitForSeconds(0.2f);
            ItweenUtils.ValueTo(gameObject, 0f, 1f, 0.1f, (a) =>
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
        /// First-click stage. With no rewards it skips the box entirely, hides everything and goes
        /// straight to the return flow. Otherwise it fades out the bars and spine over 0.5s, fades
        /// in and scales up the box panel, swaps the score texts for the stage text, and replays
        /// the position tweens that move the lights, ribbons, stars and spine.
        /// </summary>
        private void PlaySecondEffect()
        {
            if(rewardLst.Count <= 0)
            {
                HideAllEffect();
                if (null != boxPanelCg)
                {
                    boxPanelCg.alpha = 0f;
                }
                OnReturnBtn();
                return;
            }
            //收缩
            ItweenUtils.ValueTo(gameObject, 1f, 0f, 0.5f, (a) =>
            {
                if (null != expBarCg)
                {
                    expBarCg.alpha = a;
                }
                if (null != starBarCg)
                {
                    starBarCg.alpha = a;
                }
                if (expBarTextGroupCg != null)
                {
                    expBarTextGroupCg.alpha = a;
                }
                if (null != starBarTextGroupCg)
                {
                    starBarTextGroupCg.alpha = a;
                }
                if (winSpine.skeleton != null)
                {
                    winSpine.skeleton.a = a;
                }
            }).Start();
            // Clearing the flag stops a still-running exp coroutine from turning the particle back
            // on.
            showExpParticle = false;
            expParticle.SetActive(false);
            // This tween runs on boxPanel itself, so HideAllEffect can cancel it with
            // StopTween(boxPanel) without touching the tweens on the dialog object.
            ItweenUtils.Value0To1(boxPanel, 0.2f, (a) =>
            {
                if (null != boxPanelCg)
                {
                    boxPanelCg.alpha = a;
                }
            }).Start();
            if (null != boxPanelTs)
            {
                boxPanelTs.RePlay(true);
            }
            levelUpMask1.gameObject.SetActive(false);
            levelUpMask2.gameObject.SetActive(false);
            levelUpMask3.gameObject.SetActive(false);
            costTextTa.gameObject.SetActive(false);
            costTextTipTa.gameObject.SetActive(false);
            maxDamageTipTa.gameObject.SetActive(false);
            maxDamageTextTa.gameObject.SetActive(false);
            stageText.gameObject.SetActive(true);
            if (null != stageTextTa)
            {
                stageTextTa.RePlay(true);
            }
            if (null != winLightTp1)
            {
                winLightTp1.RePlay(true);
            }
            if (null != winLightTp2)
            {
                winLightTp2.RePlay(true);
            }
            if (null != winParticleTp)
            {
                winParticleTp.RePlay(true);
            }

            ribbonBack1.SetActive(true);
            if (null != ribbonBackTp1)
            {
                ribbonBackTp1.RePlay(true);
            }
            ribbonBack2.SetActive(true);
            if (null != ribbonBackTp2)
            {
                ribbonBackTp2.RePlay(true);
            }
            if (null != ribbonTextTp)
            {
                ribbonTextTp.RePlay(true);
            }

            if (null != winSpineTp)
            {
                winSpineTp.RePlay(true);
            }
            if (null != starTp1)
            {
                starTp1.RePlay(true);
            }
            if (null != starTp2)
            {
                starTp2.RePlay(true);
            }
            if (null != starTp3)
            {
                starTp3.RePlay(true);
            }
            if (null != starBackTp1)
            {
                starBackTp1.RePlay(true);
            }
            if (null != starBackTp2)
            {
                starBackTp2.RePlay(true);
            }
            if (null != starBackTp3)
            {
                starBackTp3.RePlay(true);
            }
        }
        /// <summary>
        /// Resets the dialog to blank: it stops the box panel's tween, zeroes the alpha of the bars
        /// and spine, deactivates texts, lights, ribbons and stars, and disables the position
        /// tweens so that nothing keeps moving while hidden.
        /// </summary>
        private void HideAllEffect()
        {
            if (null != boxPanel)
            {
                ItweenUtils.StopTween(boxPanel);
            }
            winParticle.SetActive(false);
            expParticle.SetActive(false);
            if (null != expBarCg)
            {
                expBarCg.alpha = 0f;
            }
            if (null != expBarTextGroupCg)
            {
                expBarTextGroupCg.alpha = 0f;
            }
            if (null != starBarCg)
            {
                starBarCg.alpha = 0f;
            }
            if (null != starBarTextGroupCg)
            {
                starBarTextGroupCg.alpha = 0f;
            }
            if (winSpine.skeleton != null)
            {
                winSpine.skeleton.a = 0f;
            }
            levelUpMask1.gameObject.SetActive(false);
            levelUpMask2.gameObject.SetActive(false);
            levelUpMask3.gameObject.SetActive(false);
            stageText.gameObject.SetActive(false);
            costTextTa.gameObject.SetActive(false);
            costTextTipTa.gameObject.SetActive(false);
            maxDamageTipTa.gameObject.SetActive(false);
            maxDamageTextTa.gameObject.SetActive(false);
            winParticleTp.enabled = false;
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
            if (winSpine.skeleton != null)
            {
                winSpine.skeleton.a = 0f;
            }
        }
        /// <summary>
        /// The spine stays at zero scale for the first 0.32s of the "start" animation. It then
        /// jumps to a scale of 100.
        /// </summary>
        private IEnumerator SetWinSpineScale()
        {
            yield return new WaitForSeconds(0.32f);
            winSpineTrans.localScale = Vector3.one * 100;
        }
        /// <summary>
        /// Shows the icon for the box type given to SetData.
        /// </summary>
        private void SetBoxShow()
        {
            if (null != boxIcon)
            {
                boxIcon.sprite = DlgUtil.GetBoxTypeSprite(boxType);
            }
        }
        /// <summary>
        /// The first click runs the box-panel stage and the second opens the box dialog. Further
        /// clicks do nothing until SetDefaultState resets the counter on the next show.
        /// </summary>
        private void OnBackClick()
        {
            clickTimes++;
            if(clickTimes == 1)
            {
                PlaySecondEffect();
            }
            else if(clickTimes == 2)
            {
                PlayThirdEffect();
            }
        }
        /// <summary>
        /// Makes the box panel transparent at the end of the frame in which the box dialog was
        /// opened. HideAllEffect has already stopped the panel's fade tween, so the alpha stays at
        /// 0.
        /// </summary>
        private IEnumerator DelayHideBox()
        {
            yield return new WaitForEndOfFrame();
            if (null != boxPanelCg)
            {
                boxPanelCg.alpha = 0f;
            }
        }
        /// <summary>
        /// Second-click stage. It hides this dialog's effects and opens the box dialog with the
        /// rewards, passing OnReturnBtn as the callback that continues the leave flow.
        /// </summary>
        private void PlayThirdEffect()
        {
            HideAllEffect();
            DlgUtil.OpenBoxDlg(rewardLst, combatRecord, boxType, true, OnReturnBtn);
            StartCoroutine(DelayHideBox());
        }
        /// <summary>
        /// Without a result, it leaves combat at once. When the stage config lists achievements,
        /// the achievement panel is shown and combat is left from its callback. Otherwise combat is
        /// left directly.
        /// </summary>
        private void OnReturnBtn()
        {
            if (combatResult == null)
            {
                LeavaComabat();
                return;
            }
            int stageId = combatResult.QueryInt("stage");
            StageInfo info = ConfigMgr.Instance.GetStage(stageId);
            if (info != null && info.achLs.Count > 0)
            {
                achievementPanel.gameObject.SetActive(true);
                achievementPanel.SetData(stageId, () => { LeavaComabat(); });
            }
            else
            {
                LeavaComabat();
            }
        }
        /// <summary>
        /// Hides the task panel and hands the result to CombatMgr, wrapped in a Dbase named
        /// "combat". The achievement panel is hidden in LeaveCombat's callback, so it stays up
        /// until the leave finishes.
        /// </summary>
        private void LeavaComabat()
        {
            if (null != taskPanel)
            {
                taskPanel.Hide();
            }
            Dbase combatInfo = new Dbase("combat", combatResult);
            CombatMgr.Instance.LeaveCombat(combatInfo, () => {
                if (null != achievementPanel)
                {
                    achievementPanel.gameObject.SetActive(false);
                }
            });
        }
        /// <summary>
        /// Fills the task panel only when the result's record holds a non-empty "finishedTask"
        /// list. In every other case the panel is left untouched.
        /// </summary>
        private void ShowTaskPanel(Dbase result)
        {
            if (result == null)
            {
                return;
            }
            var recordData = result.QueryDbase("record");
            if (recordData == null)
            {
                return;
            }
            List<DailyTaskData> taskList = recordData.QueryList<DailyTaskData>("finishedTask");
            if (taskList == null || taskList.Count == 0)
            {
                return;
            }
            taskPanel.SetData(taskList);
        }
        /// <summary>
        /// Server combat result set by SetData. It is the source of the stage id, score, type,
        /// stats and exp rewards.
        /// </summary>
        private Dbase combatResult = null;
        private Dbase combatRecord = null;
        private int boxType = 0;
        /// <summary>
        /// 1 is the normal stage case with a score and star calculation; 2, 3 and 4 get three stars
        /// with no score texts.
        /// </summary>
        private int combatType = 0;
        /// <summary>
        /// The full-screen image that takes clicks. Its raycastTarget is the click gate.
        /// </summary>
        private Image back = null;
        private Image shineBack = null;
        private TweenAlpha shineBackTa = null;
        private SkeletonAnimation winSpine = null;
        private Transform winSpineTrans = null;
        private TweenPosition winSpineTp = null;
        private GameObject expBar = null;
        private Transform expBarTrans = null;
        private CanvasGroup expBarCg = null;
        private Slider expSlider = null;
        private RectTransform expSliderRt = null;
        private GameObject expParticle = null;
        private Transform expParticleTrans = null;
        private Image levelUpMask1 = null;
        private Image levelUpMask2 = null;
        private Image levelUpMask3 = null;
        private TweenAlpha levelUpMaskTa1 = null;
        private TweenAlpha levelUpMaskTa2 = null;
        private TweenAlpha levelUpMaskTa3 = null;
        private TweenScale levelUpMaskTs3 = null;
        private GameObject expBarTextGroup = null;
        private CanvasGroup expBarTextGroupCg = null;
        private Text expProgressPer = null;
        private Text expAddText = null;
        private Text expCurText = null;
        private Text levelText = null;
        private GameObject starBar = null;
        private CanvasGroup starBarCg = null;
        private Slider starSlider = null;
        private GameObject barStar1 = null;
        private GameObject barStar2 = null;
        private GameObject barStar3 = null;
        private Image barStarImg1 = null;
        private Image barStarImg2 = null;
        private Image barStarImg3 = null;
        private Transform barStarTrans1 = null;
        private Transform barStarTrans2 = null;
        private Transform barStarTrans3 = null;
        private Image barStarWhiteShine1 = null;
        private Image barStarWhiteShine2 = null;
        private Image barStarWhiteShine3 = null;
        private GameObject starBarTextGroup = null;
        private CanvasGroup starBarTextGroupCg = null;
        private Text roundLimit2 = null;
        private Text roundLimit3 = null;
        private GameObject boxPanel = null;
        private TweenScale boxPanelTs = null;
        private CanvasGroup boxPanelCg = null;
        private Image boxIcon = null;
        private Text stageText = null;
        private TweenAlpha stageTextTa = null;
        private GameObject winParticle = null;
        private TweenPosition winParticleTp = null;
        private Text costTextTipText = null;
        private TweenAlpha costTextTipTa = null;
        private Text costText = null;
        private TweenAlpha costTextTa = null;
        private Text maxDamageTipText = null;
        private TweenAlpha maxDamageTipTa = null;
        private Text maxDamageText = null;
        private TweenAlpha maxDamageTextTa = null;
        private GameObject winLight1 = null;
        private GameObject winLight2 = null;
        private Transform winLightTrans1 = null;
        private Transform winLightTrans2 = null;
        private TweenScale winLightTs1 = null;
        private TweenScale winLightTs2 = null;
        private TweenPosition winLightTp1 = null;
        private TweenPosition winLightTp2 = null;
        private GameObject ribbonBack1 = null;
        private GameObject ribbonBack2 = null;
        private GameObject ribbonText = null;
        private Transform ribbonTextTrans = null;
        private TweenPosition ribbonBackTp1 = null;
        private TweenPosition ribbonBackTp2 = null;
        private TweenAlpha ribbonTextTa = null;
        private TweenScale ribbonTextTs = null;
        private TweenPosition ribbonTextTp = null;
        private GameObject star1 = null;
        private GameObject star2 = null;
        private GameObject star3 = null;
        private Image starImg1 = null;
        private Image starImg2 = null;
        private Image starImg3 = null;
        private GameObject starBack1 = null;
        private GameObject starBack2 = null;
        private GameObject starBack3 = null;
        private Image starWhiteShine1 = null;
        private Image starWhiteShine2 = null;
        private Image starWhiteShine3 = null;
        private Transform starTrans1 = null;
        private Transform starTrans2 = null;
        private Transform starTrans3 = null;
        private Transform starBackTrans1 = null;
        private Transform starBackTrans2 = null;
        private Transform starBackTrans3 = null;
        private TweenScale starTs1 = null;
        private TweenScale starTs2 = null;
        private TweenScale starTs3 = null;
        private TweenPosition starTp1 = null;
        private TweenPosition starTp2 = null;
        private TweenPosition starTp3 = null;
        private TweenScale starBackTs1 = null;
        private TweenScale starBackTs2 = null;
        private TweenScale starBackTs3 = null;
        private TweenPosition starBackTp1 = null;
        private TweenPosition starBackTp2 = null;
        private TweenPosition starBackTp3 = null;

        private CombatAchievementPanel achievementPanel = null;
        private CombatTaskPanel taskPanel = null;

        /// <summary>
        /// Positions that SetDefaultState restores before each reveal, undoing the moves made by
        /// the second stage's position tweens.
        /// </summary>
        private Vector3 winSpineDefaultPos = new Vector3(0f, -620f, 0f);
        private Vector3 winLightDefaultPos = new Vector3(0f, 400f, 0f);
        private Vector3 ribbonTextDefaultPos = new Vector3(0f, 335f, 0f);
        /// <summary>
        /// The stars and their backs share these positions, with the middle star set 30 units
        /// higher than the two side stars.
        /// </summary>
        private Vector3 starDefaultPos1 = new Vector3(-100f, 200, 0f);
        private Vector3 starDefaultPos2 = new Vector3(0f, 230f, 0);
        private Vector3 starDefaultPos3 = new Vector3(100f, 200f, 0f);
        /// <summary>
        /// Counts clicks on the back image since the last reset. Values 1 and 2 select the second
        /// and third stages.
        /// </summary>
        private int clickTimes = 0;
        /// <summary>
        /// Gates the exp particle. It is set back to true on each reset and cleared by the first
        /// click.
        /// </summary>
        private bool showExpParticle = true;
        /// <summary>
        /// Rewards passed to SetData. When it is empty, the first click skips the box stages.
        /// </summary>
        private List<Dbase> rewardLst = null;
    }
}
