/*
 * Runs a main-screen Unity panel that shows badges, timers and buttons built from the current
 * player's data. Awake looks up named controls through a UICtrlPair, wires button clicks to dialog
 * openers or server posts, and subscribes to manager events that OnDestroy later removes. OnEnable
 * registers a player-data sync routine plus map and pause handlers, then recomputes most badges.
 * OnDisable removes those handlers again. Each Set/Show method reads PlayerMgr's player or a
 * manager and ends in SetActive calls. Two CountDownCtrl instances drive the free-card timer and
 * the chapter-shop timer.
 */
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class MainDlg : MonoBehaviour
    {
        /// <summary>
        /// Held so OnEnable and OnMapRefresh can set isOn from code. That also fires the
        /// onValueChanged listener added in Awake, so map code hears of those changes too.
        /// </summary>
        private Toggle enemyTg;

        private Text freeCardTime;
        private GameObject freeCardTip;
        private GameObject freeCardTimePanel;
        private GameObject leftLayer2;
        private GameObject claimBtn;
        private Image claimBtnImage;
        private Image claimProgress;
        private Text claimProgressText;
        private GameObject claimTip;

        private GameObject swordUpgradeTip;
        private GameObject cardUpgradeTip;
        private GameObject challengeTip;
        private GameObject signingTip;
        private GameObject newMailTip;
        private GameObject storeNormalOb;
        private GameObject storeActivityOb;
        private GameObject selectCardActivityOb;

        /// <summary>
        /// Both countdown controls sit on their buttons' objects. Each is armed by SetData and
        /// re-armed from inside its own callbacks.
        /// </summary>
        private CountDownCtrl freeCardCountDownCtrl;
        private CountDownCtrl shopChapterCountDownCtrl;

        [DoNotToLua]
        private void Awake()
        {
            // Every later lookup goes through this pair by control name. A lookup returning null
            // makes the chained calls below throw, except for FaceBookBtn, which is null-checked.
            var pair = GetComponent<MileTro.UICtrlPair>();
            pair.GetCtrlComponent<Button>("SettingBtn").onClick.AddListener(OnSettingBtn);
            pair.GetCtrlComponent<Button>("CardRoomBtn").onClick.AddListener(OnCardBtn);

            freeCardTime = pair.GetCtrlComponent<Text>("FreeCardTime");
            freeCardTip = pair.GetCtrl("FreeCardTip");
            freeCardTimePanel = pair.GetCtrl("TimePanel");
            freeCardCountDownCtrl = pair.GetCtrlComponent<CountDownCtrl>("FreeCardBtn");
            // The free-card timer drives an h:mm:ss label, so it gets a much shorter interval than
            // the store timer below, which is set to 60.
            freeCardCountDownCtrl.interval = 1;
            pair.GetCtrlComponent<Button>("FreeCardBtn").onClick.AddListener(OnFreeCardBtn);
            leftLayer2 = pair.GetCtrl("LeftLayer2");
            claimProgress = pair.GetCtrlComponent<Image>("ClaimProgress");
            claimProgressText = pair.GetCtrlComponent<Text>("ClaimProgressText");
            claimTip = pair.GetCtrl("ClaimTip");
            claimBtn = pair.GetCtrl("ClaimIceDragonBtn");
            // The Image is cached so SetClaimShow can swap the button's sprite to the first
            // reward's icon.
            claimBtnImage = claimBtn.GetComponent<Image>();
            claimBtn.GetComponent<Button>().onClick.AddListener(OnClaimIceDragonBtn);

            swordUpgradeTip = pair.GetCtrl("SwordUpgradeTip");
            cardUpgradeTip = pair.GetCtrl("CardUpgradeTip");
            challengeTip = pair.GetCtrl("ChallengeTip");
            signingTip = pair.GetCtrl("SigningTip");
            newMailTip = pair.GetCtrl("NewMailTip");
            selectCardActivityOb = pair.GetCtrl("SelectCardBtn");
            storeNormalOb = pair.GetCtrl("StoreNormal");
            storeActivityOb = pair.GetCtrl("StoreActivity");
            shopChapterCountDownCtrl = pair.GetCtrlComponent<CountDownCtrl>("StoreBtn");
            shopChapterCountDownCtrl.interval = 60;

            pair.GetCtrlComponent<Button>("InviteButton").onClick.AddListener(OnInviteButton);
            pair.GetCtrlComponent<Button>("MailBtn").onClick.AddListener(OnMailBtn);
            pair.GetCtrlComponent<Button>("SpecialOfferBtn").onClick.AddListener(OnSpecialOfferBtn);
            pair.GetCtrlComponent<Button>("StoreBtn").onClick.AddListener(OnStoreBtn);
            pair.GetCtrlComponent<Button>("SwordBtn").onClick.AddListener(OnSwordBtn);
            pair.GetCtrlComponent<Button>("ChallengeBtn").onClick.AddListener(OnChallengeBtn);
            pair.GetCtrlComponent<Button>("SelectCardBtn").onClick.AddListener(OnSelectCardBtn);
            pair.GetCtrlComponent<Button>("SigningBtn").onClick.AddListener(OnSigningBtn);
            enemyTg = pair.GetCtrlComponent<Toggle>("EnemyToggle");
            // The lambda forwards to OnEnemyTg, so the map view follows every change of isOn,
            // whether from a click or from code.
            enemyTg.onValueChanged.AddListener(isOn =>
            {
                OnEnemyTg(isOn);
            });
            // FaceBookBtn is optional in the layout. It is shown and wired only when
            // GlobalConst.Foreign is set, and hidden otherwise.
            var faceBook = pair.GetCtrl("FaceBookBtn");
            if (GlobalConst.Foreign)
            {
                if (null != faceBook)
                {
                    faceBook.SetActive(true);
                    faceBook.GetComponent<Button>().onClick.AddListener(OnFaceBookBtn);
                }
            }
            else
            {
                if (null != faceBook)
                {
                    faceBook.SetActive(false);
                }
            }

            // These subscriptions live for the object's whole lifetime and must stay paired with
            // the removals in OnDestroy. Otherwise the managers keep calling a destroyed
            // component. Overload resolution picks whichever SetMailTip fits each mail event's
            // delegate type.
            PlayerMgr.onChangeDifficulty += SetClaimAvailable;
            MailMgr.Instance.onReadMail += SetMailTip;
            MailMgr.Instance.onNotifyNewMail += SetMailTip;
            MailMgr.Instance.onRefreshMail += SetMailTip;
            ShopMgr.onShoppingActivityRefresh += SetStoreShow;
            SelectCardActivityMgr.onSelectCardActivityRefresh += ShowSelectCardActive;
        }

        [DoNotToLua]
        private void OnDestroy()
        {
            // Uses the same channel 0 and instance-ID key that OnEnable registers with.
            IDirtyObject.UnregisterSyncRoutine(0, GetInstanceID().ToString());
            PlayerMgr.onChangeDifficulty -= SetClaimAvailable;
            MailMgr.Instance.onReadMail -= SetMailTip;
            MailMgr.Instance.onNotifyNewMail -= SetMailTip;
            MailMgr.Instance.onRefreshMail -= SetMailTip;
            ShopMgr.onShoppingActivityRefresh -= SetStoreShow;
            SelectCardActivityMgr.onSelectCardActivityRefresh -= ShowSelectCardActive;
        }

        [DoNotToLua]
        private void OnEnable()
        {            
            // Added here and removed in OnDisable, so the handlers only run while the panel is
            // visible.
            MapMgr.Instance.onMapRefresh += OnMapRefresh;
            Game.onApplicationPause += OnApplicationPauseEvt;
            // The instance ID as a string keys this registration. Several MainDlg instances
            // therefore don't replace each other's routines.
            IDirtyObject.RegisterSyncRoutine(0, GetInstanceID().ToString(), OnSyncPlayerData);
            SetFreeDrawCardShow();
            SetClaimAvailable();
            SetClaimShow();
            SetTalentUpgradeTip();
            SetChallengeTipShow();
            SetSigningTipShow();
            SetStoreShow();
            ShowSelectCardActive();
            // A pending new-card flag forces the card badge on. Otherwise SetEquipCardUpgradeTip
            // decides from the equipped deck.
            if (PlayerMgr.Instance.Player != null && PlayerMgr.Instance.Player.Profile.GetNewCard)
            {
                cardUpgradeTip.SetActive(true);
            }
            else
            {
                SetEquipCardUpgradeTip();
            }
            // Resetting the toggle fires onValueChanged when it was on. That calls
            // RefreshFlagEnemyView(false), so the enemy flags start hidden each time the panel
            // opens.
            enemyTg.isOn = false;
            AdvertisementMgr.Instance.ShowAdDragon();
        }
        [DoNotToLua]
        private void OnDisable()
        {
            MapMgr.Instance.onMapRefresh -= OnMapRefresh;
            Game.onApplicationPause -= OnApplicationPauseEvt;
            IDirtyObject.UnregisterSyncRoutine(0, GetInstanceID().ToString());
        }
        private void OnMapRefresh()
        {
            if (null != enemyTg)
            {
                // Mirrors MapMgr.ShowMonster into the toggle. When the value differs, the listener
                // calls back into MapMgr with the same value.
                enemyTg.isOn = MapMgr.Instance.ShowMonster;
            }
        }
        private void OnApplicationPauseEvt(bool pause)
        {
            // Only on resume, since the free-card countdown and remaining count may have moved on
            // while paused.
            if (!pause)
            {
                SetFreeDrawCardShow();
            }
        }
        private void OnSyncPlayerData(IDirtyObject d, Dbase db, Dbase dirtyFields)
        {
            // An equipped-deck change only affects the card badge. Profile changes below refresh
            // every profile-based badge.
            if (d is EquipingCard)
            {
                SetEquipCardUpgradeTip();
            }

            if (d is PlayerProfile)
            {
                SetClaimShow();
                SetTalentUpgradeTip();
                SetEquipCardUpgradeTip();
                SetChallengeTipShow();
                SetSigningTipShow();
                // This must follow SetEquipCardUpgradeTip, which first forces the badge off. A
                // pending new card then turns it back on.
                if (PlayerMgr.Instance.Player != null && PlayerMgr.Instance.Player.Profile.GetNewCard)
                {
                    cardUpgradeTip.SetActive(true);
                }
            }
        }
        private void OnSettingBtn()
        {
            DlgMgr.Instance.OpenDlg("SettingDlg");
        }

        private void OnFaceBookBtn()
        {
            Application.OpenURL(Global.FacebookUrl);
        }

        private void OnCardBtn()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }
            DlgMgr.Instance.OpenDlg("CardDlg");
            // The badge is hidden at once. The server is told via CA_MarkNewCard only while
            // GetNewCard is still set.
            cardUpgradeTip.SetActive(false);
            if (PlayerMgr.Instance.Player.Profile.GetNewCard)
            {
                GameSession.Instance.Post((int)Enu_PostCommand.CA_MarkNewCard, new Dbase());
            }
        }

        private void OnSigningBtn()
        {
            DlgMgr.Instance.OpenDlg("TaskSignDlg");
        }

        private void OnFreeCardBtn()
        {
            DrawCardMgr.Intance.DrawFreeCard();
        }

        private void OnInviteButton()
        {
            // Shows only the localized WaitForOpen tip. No dialog is opened.
            WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("WaitForOpen"));
        }

        private void OnMailBtn()
        {
            DlgMgr.Instance.OpenDlg("MailDlg");
        }

        private void OnSpecialOfferBtn()
        {
            WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("WaitForOpen"));
        }

        private void SetStoreShow()
        {
            var player = PlayerMgr.Instance.Player;
            if (player == null)
            {
                return;
            }
            ShowStoreActive();
            // When the target time is reached, the first callback re-checks store state and
            // re-arms with the profile's current ChapterShopOverTime. No per-tick callback is
            // passed. The last callback re-checks once more.
            shopChapterCountDownCtrl.SetData(player.Profile.ChapterShopOverTime, db =>
            {
                ShowStoreActive();
                shopChapterCountDownCtrl.RefreshNextTime(player.Profile.ChapterShopOverTime);
            }, null, () =>
            {
                ShowStoreActive();
            });
        }

        private void ShowStoreActive()
        {
            // Exactly one of the two store looks is active, chosen by whether ShopMgr reports a
            // shopping activity.
            var isActive = ShopMgr.Instance.HasShoppingActivity();
            storeActivityOb.SetActive(isActive);
            storeNormalOb.SetActive(!isActive);
        }

        private void ShowSelectCardActive()
        {
            var player = PlayerMgr.Instance.Player;
            if (player == null)
            {
                return;
            }

            var count = player.SelectCardActivity.Count;
            // The select-card button is shown only while the player has at least one select-card
            // activity entry.
            selectCardActivityOb.SetActive(count > 0);
        }

        private void OnStoreBtn()
        {
            DlgMgr.Instance.OpenDlg("ShopDlg");
        }

        private void OnSwordBtn()
        {
            // Below GlobalConst.TalentOpenLv, a warning formatted with that level is shown and
            // nothing opens.
            if (PlayerMgr.Instance.Player.Profile.Level < GlobalConst.TalentOpenLv)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.FormatValue("TalentOpenLimit", GlobalConst.TalentOpenLv));
                return;
            }
            DlgMgr.Instance.OpenDlgEx("TalentInfoDlg", null);
            // The top bar is disabled while the talent dialog is open.
            DlgMgr.Instance.EnableDlg("MainTopDlg", false);
        }

        private void OnChallengeBtn()
        {
            DlgMgr.Instance.OpenDlg("DifficultySelectDlg");
            var maxChallengeNum = CommonLayerExtra.GetUnlockMaxStageGuess(PlayerMgr.Instance.Player);
            var lastchallengeNum = PlayerMgr.Instance.Player.Profile.LastMaxStageGuess;
            // This is the same comparison that lights challengeTip. For example, an unlocked max
            // of 5 against a last-seen 3 posts CA_Bingo, while equal values post nothing.
            var isChange = maxChallengeNum > lastchallengeNum;
            if (isChange)
            {
                GameSession.Instance.Post((int)Enu_PostCommand.CA_Bingo, null);
            }
        }

        private void OnSelectCardBtn()
        {
            var player = PlayerMgr.Instance.Player;
            if (player == null)
            {
                return;
            }
            // The unlock flag decides between the combat dialog and the dialog that unlocks the
            // mode.
            var flag = player.Profile.SelectCardModeUnlockState;
            if (flag)
            {
                DlgMgr.Instance.OpenDlg("SelectCardCombatDlg");
            }
            else
            {
                DlgMgr.Instance.OpenDlg("UnlockSelectCardDlg");
            }
        }

        private void OnClaimIceDragonBtn()
        {
            DlgMgr.Instance.OpenDlg("ClaimLegendCardDlg");
        }

        private void OnEnemyTg(bool isOn)
        {
            MapMgr.Instance.RefreshFlagEnemyView(isOn);
        }

        private void SetFreeDrawCardShow()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            freeCardTip.SetActive(PlayerMgr.Instance.Player.Profile.FreeCardRemain > 0);
            freeCardTimePanel.SetActive(PlayerMgr.Instance.Player.Profile.FreeCardRemain <= 0);
            // The countdown targets LastFreeCardTime plus Free_Get_Card_Interval_Time. The tip
            // shows while free draws remain; otherwise the time panel shows.
            freeCardCountDownCtrl.SetData(PlayerMgr.Instance.Player.Profile.LastFreeCardTime + GlobalConst.Free_Get_Card_Interval_Time, db =>
            {
                // When the target is reached, visibility is recomputed from the profile and the
                // timer re-armed from the latest LastFreeCardTime.
                freeCardTip.SetActive(PlayerMgr.Instance.Player.Profile.FreeCardRemain > 0);
                freeCardTimePanel.SetActive(PlayerMgr.Instance.Player.Profile.FreeCardRemain <= 0);
                freeCardCountDownCtrl.RefreshNextTime(PlayerMgr.Instance.Player.Profile.LastFreeCardTime + GlobalConst.Free_Get_Card_Interval_Time);
            }, delta =>
            {
                // The per-tick callback receives the remaining seconds as delta. The label stays
                // empty while free draws remain.
                if (PlayerMgr.Instance.Player == null)
                {
                    return;
                }
                if (PlayerMgr.Instance.Player.Profile.FreeCardRemain > 0)
                {
                    freeCardTime.text = string.Empty;
                    return;
                }
                // For example, delta 3725 gives hour 1 and 125 seconds left, so minute 2 and sec
                // 5, shown as "1:02:05". Hours are not padded.
                int hour = (int)(delta / 3600);
                int minute = (int)((delta % 3600) / 60);
                int sec = (int)((delta % 3600) % 60);
                string ss = string.Format("{0}:{1:D2}:{2:D2}", hour, minute, sec);
                // Assigns only when the string differs, so Text is not rebuilt on ticks that show
                // the same value.
                if (!freeCardTime.text.Equals(ss))
                {
                    freeCardTime.text = ss;
                }
            }, () =>
            {
                // The finish callback shows the tip and hides the panel without re-reading
                // FreeCardRemain.
                freeCardTip.SetActive(true);
                freeCardTimePanel.SetActive(false);
                freeCardTime.text = string.Empty;
            });
        }

        private void SetClaimAvailable()
        {
            // The claim button is hidden only when the current stage difficulty equals 2. This
            // runs on enable and on each onChangeDifficulty event.
            claimBtn.SetActive(2 != PlayerMgr.Instance.CurrentStageDiffculty);
        }

        private void SetMailTip()
        {
            var flag = MailMgr.Instance.HasNewMail();
            newMailTip.SetActive(flag);
        }

        private void SetMailTip(int index)
        {
            SetMailTip();
        }

        private void SetChallengeTipShow()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            var maxChallengeNum = CommonLayerExtra.GetUnlockMaxStageGuess(PlayerMgr.Instance.Player);
            var lastchallengeNum = PlayerMgr.Instance.Player.Profile.LastMaxStageGuess;
            challengeTip.SetActive(maxChallengeNum > lastchallengeNum);
        }

        private void SetSigningTipShow()
        {
            var player = PlayerMgr.Instance.Player;
            if (player == null)
            {
                return;
            }
            // The badge shows when SignLastTime is not on the same day as now, or when any daily
            // task is finished but not yet rewarded.
            var now = TimeUtil.GetTime();
            var last = player.Profile.SignLastTime;
            var flag = TimeUtil.IsSameDay(now, last);
            var finishNotReceive = false;
            var e = player.DailyTask.Values.GetEnumerator();
            // The scan stops at the first unrewarded finished task. An empty DailyTask collection
            // leaves only the sign-in check.
            while (e.MoveNext())
            {
                var dailyTaskData = ((DailyTaskData)e.Current);
                if (dailyTaskData.IsFinished && !dailyTaskData.Rewarded)
                {
                    finishNotReceive = true;
                    break;
                }
            }
            signingTip.SetActive(!flag || finishNotReceive);
        }

        private void SetClaimShow()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }
            var collectKey = PlayerMgr.Instance.Player.Profile.CollectStarRewardKey;
            // With no config for CollectStarRewardKey, or one marked invalid, the whole claim area
            // leftLayer2 is hidden.
            var collectReward = ConfigMgr.Instance.GetCollectStarReward(collectKey);
            if (collectReward == null || !collectReward.valid)
            {
                // activeInHierarchy is checked first so SetActive is skipped when nothing would
                // change.
                if (leftLayer2.activeInHierarchy)
                {
                    leftLayer2.SetActive(false);
                }
            }
            else
            {
                if (!leftLayer2.activeInHierarchy)
                {
                    leftLayer2.SetActive(true);
                }
                // Stars are counted only for the reward's own difficulty.
                var currentStar = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, collectReward.diffculty);
                var needStar = collectReward.needStar;
                // For example, 7 stars of 10 needed fill 0.7 and show "7/10". A ratio above 1 is
                // clamped by Image.fillAmount.
                claimProgress.fillAmount = 1f * currentStar / needStar;
                claimProgressText.text = string.Format("{0}/{1}", currentStar, needStar);
                var bonuses = BonusUtil.ParseBonusFromString(collectReward.reward, string.Empty);
                // Only the first parsed bonus supplies the button icon. With none, the previous
                // sprite stays.
                if (bonuses != null && bonuses.Length > 0)
                {
                    claimBtnImage.sprite = DlgUtil.GetBonusItemSprite(bonuses[0]);
                }
                // The claim badge lights once the current stars reach or exceed the needed count.
                claimTip.SetActive(currentStar >= needStar);
            }
        }

        private void SetTalentUpgradeTip()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }
            var talents = GlobalConst.Talents;
            if (talents == null)
            {
                return;
            }
            var showTip = false;
            // An empty string from CheckUpgradeTalent counts as upgradable. One such talent is
            // enough to light the badge, so the loop breaks there.
            for (int i = 0; i < talents.Length; i++)
            {
                int needLevel = 0;
                var check = CommonLayerExtra.CheckUpgradeTalent(PlayerMgr.Instance.Player, talents[i], out needLevel);
                if (string.IsNullOrEmpty(check))
                {
                    showTip = true;
                    break;
                }
            }
            swordUpgradeTip.SetActive(showTip);
        }

        private void SetEquipCardUpgradeTip()
        {
            var upCardCount = 0;
            // Forced off first, so each early return below leaves the badge hidden.
            cardUpgradeTip.SetActive(false);
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }
            var equipIndex = PlayerMgr.Instance.Player.Profile.CombatCardIndex;
            // CombatCardIndex is turned into the string key for EquipingCards. A missing or
            // non-EquipingCard entry yields null and leaves the badge off.
            var equipingCard = PlayerMgr.Instance.Player.EquipingCards.Query(equipIndex.ToString()) as EquipingCard;
            if (equipingCard == null || equipingCard.Cards == null)
            {
                return;
            }
            for (int i = 0; i < equipingCard.Cards.Length; i++)
            {
                int id = equipingCard.Cards[i];

                var ret = PlayerMgr.Instance.CheckUpgradeCard(id);
                if (ret)
                {
                    upCardCount++;
                }
            }
            // Any card in the equipped deck that CheckUpgradeCard accepts shows the badge. Zero
            // such cards keep it hidden.
            if (upCardCount != 0)
            {
                cardUpgradeTip.SetActive(true);
                return;
            }
            cardUpgradeTip.SetActive(false);
        }
    }
}
