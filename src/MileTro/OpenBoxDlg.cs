/*
 * Plays the reward sequence of an opened box, one reward per click on the backdrop. SetData copies
 * and merges the reward list, then reveals the first reward at once. Each further click calls
 * OnBackClick. OnBackClick uses clickTimes and isStepPlayEnd to choose one of four actions: reveal
 * the next reward, fast-forward the running animation, show every reward in a grid, or close. Each
 * reward reveal chains coroutines and tweens: the Spine box animation, the flying reward card,
 * rarity particles, name and type texts, and a progress bar that counts from the old total to the
 * new. Time.timeScale is raised to fast-forward and set back to 1 when a step ends or the dialog
 * hides.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Swift;
using Swift.Lib;
using Ixvera.Common;
using Ixvera.Gs;
using Spine.Unity;

namespace MileTro
{
    public class OpenBoxDlg : DlgScript
    {
        /// <summary>
        /// Invoked at most once, on the close click, and then cleared so a later close does not
        /// call it again.
        /// </summary>
        public Action onClose;

        GameObject back;
        GameObject backBlack;
        TweenAlpha backBlackTa; 
        SkeletonAnimation boxSpine;

        Image progress;
        Image progressFull;
        Image progressFullBar;
        Image progressArrow;
        Image progressArrowFull;
        Image progressFlashImg;
        GameObject progressRed;

        CanvasGroup progressFlashImgCg;
        GameObject progressPanel;
        CanvasGroup progressPanelCg;
        TweenPosition progressPanelTp;
        GameObject progressContent;
        TweenScale progressContentTs;
        GameObject cardOverflowTip;
        CanvasGroup progressBackCg;
        CanvasGroup progressCoinCg;
        CanvasGroup progressBarCg;
        CanvasGroup arrowPanelCg;

        Text nameText;
        Text typeText;
        Text levelText;
        Text progressText;
        Text extraCoinText;
        CanvasGroup progressTextCg;
        TweenPosition nameTextTp;
        TweenPosition typeTextTp;
        TweenPosition levelTextTp;
        TweenPosition progressTextTp;
        TweenScale progressTextTs;
        TweenAlpha nameTextTa;
        TweenAlpha typeTextTa;
        TweenAlpha levelTextTa;
        TweenAlpha progressTextTa;

        GameObject rewardPrefab;
        GameObject smallRewardPrefab;
        Transform rewardPrefabTrans;
        RewardItemCtrlBhr rewardCtrl;
        TweenScale[] rewardPrefabTss;
        TweenPosition[] rewardPrefabTps;

        GameObject countBack;
        Image countBackImg;
        Text countText;
        TweenScale countBackTs;
        TweenScale countTextTs;

        GameObject boxPanel;
        TweenPosition boxPanelTp;
        GameObject tip;
        TweenPosition tipTp;

        GameObject openCardLoop02;
        GameObject openCardLoop03;
        GameObject openCardLoop04;
        GameObject openTreasure_01;
        GameObject openTreasure_02;
        GameObject openTreasure_03;
        GameObject openTreasure_04;
        GameObject sparkleCardLv3;
        GameObject sparkleCardLv4;
        GameObject cardBottomParticleWhite;
        GameObject cardBottomParticleBlue;
        GameObject cardBottomParticlePurple;
        GameObject cardBottomParticleOrange;

        Transform rewardsContent;

        Transform cachedTrans;

        /// <summary>
        /// Selects the Spine animation prefix "box{n}-"; values outside 1 to 7 play no box
        /// animation.
        /// </summary>
        int boxType;
        /// <summary>
        /// Counts clicks handled in the current session. Values 1 to rewardLst.Count mean that
        /// reward is on screen. Count + 1 means the all-rewards grid is showing; the next click
        /// closes.
        /// </summary>
        int clickTimes;
        /// <summary>
        /// Private copy of the rewards passed to SetData. MergerGemBonus and MoveBonusOrder run on
        /// it, and later MergerCardBonus, so the caller's list is untouched.
        /// </summary>
        List<Dbase> rewardLst;
        /// <summary>
        /// Optional record that holds running totals such as "lastCoin". Consecutive rewards of one
        /// resource then animate from where the previous one ended.
        /// </summary>
        Dbase record;

        /// <summary>
        /// Start position of the large reward card before its position tweens replay.
        /// </summary>
        Vector3 bigItemDefaultPos = Vector3.up * 300;
        Vector3 tipDefaultPos = Vector3.up * -480;

        /// <summary>
        /// Idle small reward items, parented under this dialog while inactive.
        /// DefaultRewardItemCount are created up front and more on demand.
        /// </summary>
        LinkedList<GameObject> rewardItemPool = new LinkedList<GameObject>();
        const int DefaultRewardItemCount = 3;

        /// <summary>
        /// Rarity loop and sparkle effects currently shown behind a card; HideDescPanel turns them
        /// off and clears these fields.
        /// </summary>
        GameObject cardLoopEffect;
        GameObject sparkCardEffect;

        /// <summary>
        /// When set, closing skips the black fade.
        /// </summary>
        bool fromCombat;

        /// <summary>
        /// Looks up every control by name through UICtrlPair, so renaming a control in the prefab
        /// breaks these lookups.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            // Cached because pooled items are reparented to it on every release.
            cachedTrans = transform;

            var ctrlPair = GetComponent<UICtrlPair>();
            back = ctrlPair.GetCtrl("Back");
            backBlack = ctrlPair.GetCtrl("BackBlack");
            backBlackTa = backBlack.GetComponent<TweenAlpha>();
            rewardsContent = ctrlPair.GetCtrlComponent<Transform>("Content");

            progressPanel = ctrlPair.GetCtrl("ProgressPanel");
            progressPanelCg = progressPanel.GetComponent<CanvasGroup>();
            progressPanelTp = progressPanel.GetComponent<TweenPosition>();

            progressRed = ctrlPair.GetCtrl("ProgressRed");
            progress = ctrlPair.GetCtrlComponent<Image>("Progress");
            progressFull = ctrlPair.GetCtrlComponent<Image>("ProgressFull");
            progressFullBar = ctrlPair.GetCtrlComponent<Image>("ProgressFullBar");
            progressArrow = ctrlPair.GetCtrlComponent<Image>("ProgressArrow");
            progressArrowFull = ctrlPair.GetCtrlComponent<Image>("ProgressFullArrow");
            progressFlashImg = ctrlPair.GetCtrlComponent<Image>("ProgressFlashImg");
            progressFlashImgCg = progressFlashImg.GetComponent<CanvasGroup>();
            progressContent = ctrlPair.GetCtrl("ProgressContent");
            progressContentTs = progressContent.GetComponent<TweenScale>();
            progressBackCg = ctrlPair.GetCtrlComponent<CanvasGroup>("ProgressBack");
            progressCoinCg = ctrlPair.GetCtrlComponent<CanvasGroup>("ProgressCoin");
            progressBarCg = ctrlPair.GetCtrlComponent<CanvasGroup>("ProgressBar");
            arrowPanelCg = ctrlPair.GetCtrlComponent<CanvasGroup>("ArrowPanel");


            cardOverflowTip = ctrlPair.GetCtrl("CardOverflowTip");

            nameText = ctrlPair.GetCtrlComponent<Text>("Name");
            typeText = ctrlPair.GetCtrlComponent<Text>("Type");
            levelText = ctrlPair.GetCtrlComponent<Text>("Level");
            extraCoinText = ctrlPair.GetCtrlComponent<Text>("ExtraCoin");
            progressText = ctrlPair.GetCtrlComponent<Text>("ProgressText");

            nameTextTa = nameText.GetComponent<TweenAlpha>();
            typeTextTa = ctrlPair.GetCtrlComponent<TweenAlpha>("TypeAlpha");
            levelTextTa = levelText.GetComponent<TweenAlpha>();
            progressTextTa = progressText.GetComponent<TweenAlpha>();

            nameTextTp = nameText.GetComponent<TweenPosition>();
            typeTextTp = typeText.GetComponent<TweenPosition>();
            levelTextTp = levelText.GetComponent<TweenPosition>();
            progressTextTp = progressText.GetComponent<TweenPosition>();
            progressTextTs = progressText.GetComponent<TweenScale>();
            progressTextCg = progressText.GetComponent<CanvasGroup>();

            rewardPrefab = ctrlPair.GetCtrl("Reward");
            smallRewardPrefab = ctrlPair.GetCtrl("SmallReward");
            rewardPrefabTrans = rewardPrefab.transform;
            rewardPrefabTss = rewardPrefab.GetComponents<TweenScale>();
            rewardPrefabTps = rewardPrefab.GetComponents<TweenPosition>();
            rewardCtrl = rewardPrefab.GetComponent<RewardItemCtrlBhr>();

            boxPanel = ctrlPair.GetCtrl("BoxPanel");
            boxPanelTp = boxPanel.GetComponent<TweenPosition>();
            boxSpine = ctrlPair.GetCtrlComponent<SkeletonAnimation>("BoxSpine");

            tip = ctrlPair.GetCtrl("Tip");
            tipTp = tip.GetComponent<TweenPosition>();

            countBack = ctrlPair.GetCtrl("CountBack");
            countBackImg = countBack.GetComponent<Image>();
            countText = ctrlPair.GetCtrlComponent<Text>("CountText");
            countBackTs = countBack.GetComponent<TweenScale>();
            countTextTs = countText.GetComponent<TweenScale>();

            openCardLoop02 = ctrlPair.GetCtrl("OpenCardLoop02");
            openCardLoop03 = ctrlPair.GetCtrl("OpenCardLoop03");
            openCardLoop04 = ctrlPair.GetCtrl("OpenCardLoop04");

            openTreasure_01 = ctrlPair.GetCtrl("OpenTreasure_01");
            openTreasure_02 = ctrlPair.GetCtrl("OpenTreasure_02");
            openTreasure_03 = ctrlPair.GetCtrl("OpenTreasure_03");
            openTreasure_04 = ctrlPair.GetCtrl("OpenTreasure_04");
            sparkleCardLv3 = ctrlPair.GetCtrl("SparkleCardLv3");
            sparkleCardLv4 = ctrlPair.GetCtrl("SparkleCardLv4");
            cardBottomParticleWhite = ctrlPair.GetCtrl("CardBottom_Paticle_White");
            cardBottomParticleBlue = ctrlPair.GetCtrl("CardBottom_Paticle_Blue");
            cardBottomParticlePurple = ctrlPair.GetCtrl("CardBottom_Paticle_Purple");
            cardBottomParticleOrange = ctrlPair.GetCtrl("CardBottom_Paticle_Orange");

            // The full-screen back control is the only input; every click funnels into
            // OnBackClick.
            ClickTriggerListener.Get(back).onPointerClick.AddListener((d) =>
            {
                OnBackClick();
            });

            // Must run after smallRewardPrefab is fetched above, since CreateRewardItem clones it.
            BuildRewardItemPool();
            SetCountBackMaterial();
            SetProgressMaterial();
            SetAwakeState();
        }

        /// <summary>
        /// Showing resets the dialog to its starting layout. Hiding turns off every effect object
        /// and resets timeScale, because a fast-forward click may have left it at 100.
        /// </summary>
        protected override void OnSetActiveByStyle(bool active)
        {
            if (active)
            {
                SetDefaultState();
                SoundMgr.Instance.PlayBackGroundMusic("OpenTreasure_Back");
            }
            else
            {
                openCardLoop02.SetActive(false);
                openCardLoop03.SetActive(false);
                openCardLoop04.SetActive(false);
                openTreasure_01.SetActive(false);
                openTreasure_02.SetActive(false);
                openTreasure_03.SetActive(false);
                openTreasure_04.SetActive(false);
                sparkleCardLv3.SetActive(false);
                sparkleCardLv4.SetActive(false);
                ClearCardBottomParticle();
                // Hides the box skeleton through its alpha rather than deactivating it.
                boxSpine.Skeleton.A = 0;
                Time.timeScale = 1;
                SoundMgr.Instance.PlayBackGroundMusic("game");
            }
        }

        /// <summary>
        /// Does nothing for a null list. Otherwise it stores the data and calls OnBackClick, so the
        /// first reward starts without a user click.
        /// </summary>
        public void SetData(IList<Dbase> rewardLst, Dbase record, int boxType, bool fromCombat)
        {
            if (rewardLst == null)
            {
                return;
            }

            // The copy keeps the merge and reorder helpers below from changing the caller's list.
            this.rewardLst = new List<Dbase>(rewardLst);
            DlgUtil.MergerGemBonus(this.rewardLst);
            DlgUtil.MoveBonusOrder(this.rewardLst);

            this.record = record;
            this.boxType = boxType;
            this.fromCombat = fromCombat;

            // Uses the current clickTimes, which SetDefaultState sets to 0 when the dialog is
            // shown. With 4 rewards the badge first reads 4, then StepClick advances it.
            countText.text = (this.rewardLst.Count - clickTimes).ToString();

            OnBackClick();

            SoundMgr.Instance.PlayShot("TreasureDown");
        }

        /// <summary>
        /// The skeleton stays active but fully transparent until DelayPlayOneStep sets its alpha to
        /// 1 on the first reveal.
        /// </summary>
        void SetAwakeState()
        {
            boxSpine.gameObject.SetActive(true);
            boxSpine.Skeleton.A = 0;
        }

        /// <summary>
        /// Clears the click counter, the grid, the tip and the reward card, and rewinds the spine
        /// and black backdrop, ready for a new box.
        /// </summary>
        void SetDefaultState()
        {
            clickTimes = 0;

            tip.SetActive(false);
            countBack.SetActive(false);
            countText.gameObject.SetActive(false);
            back.SetActive(true);
            backBlackTa.ResetToBeginning();
            boxPanel.transform.localPosition = Vector3.zero;
            tip.transform.localPosition = tipDefaultPos;
            boxSpine.Skeleton.A = 0;
            boxSpine.ClearState();
            boxSpine.AnimationName = null;
            HideDescPanel();
            rewardPrefab.SetActive(false);
            // Each release reparents the child away from rewardsContent, so the childCount shrinks
            // and the loop ends once every item is back in the pool.
            while (rewardsContent.childCount > 0)
            {
                ReleaseRewardItem(rewardsContent.GetChild(0).gameObject);
            }
        }

        /// <summary>
        /// Prefills the pool so the first grid can usually reuse items instead of instantiating
        /// them.
        /// </summary>
        void BuildRewardItemPool()
        {
            for(int i = 0; i < DefaultRewardItemCount; i++)
            {
                rewardItemPool.AddLast(CreateRewardItem());
            }
        }

        /// <summary>
        /// Takes the oldest pooled item, or builds a new one if the pool is empty. It then
        /// activates the item and moves it into the grid.
        /// </summary>
        GameObject GetRewardItemInPool()
        {
            GameObject item = null;
            if(rewardItemPool.Count <= 0)
            {
                item = CreateRewardItem();
            }
            else
            {
                item = rewardItemPool.First.Value;
                rewardItemPool.RemoveFirst();
            }

            item.SetActive(true);
            item.transform.SetParent(rewardsContent);
            GameObjectUtil.Normalize(item);
            // Applies the same 0.8 shrink that CreateRewardItem uses; SetAllRewards then overrides
            // the scale with 1.1 before the fade-in.
            item.transform.localScale *= 0.8f;

            return item;
        }

        /// <summary>
        /// Clones the small reward template under this dialog, inactive.
        /// </summary>
        GameObject CreateRewardItem()
        {
            var item = Instantiate(smallRewardPrefab, cachedTrans);
            GameObjectUtil.Normalize(item);
            item.SetActive(false);

            item.transform.localScale *= 0.8f;

            // Removes every TweenScale and TweenPosition from the clone, including those on
            // inactive children. Grid items are then moved only by the iTween calls in
            // FadeInRewardEffect.
            var scales = item.GetComponentsInChildren<TweenScale>(true);
            var positions = item.GetComponentsInChildren<TweenPosition>(true);
            for (int i = 0; i < scales.Length; i++)
            {
                Destroy(scales[i]);
            }
            for (int i = 0; i < positions.Length; i++)
            {
                Destroy(positions[i]);
            }

            return item;
        }

        /// <summary>
        /// Returns an item to the end of the pool. It is not destroyed, so any data set on it stays
        /// until the next SetData.
        /// </summary>
        void ReleaseRewardItem(GameObject item)
        {
            item.SetActive(false);
            item.transform.SetParent(cachedTrans);
            rewardItemPool.AddLast(item);
        }

        /// <summary>
        /// Applies the flash setup from DlgUtil to the count badge; SetCountBackFlashAmount later
        /// drives its "_FlashAmount".
        /// </summary>
        void SetCountBackMaterial()
        {
            if (null != countBackImg)
            {
                DlgUtil.SetImageFlash(countBackImg);
            }
        }

        /// <summary>
        /// Applies the same flash setup to every Image under the large reward card.
        /// </summary>
        void SetRewardItemMat()
        {
            var images = rewardPrefab.GetComponentsInChildren<Image>();
            if (images == null)
            {
                return;
            }

            for (int i = 0; i < images.Length; i++)
            {
                DlgUtil.SetImageFlash(images[i]);
            }
        }

        /// <summary>
        /// Starts the bottom burst coroutine, then plays the box animation for boxType on track 0.
        /// </summary>
        void PlayBoxAnim(Dbase reward)
        {
            // The first reveal waits longer before its burst, to match the longer opening
            // animation.
            playOpenBoxParticaleCoroutine = StartCoroutine(PlayOpenBoxParticle(reward, clickTimes == 1));

            // The first click plays "-open"; later clicks play "-openagain". After it, "-standby"
            // loops, or "-over" loops when this was the last reward.
            switch (boxType)
            {
                case 1:
                    if (clickTimes == 1)
                    {
                        boxSpine.state.SetAnimation(0, "box1-open", false);
                    }
                    else
                    {
                        boxSpine.state.SetAnimation(0, "box1-openagain", false);
                    }

                    if (clickTimes == rewardLst.Count)
                    {
                        // Spine measures a non-positive delay from the end of the previous entry,
                        // so "-over" is queued to begin before the open animation finishes.
                        boxSpine.state.AddAnimation(0, "box1-over", true, -0.5f);
                    }
                    else
                    {
                        boxSpine.state.AddAnimation(0, "box1-standby", true, 0);
                    }
                    break;
                case 2:
                    if (clickTimes == 1)
                    {
                        boxSpine.state.SetAnimation(0, "box2-open", false);
                    }
                    else
                    {
                        boxSpine.state.SetAnimation(0, "box2-openagain", false);
                    }

                    if (clickTimes == rewardLst.Count)
                    {
                        boxSpine.state.AddAnimation(0, "box2-over", true, -0.5f);
                    }
                    else
                    {
                        boxSpine.state.AddAnimation(0, "box2-standby", true, 0);
                    }
                    break;
                case 3:
                    if (clickTimes == 1)
                    {
                        boxSpine.state.SetAnimation(0, "box3-open", false);
                    }
                    else
                    {
                        boxSpine.state.SetAnimation(0, "box3-openagain", false);
                    }

                    if (clickTimes == rewardLst.Count)
                    {
                        boxSpine.state.AddAnimation(0, "box3-over", true, -0.5f);
                    }
                    else
                    {
                        boxSpine.state.AddAnimation(0, "box3-standby", true, 0);
                    }
                    break;
                case 4:
                    if (clickTimes == 1)
                    {
                        boxSpine.state.SetAnimation(0, "box4-open", false);
                    }
                    else
                    {
                        boxSpine.state.SetAnimation(0, "box4-openagain", false);
                    }

                    if (clickTimes == rewardLst.Count)
                    {
                        boxSpine.state.AddAnimation(0, "box4-over", true, -0.5f);
                    }
                    else
                    {
                        boxSpine.state.AddAnimation(0, "box4-standby", true, 0);
                    }
                    break;
                case 5:
                    if (clickTimes == 1)
                    {
                        boxSpine.state.SetAnimation(0, "box5-open", false);
                    }
                    else
                    {
                        boxSpine.state.SetAnimation(0, "box5-openagain", false);
                    }

                    if (clickTimes == rewardLst.Count)
                    {
                        boxSpine.state.AddAnimation(0, "box5-over", true, -0.5f);
                    }
                    else
                    {
                        boxSpine.state.AddAnimation(0, "box5-standby", true, 0);
                    }
                    break;
                case 6:
                    if (clickTimes == 1)
                    {
                        boxSpine.state.SetAnimation(0, "box6-open", false);
                    }
                    else
                    {
                        boxSpine.state.SetAnimation(0, "box6-openagain", false);
                    }

                    if (clickTimes == rewardLst.Count)
                    {
                        boxSpine.state.AddAnimation(0, "box6-over", true, -0.5f);
                    }
                    else
                    {
                        boxSpine.state.AddAnimation(0, "box6-standby", true, 0);
                    }
                    break;
                case 7:
                    if (clickTimes == 1)
                    {
                        boxSpine.state.SetAnimation(0, "box7-open", false);
                    }
                    else
                    {
                        boxSpine.state.SetAnimation(0, "box7-openagain", false);
                    }

                    if (clickTimes == rewardLst.Count)
                    {
                        boxSpine.state.AddAnimation(0, "box7-over", true, -0.5f);
                    }
                    else
                    {
                        boxSpine.state.AddAnimation(0, "box7-standby", true, 0);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Waits 1.4 s on the first reveal and 0.2 s on later ones. It then shows one treasure
        /// burst for 1 s.
        /// </summary>
        IEnumerator PlayOpenBoxParticle(Dbase reward, bool frist)
        {
            if (frist)
            {
                yield return new WaitForSeconds(1.4f);
            }
            else
            {
                yield return new WaitForSeconds(0.2f);
            }
            // Non-card rewards, cards missing from config and rarities outside 1 to 4 keep the
            // openTreasure_01 default.
            int rewardType = reward.QueryInt("type");
            GameObject bottomEffect = openTreasure_01;
            //卡片
            if (rewardType == 6)
            {
                var card = ConfigMgr.Instance.GetCard(reward.QueryInt("cardId"));
                if (card != null)
                {
                    switch (card.rarity)
                    {
                        case 1:
                            bottomEffect = openTreasure_01;
                            break;
                        case 2:
                            bottomEffect = openTreasure_02;
                            break;
                        case 3:
                            bottomEffect = openTreasure_03;
                            break;
                        case 4:
                            bottomEffect = openTreasure_04;
                            break;
                    }
                }
            }
            //播放特效
            bottomEffect.SetActive(true);
            yield return new WaitForSeconds(1f);
            bottomEffect.SetActive(false);
        }

        /// <summary>
        /// Used before the all-rewards grid. It snaps the skeleton to setup pose, drops any queued
        /// standby or over entries, and plays "-over" once.
        /// </summary>
        void StopBoxAnim()
        {
            boxSpine.skeleton.SetToSetupPose();
            boxSpine.state.ClearTracks();
            switch (boxType)
            {
                case 1:
                    boxSpine.state.SetAnimation(0, "box1-over", false);
                    break;
                case 2:
                    boxSpine.state.SetAnimation(0, "box2-over", false);
                    break;
                case 3:
                    boxSpine.state.SetAnimation(0, "box3-over", false);
                    break;
                case 4:
                    boxSpine.state.SetAnimation(0, "box4-over", false);
                    break;
                case 5:
                    boxSpine.state.SetAnimation(0, "box5-over", false);
                    break;
                case 6:
                    boxSpine.state.SetAnimation(0, "box6-over", false);
                    break;
                case 7:
                    boxSpine.state.SetAnimation(0, "box7-over", false);
                    break;
            }
        }

        /// <summary>
        /// Handles to the running per-reward coroutines, kept so StopAllCoroutinesEffect and
        /// PlayOneStep can stop them before starting new ones.
        /// </summary>
        Coroutine boxEffectCo;
        Coroutine descEfectCo;
        Coroutine _PlayShakeCardProgressAudioCo;
        Coroutine _PlayShakeProgressAudioCo;
        /// <summary>
        /// Shows a single reward on the large card. It plays a sound chosen by rarity, refreshes
        /// the count badge, then restarts the card and description coroutines.
        /// </summary>
        void PlayOneStep(Dbase reward)
        {
            SoundMgr.Instance.StopAllShot();
            var soundName = GetSoundName(reward);
            SoundMgr.Instance.PlayShot(soundName);
            // Must come before PlayOpenBoxEffect starts, because GetCardBottomParticle reads
            // rewardCtrl.RewardDb to choose the rarity particle.
            rewardCtrl.SetData(reward);
            countText.text = (rewardLst.Count - clickTimes).ToString();

            HideDescPanel();

            if (boxEffectCo != null)
            {
                StopCoroutine(boxEffectCo);
            }

            if (descEfectCo != null)
            {
                StopCoroutine(descEfectCo);
            }

            boxEffectCo = StartCoroutine(PlayOpenBoxEffect());
            descEfectCo = StartCoroutine(PlayRewardDescEffect(reward));
        }
        /// <summary>
        /// Stored so StopAllCoroutinesEffect can stop a reveal still waiting inside its first-click
        /// delays.
        /// </summary>
        Coroutine delayPlayOneStepCoroutine;
        Coroutine playOpenBoxParticaleCoroutine;

        /// <summary>
        /// On the first click the badge and card appear after staggered waits: the skeleton after
        /// one frame, the badge 0.3 s later, and the card 0.65 s after that. Later clicks reveal at
        /// once.
        /// </summary>
        IEnumerator DelayPlayOneStep(Dbase reward)
        {
            if (clickTimes == 1)
            {
                PlayBoxAnim(reward);

                HideDescPanel();
                // Waits one frame after the open animation is set before making the skeleton
                // visible.
                yield return new WaitForEndOfFrame();
                boxSpine.Skeleton.A = 1;
                yield return new WaitForSeconds(0.3f);
                countBack.SetActive(true);
                countText.gameObject.SetActive(true);
                yield return new WaitForSeconds(0.65f);
                rewardPrefab.SetActive(true);
                PlayLeftCountEffect();
                PlayOneStep(reward);
            }
            else
            {
                PlayBoxAnim(reward);

                PlayLeftCountEffect();
                PlayOneStep(reward);
            }
        }

        /// <summary>
        /// Flashes the count badge to full white over 0.1 s and back over the next 0.1 s, and
        /// replays its scale tweens.
        /// </summary>
        void PlayLeftCountEffect()
        {
            ItweenUtils.Value0To1(gameObject, 0.1f, (v) => {
                SetCountBackFlashAmount(v);
            }).Start();
            ItweenUtils.Value1To0(gameObject, 0.1f, (v) => {
                SetCountBackFlashAmount(v);
            }).Delay(0.1f).Start();

            if (null != countBackTs)
            {
                countBackTs.RePlay();
            }

            if (null != countTextTs)
            {
                countTextTs.RePlay();
            }
        }

        /// <summary>
        /// Sets the "_FlashAmount" float on the badge's material when both image and material
        /// exist; otherwise it does nothing.
        /// </summary>
        void SetCountBackFlashAmount(float value)
        {
            if (null != countBackImg && null != countBackImg.material)
            {
                countBackImg.material.SetFloat("_FlashAmount", value);
            }
        }

        /// <summary>
        /// Flies the large card in. It hides the card, rewinds its tweens and starts a 0.3 s white
        /// fade after 0.1 s. Then it puts the card at zero scale at bigItemDefaultPos and shows it
        /// one frame later.
        /// </summary>
        IEnumerator PlayOpenBoxEffect()
        {
            rewardPrefab.SetActive(false);
            ClearCardBottomParticle();
            if (rewardPrefabTss != null)
            {
                for (int i = 0; i < rewardPrefabTss.Length; i++)
                {
                    rewardPrefabTss[i].RePlay();
                }
            }

            if (rewardPrefabTps != null)
            {
                for (int i = 0; i < rewardPrefabTps.Length; i++)
                {
                    rewardPrefabTps[i].RePlay();
                }
            }

            WhiteShineReward(0.3f, 0.1f);

            // Zero scale and the start position are set while the card is inactive, so no frame
            // shows it at its old spot.
            rewardPrefabTrans.localScale = Vector3.zero;
            rewardPrefabTrans.localPosition = bigItemDefaultPos;
            yield return new WaitForEndOfFrame();
            rewardPrefab.SetActive(true);
            // After 0.7 s it turns on the particle for the card's rarity and gives a second,
            // shorter 0.2 s white flash.
            yield return new WaitForSeconds(0.7f);
            var go = GetCardBottomParticle();
            go.SetActive(true);
            WhiteShineReward(0.2f, 0f);
        }

        /// <summary>
        /// Tweens the large card's flash from 1 to 0 over duringTime after delay seconds.
        /// </summary>
        void WhiteShineReward(float duringTime, float delay)
        {
            ItweenUtils.Value1To0(gameObject, duringTime, (v) => {
                SetRewardFlashAmount(rewardPrefab, v);
            }).Delay(delay).Start();
        }

        /// <summary>
        /// Sets the alpha of the card or coin flash overlay of a reward item. An overlay changes
        /// only if its image is enabled and its Card or Coin parent is active, so only the visible
        /// variant flashes.
        /// </summary>
        void SetRewardFlashAmount(GameObject reward, float value)
        {
            if (null != reward)
            {
                var ctrlPair = reward.GetComponent<UICtrlPair>();
                var cardFlashImg = ctrlPair.GetCtrlComponent<Image>("CardFlashImg");
                var coinFlashImg = ctrlPair.GetCtrlComponent<Image>("CoinFlashImg");
                var card = ctrlPair.GetCtrl("Card");
                var coin = ctrlPair.GetCtrl("Coin");

                if (null != cardFlashImg && cardFlashImg.isActiveAndEnabled && card.activeInHierarchy)
                {
                    var cg = cardFlashImg.GetComponent<CanvasGroup>();
                    if (null != cg)
                    {
                        cg.alpha = value;
                    }
                }

                if (null != coinFlashImg && coinFlashImg.isActiveAndEnabled && coin.activeInHierarchy)
                {
                    var cg = coinFlashImg.GetComponent<CanvasGroup>();
                    if (null != cg)
                    {
                        cg.alpha = value;
                    }
                }
            }
        }

        /// <summary>
        /// Turns off all four rarity particles under the large card.
        /// </summary>
        void ClearCardBottomParticle()
        {
            cardBottomParticleWhite.SetActive(false);
            cardBottomParticleBlue.SetActive(false);
            cardBottomParticlePurple.SetActive(false);
            cardBottomParticleOrange.SetActive(false);
        }

        /// <summary>
        /// Rarity 2, 3 and 4 cards get blue, purple and orange particles. Every other reward, or a
        /// missing config, gets white.
        /// </summary>
        GameObject GetCardBottomParticle()
        {
            var go = cardBottomParticleWhite;

            if (rewardCtrl.RewardDb != null)
            {
                var type = rewardCtrl.RewardDb.QueryInt("type");
                if (type == 6)
                {
                    var cardId = rewardCtrl.RewardDb.QueryInt("cardId");
                    var card = ConfigMgr.Instance.GetCard(cardId);
                    if (card != null)
                    {
                        switch (card.rarity)
                        {
                            case 1:
                                go = cardBottomParticleWhite;
                                break;
                            case 2:
                                go = cardBottomParticleBlue;
                                break;
                            case 3:
                                go = cardBottomParticlePurple;
                                break;
                            case 4:
                                go = cardBottomParticleOrange;
                                break;
                        }
                    }
                }
            }

            return go;
        }

        /// <summary>
        /// Builds the grid of every reward and starts the staggered fade-in. It replays the box and
        /// tip slide tweens, then hides the single-reward card, the description and the count
        /// badge.
        /// </summary>
        void ShowAllRewards()
        {
            SetAllRewards();
            WhiteShineAllRewards();
            if (null != boxPanelTp)
            {
                boxPanelTp.RePlay();
            }
            if (null != tipTp)
            {
                tipTp.RePlay();
            }
            tip.SetActive(true);
            HideDescPanel();
            rewardPrefab.SetActive(false);
            countBack.SetActive(false);
            countText.gameObject.SetActive(false);
        }

        void SetAllRewards()
        {
            // Card bonuses are merged only now, so single-step reveals show each card entry
            // separately but the grid shows them combined.
            DlgUtil.MergerCardBonus(rewardLst);
            for (int i = 0; i < rewardLst.Count; i++)
            {
                Dbase reward = rewardLst[i];
                if (reward == null)
                {
                    continue;
                }

                var rewardItem = GetRewardItemInPool();
                var rewardItemCtrl = rewardItem.GetComponent<RewardItemCtrlBhr>();
                rewardItemCtrl.SetData(reward);
                // Starts each item at 1.1 scale with its panel and flash layers transparent;
                // FadeInRewardEffect later tweens it to 0.8 and full alpha.
                rewardItem.transform.localScale = Vector3.one * 1.1f;

                var ctrlPair = rewardItem.GetComponent<UICtrlPair>();
                var itemCg = ctrlPair.GetCtrlComponent<CanvasGroup>("Panel");
                if (null != itemCg)
                {
                    itemCg.alpha = 0;
                }
                var itemCS = ctrlPair.GetCtrlComponent<CanvasGroup>("CardFlashImg");
                if (null != itemCS)
                {
                    itemCS.alpha = 0;
                }
                var itemCoin = ctrlPair.GetCtrlComponent<CanvasGroup>("CoinFlashImg");
                if (null != itemCoin)
                {
                    itemCoin.alpha = 0;
                }
            }
        }

        /// <summary>
        /// Fades grid items in one after another. Collecting only active children skips anything
        /// left in rewardsContent while disabled.
        /// </summary>
        void WhiteShineAllRewards()
        {
            List<GameObject> rewardLst = new List<GameObject>();

            foreach (Transform trans in rewardsContent)
            {
                if (trans.gameObject.activeSelf)
                {
                    rewardLst.Add(trans.gameObject);
                }
            }

            // With 3 items, perTime is 0.2, totalTime 0.6, delayStep 0.2 and allAnimEndTime 0.1.
            // The raw delays are -0.1, 0.3 and 0.5, because items after the first get +0.2.
            // Clamping turns -0.1 into 0, so the delays are 0, 0.3 and 0.5.
            float perTime = 0.2f;
            float totalTime = rewardLst.Count * perTime;
            float delayStep = totalTime / rewardLst.Count;
            float allAnimEndTime = delayStep / 2;

            float maxShineTime = 0;

            for (int i = 0; i < rewardLst.Count; i++)
            {
                var reward = rewardLst[i];
                float witeShineDelayTime = i * delayStep - allAnimEndTime;

                if (i >= 1)
                {
                    witeShineDelayTime += 0.2f;
                }

                // Negative delays are clamped to 0, so the first item always starts at once.
                witeShineDelayTime = witeShineDelayTime <= 0 ? 0 : witeShineDelayTime;

                FadeInRewardEffect(reward, delayStep, witeShineDelayTime);
                // maxShineTime uses the last item's undivided delay plus delayStep, 0.5 + 0.2 =
                // 0.7 s with 3 items. FadeInRewardEffect divides the delay by 3, so the grid
                // finishes well before this wait ends.
                if (i == rewardLst.Count - 1)
                {
                    maxShineTime = witeShineDelayTime + delayStep;
                }
            }

            // The grid step ends when this wait is over; until then a click fast-forwards it.
            StartCoroutine(WaitAllRewardsComplete(maxShineTime));
        }

        /// <summary>
        /// Jumps every grid item to the end state of FadeInRewardEffect: 0.8 scale, full panel
        /// alpha and no flash.
        /// </summary>
        void QuickShowAllRewards()
        {
            List<GameObject> rewardLst = new List<GameObject>();
            foreach (Transform trans in rewardsContent)
            {
                if (trans.gameObject.activeSelf)
                {
                    rewardLst.Add(trans.gameObject);
                }
            }

            for (int i = 0; i < rewardLst.Count; i++)
            {
                var reward = rewardLst[i];
                reward.transform.localScale = Vector3.one * 0.8f;
                var ctrlPair = reward.GetComponent<UICtrlPair>();
                var itemCg = ctrlPair.GetCtrlComponent<CanvasGroup>("Panel");
                if (null != itemCg)
                {
                    itemCg.alpha = 1;
                }

                SetRewardFlashAmount(reward, 0);
            }
        }

        /// <summary>
        /// Runs three tweens on one grid item, all perTime long and starting after delayTime / 3:
        /// scale down to 0.8, panel alpha 0.6 to 1, and flash 0.9 to 0. It also plays a card sound
        /// at the same moment.
        /// </summary>
        void FadeInRewardEffect(GameObject reward, float perTime, float delayTime)
        {
            // With delayTime 0.3 the tweens start after 0.1 s.
            delayTime = delayTime / 3;
            var ctrlPair = reward.GetComponent<UICtrlPair>();
            var panelCg = ctrlPair.GetCtrlComponent<CanvasGroup>("Panel");

            ItweenUtils.ScaleTo(
                reward,
                Vector3.one * 0.8f,
                iTween.EaseType.linear, perTime
            ).Delay(delayTime).Start();

            // The alpha and flash value tweens run on the dialog object, which is the object
            // StopAllCoroutinesEffect passes to StopTween.
            ItweenUtils.ValueTo(gameObject, 0.6f, 1, perTime, (a) =>
            {
                if (null != panelCg)
                {
                    panelCg.alpha = a;
                }
            }).Delay(delayTime).Start();

            ItweenUtils.ValueTo(gameObject, 0.9f, 0, perTime, (a) =>
            {
                SetRewardFlashAmount(reward, a);
            }).Delay(delayTime).Start();

            StartCoroutine(PlayAllCardSound(delayTime));
        }

        IEnumerator PlayAllCardSound(float delayTime)
        {
            yield return new WaitForSeconds(delayTime);
            SoundMgr.Instance.PlayShot("singlecard");
        }

        /// <summary>
        /// Ends the grid step once the computed shine time has passed. The click lock is released
        /// and normal speed restored.
        /// </summary>
        IEnumerator WaitAllRewardsComplete(float time)
        {
            yield return new WaitForSeconds(time);
            isStepPlayEnd = true;
            Time.timeScale = 1;
        }

        /// <summary>
        /// True when no reveal is playing, so the next click advances. StepClick and FinalClick set
        /// it false, and the end of a step or a fast-forward click sets it true.
        /// </summary>
        bool isStepPlayEnd = true;
        /// <summary>
        /// Shows the description 1.25 s after the card starts flying in. The progress panel fades
        /// in 0.1 s later, and the click lock is released 0.1 s after that, about 1.45 s of scaled
        /// time in all.
        /// </summary>
        IEnumerator PlayRewardDescEffect(Dbase reward)
        {
            yield return new WaitForSeconds(1.25f);
            ShowRewardInfo(reward);

            if (null != nameTextTa)
            {
                nameTextTa.RePlay();
            }
            if (null != typeTextTa)
            {
                typeTextTa.RePlay();
            }
            if (null != levelTextTa)
            {
                levelTextTa.RePlay();
            }
            if (null != nameTextTp)
            {
                nameTextTp.RePlay();
            }
            if (null != typeTextTp)
            {
                typeTextTp.RePlay();
            }
            if (null != levelTextTp)
            {
                levelTextTp.RePlay();
            }

            // The panel fades in over 0.225 s.
            yield return new WaitForSeconds(0.1f);
            ItweenUtils.Value0To1(progressPanelCg.gameObject, 0.225f, (a) =>
            {
                if (null != progressPanelCg)
                {
                    progressPanelCg.alpha = a;
                }
            }).Start();

            // Restores the bar, arrow and back to full alpha and hides the coin layer. This undoes
            // any fades left by ShowCardOverflow on an earlier reward.
            if (null != progressBarCg)
            {
                progressBarCg.alpha = 1;
            }

            if (null != arrowPanelCg)
            {
                arrowPanelCg.alpha = 1;
            }

            if (null != progressBackCg)
            {
                progressBackCg.alpha = 1;
            }

            if (null != progressCoinCg)
            {
                progressCoinCg.alpha = 0;
            }

            if (null != progressPanelTp)
            {
                progressPanelTp.RePlay();
            }

            if (null != progressTextTp)
            {
                progressTextTp.RePlay();
            }

            if (null != progressTextTa)
            {
                progressTextTa.RePlay();
            }

            // Not stored in a coroutine field, so StopAllCoroutinesEffect does not stop it; it
            // only switches effects on and returns after one frame.
            StartCoroutine(PlayRewardParticale(reward));

            yield return new WaitForSeconds(0.1f);
            isStepPlayEnd = true;
            Time.timeScale = 1;
        }

        /// <summary>
        /// Chooses the loop and sparkle effects for a card's rarity and turns them on: rarity 2
        /// gets a loop, and rarities 3 and 4 get a loop and a sparkle.
        /// </summary>
        IEnumerator PlayRewardParticale(Dbase reward)
        {
            int rewardType = reward.QueryInt("type");
            if (rewardType == 6)
            {
                var card = ConfigMgr.Instance.GetCard(reward.QueryInt("cardId"));
                if (card != null)
                {
                    switch (card.rarity)
                    {
                        // Rarity 1 sets nothing, relying on HideDescPanel in PlayOneStep having
                        // already cleared both fields.
                        case 1:

                            break;
                        case 2:
                            cardLoopEffect = openCardLoop02;
                            break;
                        case 3:
                            cardLoopEffect = openCardLoop03;
                            sparkCardEffect = sparkleCardLv3;
                            break;
                        case 4:
                            cardLoopEffect = openCardLoop04;
                            sparkCardEffect = sparkleCardLv4;
                            break;
                    }
                }
            }
            else
            {
                // Non-card rewards clear both fields, so nothing is turned on below.
                cardLoopEffect = null;
                sparkCardEffect = null;
            }
            //播放特效
            if(null != cardLoopEffect)
            {
                cardLoopEffect.SetActive(true);
            }
            if(null != sparkCardEffect)
            {
                sparkCardEffect.SetActive(true);
            }
            yield return null;
        }

        /// <summary>
        /// Makes the description and progress panel invisible. It turns off rarity effects, stops
        /// the panel fade tween, disables the text tweens so they cannot restore alpha, and makes
        /// every text transparent.
        /// </summary>
        void HideDescPanel()
        {
            if(null != cardLoopEffect)
            {
                cardLoopEffect.SetActive(false);
                cardLoopEffect = null;
            }

            if(null != sparkCardEffect)
            {
                sparkCardEffect.SetActive(false);
                sparkCardEffect = null;
            }

            // The tweens are disabled before alpha is zeroed, so a tween still running cannot
            // bring the panel back this frame.
            progressPanelTp.enabled = false;
            ItweenUtils.StopTween(progressPanelCg.gameObject);
            if (null != progressPanelCg)
            {
                progressPanelCg.alpha = 0;
            }

            nameTextTa.enabled = false;
            nameTextTp.enabled = false;
            if (null != nameText)
            {
                nameText.color = ColorDefine.TransparentColor;
            }

            typeTextTa.enabled = false;
            typeTextTp.enabled = false;
            if (null != typeText)
            {
                typeTextTa.GetComponent<CanvasGroup>().alpha = 0;
            }

            levelTextTa.enabled = false;
            levelTextTp.enabled = false;
            if (null != levelText)
            {
                levelText.color = ColorDefine.TransparentColor;
            }

            progressTextTp.enabled = false;
            progressTextTa.enabled = false;
            if (null != progressText)
            {
                progressText.color = ColorDefine.TransparentColor;
            }
        }

        /// <summary>
        /// Reads "type" and "num" and routes to the display for that resource. Unhandled types
        /// leave the texts from the previous reward.
        /// </summary>
        void ShowRewardInfo(Dbase reward)
        {
            int rewardType = reward.QueryInt("type");
            int num = reward.QueryInt("num");

            // The overflow tip shows only for the CardOverflow bonus type and is hidden for every
            // other reward.
            cardOverflowTip.SetActive(rewardType == (int)EBonusType.CardOverflow);

            switch (rewardType)
            {
                case 1://coin
                    ShowCoinReward(num);
                    break;
                case 2:
                case 11:
                    ShowGemReward(num);
                    break;
                case 6:
                case 8:
                    var cardId = reward.QueryInt("cardId");
                    ShowCardReward(rewardType, cardId, num);
                    break;
                case 7:
                    ShowRuneReward(num);
                    break;
                case 4:
                case 10:
                    ShowClearTickReward(num);
                    break;
                case 5:
                    ShowHeartReward(num);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the texts for a coin reward and animates the coin total. Nothing is shown if no
        /// player is loaded.
        /// </summary>
        void ShowCoinReward(int addCount)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            nameText.text = LanguageMgr.Instance.GetValue("Coin");
            typeText.text = LanguageMgr.Instance.GetValue("ResourceCard");
            levelText.text = LanguageMgr.Instance.GetValue("YourCoin");

            // Without a record, the bar starts at the profile's coin count minus addCount and ends
            // at the profile count.
            var curCount = PlayerMgr.Instance.Player.Profile.Coin;

            var lastCount = curCount - addCount;

            // With a record, the start is "lastCoin" and the new total is written back. For
            // example, lastCoin 100 and addCount 50 animate 100 to 150 and store 150, so the next
            // coin reward starts at 150.
            if (null != record)
            {
                lastCount = record.QueryInt("lastCoin");
                curCount = lastCount + addCount;
                record.SetInt("lastCoin", curCount);
            }

            ShowProgressEffect((int)EBonusType.Coin, lastCount, curCount, -1, true);
        }

        void ShowGemReward(int addCount)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            nameText.text = LanguageMgr.Instance.GetValue("Gem");
            typeText.text = LanguageMgr.Instance.GetValue("ResourceCard");
            levelText.text = LanguageMgr.Instance.GetValue("Gem");

            var curCount = PlayerMgr.Instance.Player.Profile.GemTotal;

            var lastCount = curCount - addCount;

            if (null != record)
            {
                lastCount = record.QueryInt("lastGem");
                curCount = lastCount + addCount;
                record.SetInt("lastGem", curCount);
            }

            ShowProgressEffect((int)EBonusType.Gem, lastCount, curCount, -1, true);
        }

        void ShowHeartReward(int addCount)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            nameText.text = LanguageMgr.Instance.GetValue("Heart");
            typeText.text = LanguageMgr.Instance.GetValue("ResourceCard");
            levelText.text = LanguageMgr.Instance.GetValue("Heart");

            var curCount = PlayerMgr.Instance.Player.Profile.Heart;
            var lastCount = curCount - addCount;

            if (null != record)
            {
                lastCount = record.QueryInt("lastHeart");
                curCount = lastCount + addCount;
                record.SetInt("lastHeart", curCount);
            }

            ShowProgressEffect((int)EBonusType.Heart, lastCount, curCount, -1, true);
        }

        void ShowRuneReward(int addCount)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            nameText.text = LanguageMgr.Instance.GetValue("Rune");
            typeText.text = LanguageMgr.Instance.GetValue("ResourceCard");
            levelText.text = LanguageMgr.Instance.GetValue("Rune");

            var curCount = PlayerMgr.Instance.Player.Profile.Rune;

            var lastCount = curCount - addCount;

            if (null != record)
            {
                lastCount = record.QueryInt("lastRune");
                curCount = lastCount + addCount;
                record.SetInt("lastRune", curCount);
            }

            ShowProgressEffect((int)EBonusType.Rune, lastCount, curCount, -1, true);
        }

        /// <summary>
        /// Unlike the other resources, clear tickets keep no running total in the record; they
        /// always derive from the profile value.
        /// </summary>
        void ShowClearTickReward(int addCount)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            nameText.text = LanguageMgr.Instance.GetValue("ClearTick");
            typeText.text = LanguageMgr.Instance.GetValue("ResourceCard");
            levelText.text = LanguageMgr.Instance.GetValue("ClearTick");

            var curCount = PlayerMgr.Instance.Player.Profile.ClearTicket;
            var lastCount = curCount - addCount;

            ShowProgressEffect((int)EBonusType.ClearCost, lastCount, curCount, -1, true);
        }

        /// <summary>
        /// Shows a card's level, name and rarity, then animates its card count against the upgrade
        /// requirement for its level. Nothing is shown if the player does not own the card.
        /// </summary>
        void ShowCardReward(int type, int cardId, int addCount)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            var cardData = (CardData)PlayerMgr.Instance.Player.Cards.Query(cardId.ToString());
            if (cardData != null)
            {
                // Inside the non-null branch these conditions always take the card's own Level and
                // Count.
                var curLv = cardData == null ? 1 : cardData.Level;
                var curCount = cardData == null ? 0 : cardData.Count;
                levelText.text = LanguageMgr.Instance.GetValue("Level") + ": " + curLv;

                var cardInfo = ConfigMgr.Instance.GetCard(cardId);
                if (cardInfo != null)
                {
                    nameText.text = LanguageMgr.Instance.GetValue(cardInfo.name);
                    if (cardInfo.rarity == 1)
                    {
                        typeText.text = LanguageMgr.Instance.GetValue("Rarity1");
                    }
                    if (cardInfo.rarity == 2)
                    {
                        typeText.text = LanguageMgr.Instance.GetValue("Rarity2");
                    }
                    else if (cardInfo.rarity == 3)
                    {
                        typeText.text = LanguageMgr.Instance.GetValue("Rarity3");
                    }
                    else if (cardInfo.rarity == 4)
                    {
                        typeText.text = LanguageMgr.Instance.GetValue("Rarity4");
                    }

                    // Upgrade requirements come as an array indexed by level - 1 for the card's
                    // rarity.
                    var cardUpgradeRequires = GlobalConst.GetUpgradeRequireCards(cardInfo.rarity);

                    // At max level the last requirement is the denominator. For example, a card at
                    // level 3 below max uses cardUpgradeRequires[2].
                    if (curLv >= GlobalConst.GetCardMaxLevel(cardInfo.rarity))
                    {
                        var maxCount = cardUpgradeRequires[cardUpgradeRequires.Length - 1];
                        // A plain card bonus animates the count from before the reward to now. Any
                        // other type shown here is treated as overflow: the bar is set statically
                        // and the coin conversion plays.
                        if (type == (int)EBonusType.Card)
                        {
                            ShowProgressEffect(type, curCount - addCount, curCount, maxCount, true);
                        }
                        else
                        {
                            ShowCardOverflow(addCount);
                            SetProgressValue(type, curCount, maxCount, true);
                        }
                    }
                    else
                    {
                        var maxCount = cardUpgradeRequires[curLv - 1];
                        if (type == (int)EBonusType.Card)
                        {
                            ShowProgressEffect(type, curCount - addCount, curCount, maxCount, false);
                        }
                        else
                        {
                            ShowCardOverflow(addCount);
                            SetProgressValue(type, curCount, maxCount, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the coin conversion for an overflowing card. The bar layers fade out from 0.7 s to
        /// 1.0 s, then the coin layer fades in from 1.0 s to 1.3 s and the coin count animates.
        /// </summary>
        void ShowCardOverflow(int addCount)
        {
            extraCoinText.text = "+" + addCount;

            // Tweens run on the panel's object, which HideDescPanel stops, so hiding the
            // description cancels a pending overflow fade.
            ItweenUtils.Value1To0(progressPanelCg.gameObject, 0.3f, (a) =>
            {
                if (null != progressBarCg)
                {
                    progressBarCg.alpha = a;
                }

                if (null != arrowPanelCg)
                {
                    arrowPanelCg.alpha = a;
                }

                if (null != progressBackCg)
                {
                    progressBackCg.alpha = a;
                }

                if(null != progressTextCg)
                {
                    progressTextCg.alpha = a;
                }
            }).Delay(0.7f).Start();

            bool overflowCoinShown = false;
            // Reactivates the progress text, because ShowCardProgress hides it for max-level
            // cards.
            ItweenUtils.Value0To1(progressPanelCg.gameObject, 0.3f, (a) =>
            {
                if (null != progressCoinCg)
                {
                    progressCoinCg.alpha = a;
                }

                if (null != progressBackCg)
                {
                    progressBackCg.alpha = a;
                }

                if (!progressText.gameObject.activeInHierarchy)
                {
                    progressText.gameObject.SetActive(true);
                }

                if(null != progressTextCg)
                {
                    progressTextCg.alpha = a;
                }

                // This runs inside the per-frame tween callback, so the flag limits
                // ShowCardOverflowCoin to the first tick.
                if (!overflowCoinShown)
                {
                    overflowCoinShown = true;
                    ShowCardOverflowCoin(addCount);
                }
            }).Delay(1f).Start();
        }

        /// <summary>
        /// Animates the coin total by addCount, using and updating the record's "lastCoin" the same
        /// way ShowCoinReward does.
        /// </summary>
        void ShowCardOverflowCoin(int addCount)
        {
            var curCount = PlayerMgr.Instance.Player.Profile.Coin;

            var lastCount = curCount - addCount;

            if (null != record)
            {
                lastCount = record.QueryInt("lastCoin");
                curCount = lastCount + addCount;
                record.SetInt("lastCoin", curCount);
            }

            ShowProgressEffect((int)EBonusType.Coin, lastCount, curCount, -1, true);
        }

        /// <summary>
        /// Starts the counting animation in a coroutine that is not stored, so
        /// StopAllCoroutinesEffect does not stop it.
        /// </summary>
        void ShowProgressEffect(int bonusType, int lastCount, int curCount, int maxCount, bool isCardMaxLv)
        {
            StartCoroutine(_ShowProgressEffect(bonusType, lastCount, curCount, maxCount, isCardMaxLv));
        }

        /// <summary>
        /// Shows lastCount, waits 0.35 s, then tweens the number to curCount. The fill amount and
        /// label are updated on every tick.
        /// </summary>
        IEnumerator _ShowProgressEffect(int bonusType, int lastCount, int curCount, int maxCount, bool isCardMaxLv)
        {
            progress.fillAmount = (float)lastCount / maxCount;
            SetProgressValue(bonusType, lastCount, maxCount, isCardMaxLv);

            yield return new WaitForSeconds(0.35f);

            // Gains of 6 or more take 0.8 s and smaller gains 0.4 s, so 10 to 13 runs in 0.4 s and
            // 10 to 20 in 0.8 s.
            var changeCount = curCount - lastCount;
            //加值量不大有小
            var duringTime = changeCount >= 6 ? 0.8f : 0.4f;
            // For card bonuses, tempCount records the last whole number reached, so the bar shakes
            // and flashes once per integer step.
            var tempCount = lastCount;

            ItweenUtils.ValueTo(gameObject, lastCount, curCount, duringTime, (d) =>
            {
                if (null != progressText)
                {
                    // A negative interpolated value is shown as int.MaxValue.
                    var count = (int)d;
                    if(count < 0)
                    {
                        count = int.MaxValue;
                    }
                    progress.fillAmount = d / maxCount;
                    SetProgressValue(bonusType, count, maxCount, isCardMaxLv);
                    //伸缩增值临界效果
                    if(count > tempCount)
                    {
                        if(bonusType == (int)EBonusType.Card)
                        {
                            tempCount = count;
                            ShakeProgress();
                            WhiteShineProgress();

                            if(_PlayShakeCardProgressAudioCo == null)
                            {
                                _PlayShakeCardProgressAudioCo = StartCoroutine(PlayShakeCardProgressAudio());
                            }
                        }
                        else
                        {
                            // For other bonuses tempCount never advances, so the check stays true
                            // once the count passes lastCount. The 0.13 s sound coroutine handle
                            // alone limits how often the sound plays.
                            if(_PlayShakeProgressAudioCo == null)
                            {
                                _PlayShakeProgressAudioCo = StartCoroutine(PlayShakProgressAudio());
                            }
                        }
                    }
                }
            }).Start();
        }

        /// <summary>
        /// Plays the card progress tick, then clears its handle after 0.13 s so the next tick may
        /// sound.
        /// </summary>
        IEnumerator PlayShakeCardProgressAudio()
        {
            SoundMgr.Instance.PlayShot("CardProgressBar");
            yield return new WaitForSeconds(0.13f);
            _PlayShakeCardProgressAudioCo = null;
        }

        IEnumerator PlayShakProgressAudio()
        {
            SoundMgr.Instance.PlayShot("CoinProgressBar");
            yield return new WaitForSeconds(0.13f);
            _PlayShakeProgressAudioCo = null;
        }

        /// <summary>
        /// Writes the label and picks which bar pieces are visible.
        /// </summary>
        void SetProgressValue(int bonusType, int count, int maxCount, bool isCardMaxLv)
        {
            // maxCount -1 marks an uncapped resource: only the number is shown, and the resource
            // layout hides every card bar piece.
            if (maxCount == -1)
            {
                progressText.text = string.Format("{0}", count);
            }
            else
            {
                progressText.text = string.Format("{0}/{1}", count, maxCount);
            }

            // Card bars show the full variant once count reaches maxCount. For example, 20/20
            // shows the full bar and 19/20 the normal one.
            if (bonusType == (int)EBonusType.Card || bonusType == (int)EBonusType.CardOverflow)
            {
                ShowCardProgress(isCardMaxLv, count >= maxCount);
            }
            else
            {
                ShowResourceProgress();
            }
        }

        void ShowResourceProgress()
        {
            progressRed.SetActive(false);
            progress.gameObject.SetActive(false);
            progressArrow.gameObject.SetActive(false);
            progressFull.gameObject.SetActive(false);
            progressFullBar.gameObject.SetActive(false);
            progressArrowFull.gameObject.SetActive(false);
        }

        /// <summary>
        /// Max-level cards show only the red bar and hide the number. Otherwise the normal bar and
        /// arrow show below the requirement, and the full bar and full arrow show at or above it.
        /// </summary>
        void ShowCardProgress(bool maxLv, bool upgrading)
        {
            progressRed.SetActive(maxLv);
            progressText.gameObject.SetActive(!maxLv);
            progress.gameObject.SetActive(!maxLv && !upgrading);
            progressArrow.gameObject.SetActive(!maxLv && !upgrading);
            progressFull.gameObject.SetActive(!maxLv && upgrading);
            progressFullBar.gameObject.SetActive(!maxLv && upgrading);
            progressArrowFull.gameObject.SetActive(!maxLv && upgrading);
        }

        /// <summary>
        /// Applies the flash setup to both arrows so SetProgressFlashAmount can drive their
        /// "_FlashAmount".
        /// </summary>
        void SetProgressMaterial()
        {
            DlgUtil.SetImageFlash(progressArrow);
            DlgUtil.SetImageFlash(progressArrowFull);
        }

        /// <summary>
        /// Gives a very short flash, from 0.25 to 0 in 0.01 s, on each card count step.
        /// </summary>
        void WhiteShineProgress()
        {
            ItweenUtils.ValueTo(gameObject, 0.25f, 0, 0.01f, (v) => {
                SetProgressFlashAmount(v);
            }).Start();
        }

        /// <summary>
        /// Drives the bar flash overlay alpha and the shader flash of whichever arrow is currently
        /// enabled.
        /// </summary>
        void SetProgressFlashAmount(float value)
        {
            if (null != progressFlashImgCg)
            {
                progressFlashImgCg.alpha = value;
            }

            if (null != progressArrow && progressArrow.isActiveAndEnabled)
            {
                progressArrow.material.SetFloat("_FlashAmount", value);
            }

            if (null != progressArrowFull && progressArrowFull.isActiveAndEnabled)
            {
                progressArrowFull.material.SetFloat("_FlashAmount", value);
            }
        }

        /// <summary>
        /// Replays the scale tweens of the bar and its label for the pulse on each count step.
        /// </summary>
        void ShakeProgress()
        {
            if (null != progressContentTs)
            {
                progressContentTs.RePlay();
            }

            if (null != progressTextTs)
            {
                progressTextTs.RePlay();
            }
        }

        /// <summary>
        /// Clears leftover flash on the card, bar and badge, since a stopped tween can leave a
        /// flash partway through.
        /// </summary>
        void ResetAllFlashAmount()
        {
            SetRewardFlashAmount(rewardPrefab, 0);
            SetProgressFlashAmount(0);
            SetCountBackFlashAmount(0);
        }

        /// <summary>
        /// Does nothing before SetData. With 3 rewards, clicks 1 to 3 reveal rewards, click 4 shows
        /// the grid and click 5 closes. A click while a step is still playing only fast-forwards
        /// it.
        /// </summary>
        void OnBackClick()
        {
            if (rewardLst == null)
            {
                return;
            }

            // The click during a reveal releases the lock and runs the game at 100× speed, so the
            // pending waits finish almost at once. The step's own end then sets speed back to 1.
            if (!isStepPlayEnd)
            {
                isStepPlayEnd = true;
                Time.timeScale = 100;
                // In the grid step the click also stops the tweens and snaps every item to its
                // final state.
                if (clickTimes == rewardLst.Count + 1)
                {
                    StopAllCoroutinesEffect();
                    QuickShowAllRewards();
                }
            }
            else
            {
                // The normal-speed reset here covers a fast-forward whose coroutine was stopped
                // before it could reset the speed.
                Time.timeScale = 1;
                if (clickTimes < rewardLst.Count)
                {
                    StepClick();
                }
                else if (clickTimes == rewardLst.Count)
                {
                    FinalClick();
                }
                else
                {
                    CloseClick();
                }
            }
        }

        /// <summary>
        /// Advances clickTimes before the reveal starts, so PlayBoxAnim and the badge see the new
        /// count. A null entry is skipped without locking, so the next click moves on.
        /// </summary>
        void StepClick()
        {
            var reward = rewardLst[clickTimes++];
            if (reward != null)
            {
                StopAllCoroutinesEffect();
                ResetAllFlashAmount();
                delayPlayOneStepCoroutine = StartCoroutine(DelayPlayOneStep(reward));

                // Locks further advancing until PlayRewardDescEffect finishes or a click
                // fast-forwards.
                isStepPlayEnd = false;
            }
        }

        /// <summary>
        /// Stops the single-reward effects, settles the box on its over animation and builds the
        /// grid.
        /// </summary>
        void FinalClick()
        {
            StopAllCoroutinesEffect();
            ResetAllFlashAmount();
            StopBoxAnim();
            ShowAllRewards();

            isStepPlayEnd = false;
            // Moves clickTimes to Count + 1, the value OnBackClick checks for both the quick-show
            // and the close.
            clickTimes++;
            SoundMgr.Instance.PlayShot("allcard");
        }

        /// <summary>
        /// Runs the close callback once, then closes either at once or after the black fade, and
        /// restores the game music.
        /// </summary>
        void CloseClick()
        {
            if (onClose != null)
            {
                onClose();
                onClose = null;
            }

            if (fromCombat)
            {
                Close();
            }
            else
            {
                CloseWithEffect();
            }

            SoundMgr.Instance.PlayBackGroundMusic("game");
        }

        //backto battle 时不进行渐变消失, 节省时间
        void Close()
        {
            boxSpine.skeleton.A = 0f;
            DlgUtil.PlayCloseDlg("OpenBoxDlg", back, null, null, true);
        }

        /// <summary>
        /// Returns grid items to the pool and disables the back control so no more clicks arrive.
        /// It hides the box, then fades the black backdrop and closes when the fade finishes.
        /// </summary>
        void CloseWithEffect()
        {
            while (rewardsContent.childCount > 0)
            {
                ReleaseRewardItem(rewardsContent.GetChild(0).gameObject);
            }

            back.SetActive(false);

            tip.SetActive(false);

            boxSpine.skeleton.A = 0f;
            backBlackTa.RePlay();
            // The close call is registered on the fade tween, so the dialog stays open until the
            // backdrop fade completes.
            backBlackTa.AddOnFinished(() =>
            {
                DlgUtil.PlayCloseDlg("OpenBoxDlg", back, null, null, true);
            });
        }

        /// <summary>
        /// Stops every coroutine that has a stored handle and clears the handles. Coroutines
        /// started without a stored handle keep running.
        /// </summary>
        void StopAllCoroutinesEffect()
        {
            if (delayPlayOneStepCoroutine != null)
            {
                StopCoroutine(delayPlayOneStepCoroutine);
                delayPlayOneStepCoroutine = null;
            }

            if (playOpenBoxParticaleCoroutine != null)
            {
                StopCoroutine(playOpenBoxParticaleCoroutine);
                playOpenBoxParticaleCoroutine = null;
            }

            if (boxEffectCo != null)
            {
                StopCoroutine(boxEffectCo);
                boxEffectCo = null;
            }

            if (descEfectCo != null)
            {
                StopCoroutine(descEfectCo);
                descEfectCo = null;
            }

            // Stops the iTween value tweens attached to the dialog object, which include the
            // badge, card and grid flashes and the progress count.
            ItweenUtils.StopTween(gameObject);
        }


        /// <summary>
        /// Maps a reward to its reveal sound: rarity 2, 3 and 4 cards get blue, purple and orange,
        /// and everything else the normal sound.
        /// </summary>
        public static string GetSoundName(Dbase db)
        {
            var rewardType = "OpenTreasure_Normal";
            var type = db.QueryInt("type");
            if (type == 6)
            {
                var card = ConfigMgr.Instance.GetCard(db.QueryInt("cardId"));
                if (card != null)
                {
                    switch (card.rarity)
                    {
                        case 1:
                            rewardType = "OpenTreasure_Normal";
                            break;
                        case 2:
                            rewardType = "OpenTreasure_Blue";
                            break;
                        case 3:
                            rewardType = "OpenTreasure_Purple";
                            break;
                        case 4:
                            rewardType = "OpenTreasure_Orange";
                            break;
                    }
                }
            }

            return rewardType;
        }
    }
}
