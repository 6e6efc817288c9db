using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Assets.SimpleAndroidNotifications;
using Ixvera.Common;
using Ixvera.Gs;
using MileTroServer;
using MileTroUtils;
using Swift.Lib;
using Swift.Server;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using Debug = UnityEngine.Debug;
using Stopwatch = System.Diagnostics.Stopwatch;

namespace MileTro.Tests
{
    // The meta game (card room, talents, draws, shop, mail, sign-in and tasks, star book, settings,
    // tutorial and ads) and the error report: each test starts the program through the player's host
    // (scene Prepare), logs a new guest in against the game-server stand-in (in-process, on a free
    // port that the channel config of the local patch folder names) and enters the world; then it
    // presses the buttons that have views, or calls the manager or sends the request the dialog
    // sends where the dialog has none (a dialog without a view throws when opened, which Press
    // logs as the engine would). The server's changes come back in the replies and are applied by
    // the session; AssertInStep logs in again to check the client's player equals the server's.
    public class MetaTests : IDisposable
    {
        readonly GameServer server;
        readonly string save = GameData.NewFolder();

        public MetaTests()
        {
            GameData.Load();
            server = new GameServer(GameServer.LoadSettings(Path.Combine(AppContext.BaseDirectory, "settings.json")), AppContext.BaseDirectory);
            int port = server.Start(0);
            WritePatchCfg("ChannelCfg_json.txt",
                "{\"channel\": \"Local\", \"channelId\": 0, \"servers\": [{\"LoginIp\": \"127.0.0.1\", \"Port\": " + port + "}]}");
            GameQuit.onGameQuit += RefuseQuit;
        }

        public void Dispose()
        {
            GameQuit.onGameQuit -= RefuseQuit;
            GameSession.onEvEndReloginSucc = null;
            if (GameSession.Instance != null)
            {
                GameSession.Instance.Dispose();
            }
            server.Stop();
        }

        /// <summary>GameQuit.Exit ends the process: a quit fails the test instead.</summary>
        static void RefuseQuit()
        {
            throw new InvalidOperationException("the game quit");
        }

        /// <summary>A client config in the local patch folder, which ResourceMgr reads before the package.</summary>
        void WritePatchCfg(string name, string json)
        {
            string dir = Path.Combine(save, "LocalPatch", "Configs", "Client");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, name), json);
        }

        /// <summary>The profile of the player a new guest gets (the server's settings).</summary>
        Dbase NewProfile
        {
            get { return server.Settings.QueryDbase("newPlayer").QueryDbase("profile"); }
        }

        static PlayerData Player
        {
            get { return PlayerMgr.Instance.Player; }
        }

        /// <summary>A start of the program with the saved data of the folder save, up to the login screen.</summary>
        void StartPlayer()
        {
            PlayerTests.StartPlayer(save);
            Assert.True(Until(() => Host.ScreenText().Contains("[LoginDlg]"), 20), Host.ScreenText());
        }

        /// <summary>A new guest logs in, names itself and reaches the main screen.</summary>
        void EnterWorld()
        {
            StartPlayer();
            Host.Run("click LoginDlg/Back");
            Host.Run("toggle PrivacyDlg/PrivacyCheck");
            Host.Run("click PrivacyDlg/GuestLogin");
            Assert.True(Until(() => Host.ScreenText().Contains("[NamedDlg]"), 20), Host.ScreenText());
            Host.Run("type NamedDlg/Input Tester");
            Host.Run("click NamedDlg/ConfirmBtn");
            Assert.True(Until(() => Host.ScreenText().Contains("[MainTopDlg] Level"), 20), Host.ScreenText());
        }

        /// <summary>
        /// Runs what a button sets off, as the engine's event system does: an exception is logged
        /// and the game goes on (the dialogs that have no view yet throw when opened).
        /// </summary>
        static void Press(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>Runs engine frames at the player's pace until the condition holds or the seconds have passed.</summary>
        static bool Until(Func<bool> done, double seconds = 10)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    return false;
                }
                Host.RunFrames(1);
            }
            return true;
        }

        /// <summary>Sends a request as the dialogs do (GameSession.SendAsyn) and waits for its reply.</summary>
        static Dbase Send(ushort id, Dbase args)
        {
            Dbase reply = null;
            GameSession.Instance.SendAsyn(id, args, r => reply = r, true, 4000L, false);
            Assert.True(Until(() => reply != null), "no reply to " + id);
            return reply;
        }

        static string Text(string key)
        {
            return LanguageMgr.Instance.GetValue(key);
        }

        /// <summary>The tip WarningMgr shows last, or null; ClearTip empties it.</summary>
        static string Tip()
        {
            GameObject dlg = DlgMgr.Instance.FindDlg("WarningDlg");
            Text text = dlg == null ? null : dlg.GetComponentsInChildren<Text>().FirstOrDefault(t => !string.IsNullOrEmpty(t.text));
            return text == null ? null : text.text;
        }

        static void ClearTip()
        {
            GameObject dlg = DlgMgr.Instance.FindDlg("WarningDlg");
            if (dlg != null)
            {
                foreach (Text text in dlg.GetComponentsInChildren<Text>())
                {
                    text.text = string.Empty;
                }
            }
        }


        /// <summary>
        /// The connection drops and the session logs in again (1001/1003): the player is made anew
        /// from the server's copy, which must equal what the client had made of the replies (but
        /// for the hearts, which the client refills on its own clock, and the flag of the daily
        /// dialog's first opening, which the client keeps to itself).
        /// </summary>
        static void AssertInStep()
        {
            string client = Canon(Player.Export());
            Relogin();
            Assert.Equal(Canon(Player.Export()), client);
        }

        static void Relogin()
        {
            bool back = false;
            GameSession.onEvEndReloginSucc = () => back = true;
            GameSession.Instance.DebugDestoryCurClient();
            Assert.True(Until(() => back), "no re-login");
        }

        static string Canon(object value)
        {
            Dbase db = value as Dbase;
            if (db != null)
            {
                IEnumerable<string> keys = db.Keys.Where(k => k != "heart" && k != "lastGetHeartTime" && k != "hasOpenSign").OrderBy(k => k, StringComparer.Ordinal);
                return "{" + string.Join(",", keys.Select(k => k + ":" + Canon(db.Query(k)))) + "}";
            }
            if (value is Array)
            {
                return "[" + string.Join(",", ((Array)value).Cast<object>().Select(Canon)) + "]";
            }
            if (value == null || value is string || value is bool)
            {
                return value == null ? "null" : value.ToString();
            }
            return Convert.ToDecimal(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void TheCardRoomUpgradesACardAndItsSkillsUnlocksASlotAndKeepsTheGroups()
        {
            NewProfile["level"] = 5;
            NewProfile["coin"] = 5000;
            NewProfile["rune"] = 1000;
            server.Settings.QueryDbase("newPlayer").QueryDbase("cards").QueryDbase("1002")["count"] = 100;
            EnterWorld();

            // CardInfoDlg's upgrade button: the rules' check, then 4002.
            for (int level = 2; level <= 3; level++)
            {
                int needCards, needCoins;
                Assert.Equal(string.Empty, CommonLayerExtra.CheckUpgradeCard(Player, 1002, false, out needCards, out needCoins));
                int count = Player.Cards.GetCard(1002).Count;
                int coin = Player.Profile.Coin;
                Assert.True(RpcResponseUtil.IsSuccessAll(Send(4002, new Dbase("card", 1002, "isPvp", false))));
                Assert.Equal(level, Player.Cards.GetCard(1002).Level);
                Assert.Equal(count - needCards, Player.Cards.GetCard(1002).Count);
                Assert.Equal(coin - needCoins, Player.Profile.Coin);
            }

            // CardSkillItemCtrl: the main skill's upgrade (4023), then the hidden skill of slot 1
            // unlocked from the card's panel: the panel turns once the unlock has played.
            int rune = Player.Profile.Rune;
            int skillCost, subCost;
            Assert.Equal(string.Empty, CommonLayerExtra.CheckUpgradeSkill(Player, 1002, out skillCost));
            Assert.True(RpcResponseUtil.IsSuccessAll(Send(4023, new Dbase("cardId", 1002))));
            Assert.Equal(2, Player.Cards.GetCard(1002).SkillLevel);
            Assert.Equal(string.Empty, CommonLayerExtra.CheckUnlockSubSkill(Player, 1002, 1, false, out subCost));
            Host.Run("click MainDlg/CardRoomBtn");
            Host.Run("click CardDlg/Panel/ScrollView/Content/CardPanel/EquipGrid/Equip1");
            Assert.Contains("| " + subCost + " | Unlock |", Host.ScreenText());
            Host.Run("click CardInfoDlg/Panel/Skill_2/UnlockBtn");
            string shown = "| " + (rune - skillCost - subCost) + " |\n";
            Assert.True(Until(() => Host.ScreenText().Contains(shown)), Host.ScreenText());
            Assert.DoesNotContain("| Unlock |", Host.ScreenText());
            Host.Run("click CardInfoDlg/Panel/CloseBtn");
            Host.Run("click CardDlg/Bottom/CloseBtn");
            Assert.DoesNotContain("[CardDlg]", Host.ScreenText());
            Assert.True(Player.Cards.GetCard(1002).IsSkillUnlock(1));
            Assert.Equal(rune - skillCost - subCost, Player.Profile.Rune);

            // The fourth card slot (PlayerMgr), then CardDlg's groups: group 2 made and chosen.
            PlayerMgr.Instance.UnlockCardSlot(3);
            Assert.True(Until(() => Player.Profile.CardSlotCount == 4));
            Assert.Equal(rune - skillCost - subCost - 100, Player.Profile.Rune);
            Dbase groups = new Dbase("group", 2);
            groups.Add("2", new int[] { 1003, 1002, 1001, 0 });
            Assert.True(RpcResponseUtil.IsSuccessAll(Send((ushort)CS2MSCmd.CS2MS_ReqCombatCard, groups)));
            Assert.Equal(2, Player.Profile.CombatCardIndex);
            Assert.Equal(new int[] { 1003, 1002, 1001, 0 }, Player.EquipingCards.Query("2").Cards);
            AssertInStep();
        }

        [Fact]
        public void CardRoomRequestsTheRulesRefuseChangeNothing()
        {
            NewProfile["coin"] = 0;
            server.Settings.QueryDbase("newPlayer").QueryDbase("cards").QueryDbase("1002")["count"] = 100;
            EnterWorld();
            string before = Canon(Player.Export());

            // No coins for the upgrade: the client's check and the server say the same.
            int needCards, needCoins;
            Assert.Equal("NoEnoughCoinToUpgrade", CommonLayerExtra.CheckUpgradeCard(Player, 1002, false, out needCards, out needCoins));
            Assert.Equal("NoEnoughCoinToUpgrade", RpcResponseUtil.Desc(Send(4002, new Dbase("card", 1002, "isPvp", false))));
            Assert.Equal("NoGetCard", RpcResponseUtil.Desc(Send(4002, new Dbase("card", 1009, "isPvp", false))));
            // The hidden skill needs card level 3; a group may not hold a card twice or one not owned.
            int cost;
            string check = CommonLayerExtra.CheckUnlockSubSkill(Player, 1002, 1, false, out cost);
            Assert.NotEqual(string.Empty, check);
            Assert.Equal(check, RpcResponseUtil.Desc(Send(4020, new Dbase("cardId", 1002, "slot", 1, "isPvp", false))));
            Assert.False(RpcResponseUtil.IsSuccessAll(Send((ushort)CS2MSCmd.CS2MS_ReqCombatCard, new Dbase("1", new int[] { 1001, 1001, 0, 0 }))));
            Assert.False(RpcResponseUtil.IsSuccessAll(Send((ushort)CS2MSCmd.CS2MS_ReqCombatCard, new Dbase("1", new int[] { 1009, 0, 0, 0 }))));

            // PlayerMgr asks the server without a check of its own: the refusal is shown.
            ClearTip();
            PlayerMgr.Instance.UnlockCardSlot(3);
            Assert.True(Until(() => Tip() == Text("HeroLevelNotEnough")), "tip: " + Tip());
            Assert.Equal(before, Canon(Player.Export()));
        }

        [Fact]
        public void TheSwordButtonUpgradesATalentWhileTheRunesLast()
        {
            NewProfile["level"] = 5;
            NewProfile["rune"] = 120;
            EnterWorld();

            Host.Run("click MainDlg/SwordBtn");
            Assert.Contains("[TalentInfoDlg] Sword | Magic box | Energy bottle | Sword | Lv.0 |", Host.ScreenText());
            Host.Run("click TalentInfoDlg/Info/UpgradeBtn");
            Assert.True(Until(() => Host.ScreenText().Contains("| Lv.1 |")), Host.ScreenText());
            Assert.Equal(1, Player.Talents.GetData(1).Level);
            Assert.Equal(70, Player.Profile.Rune);

            // Level 2 costs 100 runes: refused on the client, nothing is sent.
            ClearTip();
            Host.Run("click TalentInfoDlg/Info/UpgradeBtn");
            Host.Run("wait 10");
            Assert.Equal(Text("RuneNotEnough"), Tip());
            Assert.Equal(1, Player.Talents.GetData(1).Level);
            Assert.Equal(70, Player.Profile.Rune);
            Host.Run("click TalentInfoDlg/CloseBtn");
            Assert.DoesNotContain("[TalentInfoDlg]", Host.ScreenText());
            Assert.Contains("[MainTopDlg]", Host.ScreenText());
            AssertInStep();
        }

        [Fact]
        public void FreeDrawsComeFromTheMainScreenThenWaitAndPaidDrawsCostGems()
        {
            NewProfile["gem"] = 1000;
            EnterWorld();
            int before = Player.Cards.Values.Sum(c => c.Count) + Player.Profile.Coin + Player.Profile.GemTotal;

            for (int left = 1; left >= 0; left--)
            {
                Host.Run("click MainDlg/FreeCardBtn");
                int remain = left;
                Assert.True(Until(() => Player.Profile.FreeCardRemain == remain));
            }
            Assert.True(Player.Cards.Values.Sum(c => c.Count) + Player.Profile.Coin + Player.Profile.GemTotal > before);
            // The third waits for the interval: refused before anything is sent.
            ClearTip();
            Host.Run("click MainDlg/FreeCardBtn");
            Assert.Equal(Text("TimeNotReached"), Tip());
            AssertInStep();

            int cards = Player.Cards.Values.Sum(c => c.Count);
            DrawCardMgr.Intance.DrawNineCards();
            Assert.True(Until(() => Player.Profile.GemTotal == 1000 - 9 * 30));
            Assert.True(Player.Cards.Values.Sum(c => c.Count) > cards);
            AssertInStep();
        }

        [Fact]
        public void TheShopSellsForCoinsAndGemsAndTheDailyOffersOnce()
        {
            NewProfile["gem"] = 200;
            EnterWorld();

            Assert.Equal(string.Empty, ShopMgr.Instance.CheckBuy(103));
            ShopMgr.Instance.BuyProduction(103, null);
            Assert.True(Until(() => Player.Profile.Coin == 1000));
            Assert.Equal(190, Player.Profile.GemTotal);
            Assert.Equal(1, Player.DailyTask.GetData(5).Count);

            // The day's card offer: once; the second is refused on the client.
            ShoppingData offer = Player.ShoppingDaily.Query("1");
            int cardId = offer.Get<int>("cardId");
            int had = Player.Cards.GetCard(cardId) == null ? 0 : Player.Cards.GetCard(cardId).Count;
            ShopMgr.Instance.BuySpecailOffer(ShopBuyType.BuyDaily, 1, null);
            Assert.True(Until(() => Player.Cards.GetCard(cardId) != null && Player.Cards.GetCard(cardId).Count == had + offer.Get<int>("num")));
            ClearTip();
            ShopMgr.Instance.BuySpecailOffer(ShopBuyType.BuyDaily, 1, null);
            Assert.Equal(Text("IsBuyed"), Tip());

            // Box 107 costs 150 gems at the day's discount of 50%, 75 here; once more is 150.
            Assert.Equal(string.Empty, ShopMgr.Instance.CheckBuy(107));
            ShopMgr.Instance.BuyProduction(107, null);
            Assert.True(Until(() => Player.Profile.GemTotal == 190 - 75));
            Assert.Equal(Text("GemNotEnough"), ShopMgr.Instance.CheckBuy(107));
            AssertInStep();
        }

        [Fact]
        public void AStorePurchaseIsRefusedUnpaidAndAPaidOneGrantsItsGemsAndMonthCard()
        {
            // IAPMgr lives as long as the process: the handler of an earlier test's world goes.
            MessageDispatcher.executors.Remove(1805);
            EnterWorld();
            Assert.True(Until(() => IAPMgr.Instance.QueryProduct("gem_300") != null));
            int diamond = Player.Profile.Diamond;
            int gem = Player.Profile.GemTotal;

            // The store stand-in answers unpaid.
            Press(() => ShopMgr.Instance.PurchaseProduct(102));
            Assert.True(Until(() => SessionTests.Prompted() != null));
            Assert.Equal(Text("PurchasingUnavailable"), SessionTests.Prompted());
            Assert.Equal(gem, Player.Profile.GemTotal);

            // Paid: IAPMgr sends the receipt to the server (4024); its handler of push 1805 grants
            // the gems, 300 bought and 10 more.
            Press(() => ShopMgr.Instance.PurchaseProduct(102));
            Dbase receipt = Paid("gem_300", "order-1");
            Assert.True(Until(() => Player.Profile.Diamond == diamond + 300));
            Assert.Equal(gem + 300 + 10, Player.Profile.GemTotal);
            Assert.Equal("DuplicateTransaction", RpcResponseUtil.Desc(Send(4024, receipt)));

            // The month card, from the sign-in panel's button (paid before the store's answer).
            Host.Run("click MainDlg/SigningBtn");
            Button buy = GameObject.Find("TaskSignDlg").transform.Find("SignPanel/MonthCard/MonthCardBtn").GetComponent<Button>();
            Press(() => buy.onClick.Invoke());
            Paid("month_card", "order-2");
            Assert.True(Until(() => Player.Profile.MonthCardExpiredTime > CommonLayer.GetServerTime()));
            Assert.Equal(gem + 310 + GlobalConst.MonthCardFirstRewardGemNum, Player.Profile.GemTotal);
            AssertInStep();

            // A special offer is sold for money with no receipt to give: refused.
            ClearTip();
            SpecialOfferMgr.Instance.ClaimSpecialOfferReward("Offer2");
            Assert.True(Until(() => Tip() == Text("PurchasingUnavailable")), "tip: " + Tip());
        }

        /// <summary>
        /// The store stand-in is paid for the product's purchase pending: it gives the product its
        /// receipt and calls IAPMgr.ProcessPurchase, whose ValidateReceipt sends it to the server.
        /// Returns the receipt request as ValidateReceipt makes it, to send it once more.
        /// </summary>
        static Dbase Paid(string productId, string orderId)
        {
            Press(() => UnityPurchasing.CompletePurchaseForTest(productId, "{\"productId\":\"" + productId + "\",\"orderId\":\"" + orderId + "\"}"));
            Product product = IAPMgr.Instance.QueryProduct(productId);
            Assert.True(product.hasReceipt);
            Dbase receipt = Dbase.RestoreJson(product.receipt);
            return new Dbase("channel", ChannelUtil.GetChannelName(), "store", receipt.QueryString("Store"), "payload", receipt.QueryString("Payload"),
                "currencyCode", product.metadata.isoCurrencyCode, "price", product.metadata.localizedPrice);
        }

        [Fact]
        public void TheWelcomeMailIsReadClaimedOnceAndOnlyThenDeleted()
        {
            EnterWorld();
            Assert.True(Until(() => MailMgr.Instance.AllMail.Count == 1));
            MailData mail = MailMgr.Instance.AllMail.Values.Single();
            Assert.True(MailMgr.Instance.HasNewMail());

            // Not deleted while its rewards wait.
            ClearTip();
            MailMgr.Instance.DeleteMail(mail.Index);
            Assert.Equal(Text("MailHasAttach"), Tip());
            Assert.Single(Send(MailMgr.C2GS_MailList, new Dbase()).QueryDbaseArray("mails"));

            MailMgr.Instance.ReadMail(mail.Index);
            Assert.True(mail.IsMailRead);
            int coin = Player.Profile.Coin;
            int gem = Player.Profile.GemTotal;
            MailMgr.Instance.ReadMailAttach(mail.Index);
            Assert.True(Until(() => mail.IsAttachRead));
            Assert.Equal(coin + 500, Player.Profile.Coin);
            Assert.Equal(gem + 50, Player.Profile.GemTotal);
            Assert.False(MailMgr.Instance.HasNewMail());
            // Claimed once: nothing left to claim, here or on the server.
            ClearTip();
            MailMgr.Instance.ReadAllMailAttach(null);
            Assert.Equal(Text("NoMailAttach"), Tip());
            Assert.Equal("NoMailAttach", RpcResponseUtil.Desc(Send(MailMgr.C2GS_ReadMailAttach, new Dbase("index", mail.Index))));

            MailMgr.Instance.DeleteMail(mail.Index);
            Assert.True(Until(() => MailMgr.Instance.AllMail.Count == 0));
            MailMgr.Instance.Init();
            Host.Run("wait 10");
            Assert.Empty(MailMgr.Instance.AllMail);
            AssertInStep();
        }

        [Fact]
        public void TheDailyDialogSignsInOnceADayAndPaysAFinishedTask()
        {
            NewProfile["gem"] = 100;
            EnterWorld();
            int coin = Player.Profile.Coin;

            Host.Run("click MainDlg/SigningBtn");
            Host.Run("click TaskSignDlg/SignPanel/RewardBtn");
            Assert.True(Until(() => Player.Profile.SignDays == 1));
            Assert.Equal(coin + 50, Player.Profile.Coin);
            ClearTip();
            Host.Run("click TaskSignDlg/SignPanel/RewardBtn");
            Host.Run("wait 10");
            Assert.Equal(coin + 50, Player.Profile.Coin);
            Assert.Equal(Text("BonusHasReceived"), Tip());

            // The shop task is done by a purchase; the task tab pays it once, an unfinished one not.
            ShopMgr.Instance.BuyProduction(103, null);
            Assert.True(Until(() => Player.DailyTask.GetData(5).IsFinished));
            Host.Run("toggle TaskSignDlg/TaskTg");
            DailyTaskItemCtrl[] items = GameObject.Find("TaskSignDlg").GetComponentsInChildren<DailyTaskItemCtrl>();
            Assert.Equal(Player.DailyTask.Count, items.Length);
            int gem = Player.Profile.GemTotal;
            foreach (DailyTaskItemCtrl item in items)
            {
                item.transform.Find("GetBtn").GetComponent<Button>().onClick.Invoke();
            }
            Assert.True(Until(() => Player.DailyTask.GetData(5).Rewarded));
            Host.Run("wait 10");
            Assert.Equal(gem + 10, Player.Profile.GemTotal);
            Assert.Equal(1, Player.DailyTask.Values.Count(t => t.Rewarded));
            AssertInStep();
        }

        [Fact]
        public void StarRewardsAreClaimedInOrderOnceTheStarsAreThere()
        {
            Dbase stages = new Dbase();
            stages.Add("1001", new Dbase("bestStar", 3, "bestScore", 10));
            stages.Add("1002", new Dbase("bestStar", 3, "bestScore", 10));
            server.Settings.QueryDbase("newPlayer")["stage"] = stages;
            NewProfile["currentStage"] = 1002;
            EnterWorld();
            Assert.Contains("| 6/6 |", Host.ScreenText());
            Assert.Equal(1, Player.Profile.CollectStarRewardKey);
            int gem = Player.Profile.GemTotal;

            bool claimed = false;
            CollectStarMgr.Instance.GetReward(1, () => claimed = true);
            Assert.True(Until(() => claimed));
            Assert.Equal(gem + 20, Player.Profile.GemTotal);
            Assert.Equal(2, Player.Profile.CollectStarRewardKey);

            // The legend card of key 2 needs 12 stars; key 1 again is out of order.
            ClearTip();
            CollectStarMgr.Instance.GetReward(2, null);
            Assert.Equal(Text("StarNotEnough"), Tip());
            CollectStarMgr.Instance.GetReward(1, null);
            Assert.Equal(Text("UnMatch"), Tip());
            Assert.Equal("StarNotEnough", RpcResponseUtil.Desc(Send(CollectStarMgr.C2GS_ClaimCollectStarReward, new Dbase("key", 2))));
            Assert.Equal(2, Player.Profile.CollectStarRewardKey);
            Assert.Null(Player.Cards.GetCard(1009));
            AssertInStep();
        }

        [Fact]
        public void GiftCodesPayOnceAndTheSettingsOutliveARestart()
        {
            EnterWorld();
            int gem = Player.Profile.GemTotal;
            ExchangeCodeMgr.Instance.UseExchangeCode("GEMS50");
            Assert.True(Until(() => Player.Profile.GemTotal == gem + 50));
            ExchangeCodeMgr.Instance.UseExchangeCode("GEMS50");
            Assert.True(Until(() => SessionTests.Prompted() != null));
            Assert.Equal(Text("BonusHasReceived"), SessionTests.Prompted());
            Assert.Equal(gem + 50, Player.Profile.GemTotal);
            AssertInStep();

            // A portrait needs an owned card; SettingDlg's toggles and language are saved.
            Assert.True(RpcResponseUtil.IsSuccessAll(Send(1010, new Dbase("id", 1002))));
            Assert.Equal(1002, Player.Profile.Portrait);
            Assert.Equal("NoGetCard", RpcResponseUtil.Desc(Send(1010, new Dbase("id", 1009))));
            SoundMgr.Instance.SoundTurn = false;
            SoundMgr.Instance.MusicTurn = false;
            LocalNotificationMgr.Instance.IsNotificationOn = false;
            string language = LanguageMgr.Instance.Language == "en" ? "cn" : "en";
            LanguageMgr.Instance.ChangeLanguage(language, null);
            GameSession.Instance.Dispose();

            SoundMgr.Instance = new SoundMgr();
            LocalNotificationMgr.Instance = new LocalNotificationMgr();
            LanguageMgr.Instance = new LanguageMgr();
            StartPlayer();
            Host.Run("click LoginDlg/Back");
            Assert.True(Until(() => Host.ScreenText().Contains("[MainTopDlg]"), 20), Host.ScreenText());
            Assert.False(SoundMgr.Instance.SoundTurn);
            Assert.False(SoundMgr.Instance.MusicTurn);
            Assert.False(LocalNotificationMgr.Instance.IsNotificationOn);
            Assert.Equal(language, LanguageMgr.Instance.Language);
        }

        [Fact]
        public void ATutorialPlaysOnceAnAdRewardNeedsAWatchedVideoAndRemindersFollowTheDraws()
        {
            EnterWorld();

            // The tutorial of stage 2 starts on entering it, once; the server keeps it done.
            Assert.False(TutorialMgr.Instance.EnterCombat(new Dbase("stage", 1001)));
            Press(() => TutorialMgr.Instance.EnterCombat(new Dbase("stage", 1002)));
            TutorialMgr.Instance.Stop();
            Relogin();
            Assert.True(Player.Profile.IsTutorialComplete("Guide1"));
            Assert.False(TutorialMgr.Instance.EnterCombat(new Dbase("stage", 1002)));

            // The main screen's dragon offers an ad reward: a video closed early pays nothing, one
            // watched to the end pays the reward of the player's ad record, until the day's count
            // is used and the dragon goes; a video finished after that pays nothing.
            int times = Player.AdReward.Values.Sum(a => a.RewardTimes);
            int left = ConfigMgr.Instance.GetAdRewards().Values.Sum(a => a.dailyTime) - times;
            string before = Canon(Player.Export());
            Together.TGSDK.closeNextEarly = true;
            Host.Run("click MainDlg/ADDragon");
            Host.Run("click AdvertisementDlg/Panel/PlayBtn");
            Host.Run("wait 10");
            Assert.Equal(before, Canon(Player.Export()));
            for (int i = 1; i <= left; i++)
            {
                before = Canon(Player.Export());
                Host.Run("click MainDlg/ADDragon");
                Assert.Contains("[AdvertisementDlg]", Host.ScreenText());
                Host.Run("click AdvertisementDlg/Panel/PlayBtn");
                Assert.True(Until(() => Player.AdReward.Values.Sum(a => a.RewardTimes) == times + i));
                Assert.True(Until(() => Host.ScreenText().Contains("| Coin | " + Player.Profile.Coin + " | Gem | " + Player.Profile.GemTotal + " |")));
                Assert.NotEqual(before, Canon(Player.Export()));
            }
            Assert.False(ADDragon.Current.gameObject.activeSelf);
            before = Canon(Player.Export());
            TgsdkMgr.Instance.OnVideoFinished(true);
            Host.Run("wait 10");
            Assert.Equal(before, Canon(Player.Export()));
            AssertInStep();

            // A free draw used: the reminder for the next one, none while reminders are off.
            Host.Run("click MainDlg/FreeCardBtn");
            Assert.True(Until(() => Player.Profile.FreeCardRemain == 1));
            NotificationManager.CancelAll();
            LocalNotificationMgr.Instance.Schedule_HeartAndFreeCard_Notification();
            NotificationParams reminder = NotificationManager.Requested.Single();
            Assert.Equal(Text("CanGetFreeCard"), reminder.Message);
            Assert.InRange(reminder.Delay.TotalSeconds, 1, GlobalConst.Free_Get_Card_Interval_Time / 1000);
            LocalNotificationMgr.Instance.IsNotificationOn = false;
            LocalNotificationMgr.Instance.Schedule_HeartAndFreeCard_Notification();
            Assert.Empty(NotificationManager.Requested);
        }

        [Fact]
        public void AnErrorIsPostedToTheReportUrlOfTheClientConfig()
        {
            // A free port of 127.0.0.1 for the report server.
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            List<string> posted = new List<string>();
            listener.BeginGetContext(Receive, Tuple.Create(listener, posted));
            try
            {
                WritePatchCfg("ClientCfg_json.txt",
                    "{\"ResRoot\": \"res\", \"ErrorReportHost\": \"127.0.0.1:" + port + "\", \"ErrorReportPath\": \"error\"}");
                EnterWorld();
                Assert.Equal("http://127.0.0.1:" + port + "/res/error", Global.ErrorReportUrl);

                // The player is a release build: an error logged is sent, once however often it is
                // logged; one that can't be delivered doesn't stop the code that logged it.
                for (int i = 0; i < 2; i++)
                {
                    Debug.LogError("the meta test error");
                }
                Assert.True(Until(() => { lock (posted) { return posted.Count > 0; } }, 5), "nothing posted");
                Host.Run("wait 10");
                lock (posted)
                {
                    Assert.Single(posted);
                    Dbase report = Dbase.RestoreJson(posted[0]);
                    Assert.Equal("the meta test error", report.QueryString("message"));
                    Assert.Equal(Global.LoginAccount, report.QueryString("account"));
                    Assert.Equal(GlobalConst.Client_Ver, report.QueryString("version"));
                }
                listener.Close();
                Debug.LogError("an error nobody hears");
                Host.Run("wait 10");
            }
            finally
            {
                listener.Close();
            }
        }

        static void Receive(IAsyncResult ar)
        {
            Tuple<HttpListener, List<string>> state = (Tuple<HttpListener, List<string>>)ar.AsyncState;
            try
            {
                HttpListenerContext context = state.Item1.EndGetContext(ar);
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                lock (state.Item2)
                {
                    string request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                    state.Item2.Add(request == "POST /res/error" ? body : request);
                }
                context.Response.Close();
                state.Item1.BeginGetContext(Receive, state);
            }
            catch (Exception)
            {
                // the listener was closed
            }
        }
    }
}
