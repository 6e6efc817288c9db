// Stand-in for the game's server, arena and select-card requests (part of the game-server stand-in): new opponent (4026), rank list (4027), daily box (4028), unlock the select-card mode (4032), pick a card (4010).
using System;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using MileTro;
using Swift.Lib;
using Swift.Server;
using Swift.RandomUtil;

namespace MileTroServer
{
    public partial class MetaHandlers
    {
        const int PvpRankSize = 50;

        void RegisterPvp()
        {
            On((ushort)RequestType.PVP_REFRESH_STAGE, RefreshPvpStage);
            On((ushort)RequestType.PVP_RANK_LIST, PvpRankList);
            On((ushort)RequestType.PVP_DAILY_REWARD, PvpDailyReward);
            On(4032, UnlockSelectCardMode);
            On(4010, PickSelectCard);
        }

        /// <summary>
        /// A pvp stage number of the arena other than current, at random; current when the arena
        /// has no other stage, 0 when it has none.
        /// </summary>
        static int PickPvpStage(int fieldId, int current)
        {
            var numbers = new List<int>();
            for (int n = 1; n < 100; n++)
            {
                if (n != current && ConfigMgr.Instance.GetStage(GlobalConst.GetPvpStageId(fieldId, n)) != null)
                    numbers.Add(n);
            }
            if (numbers.Count == 0)
                return ConfigMgr.Instance.GetStage(GlobalConst.GetPvpStageId(fieldId, current)) != null ? current : 0;
            return numbers[RandomUtil.Instance.Random(numbers.Count)];
        }

        /// <summary>{}: another opponent stage of the player's arena (nextPvpStage), for GlobalConst.PvpStageRefreshCost gems.</summary>
        Dbase RefreshPvpStage(Call call)
        {
            PlayerData player = call.Player;
            PvpCombatFieldInfo field = ConfigMgr.Instance.GetPvpCombatFieldByCup(player.Profile.Cup);
            if (field == null)
                return Error(RpcResponseUtil.NoConfig);
            string error = Pay(player, (int)MoneyType.Gem, GlobalConst.PvpStageRefreshCost);
            if (error != null)
                return Error(error);
            player.Profile.NextPvpStage = PickPvpStage(field.fieldId, player.Profile.NextPvpStage);
            return null;
        }

        /// <summary>
        /// {} -> {rankList: {rank, name, portrait, level, cup, cardsInfo {cards, levels}}}: the
        /// players by cups, most first.
        /// </summary>
        Dbase PvpRankList(Call call)
        {
            var players = new List<Dbase>();
            foreach (Account acc in server.Accounts)
            {
                if (acc.Player != null)
                    players.Add(acc == call.Account ? call.Player.Export() : acc.Player);
            }
            players.Sort((a, b) => b.QueryDbase("profile").QueryInt("cup").CompareTo(a.QueryDbase("profile").QueryInt("cup")));
            var list = new List<Dbase>();
            for (int i = 0; i < players.Count && i < PvpRankSize; i++)
            {
                Dbase profile = players[i].QueryDbase("profile");
                list.Add(new Dbase("rank", i + 1, "name", profile.QueryString("name"), "portrait", profile.QueryInt("portrait"),
                    "level", profile.QueryInt("level"), "cup", profile.QueryInt("cup"), "cardsInfo", GroupCardsInfo(players[i])));
            }
            return new Dbase("rankList", list.ToArray());
        }

        /// <summary>The cards of a player's fighting group with their levels.</summary>
        static Dbase GroupCardsInfo(Dbase player)
        {
            Dbase profile = player.QueryDbase("profile");
            Dbase groups = player.QueryDbase("equipingCards");
            Dbase cardsDb = player.QueryDbase("cards") ?? new Dbase();
            Dbase group = groups == null ? null : groups.QueryDbase(profile.QueryInt("combatCardIndex").ToString());
            int[] cards = group == null ? null : group.QueryIntArray("cards");
            var ids = new List<int>();
            var levels = new List<int>();
            if (cards != null)
            {
                foreach (int id in cards)
                {
                    Dbase card = cardsDb.QueryDbase(id.ToString());
                    if (id == 0 || card == null)
                        continue;
                    ids.Add(id);
                    levels.Add(Math.Max(1, card.QueryInt("level")));
                }
            }
            return new Dbase("cards", ids.ToArray(), "levels", levels.ToArray());
        }

        /// <summary>
        /// {} -> {boxId, bonus}: when CommonLayerExtra.HasPvpReward (today's cups reached
        /// PvpRewardCup, times left), the box settings "pvpDailyBox" names for the player's arena
        /// ({fieldId: box id}) is opened; the cups it took are used up.
        /// </summary>
        Dbase PvpDailyReward(Call call)
        {
            PlayerData player = call.Player;
            if (!CommonLayerExtra.HasPvpReward(player))
                return Error("PvpRewardNotReady");
            PvpCombatFieldInfo field = ConfigMgr.Instance.GetPvpCombatFieldByCup(player.Profile.Cup);
            Dbase boxes = server.Settings.QueryDbase("pvpDailyBox");
            int box = field == null || boxes == null ? 0 : boxes.QueryInt(field.fieldId.ToString());
            if (ConfigMgr.Instance.GetBox(box) == null)
                return Error(RpcResponseUtil.NoConfig);
            player.Profile.PvpRewardTimes = player.Profile.PvpRewardTimes + 1;
            player.Profile.TodayCup = player.Profile.TodayCup - GlobalConst.PvpRewardCup;
            Dbase[] bonus = call.GiveByClient(new Dbase[] { BonusUtil.BuildBoxBonus(box, 1, "pvp") }, "pvp");
            return new Dbase("boxId", box, "bonus", bonus);
        }

        /// <summary>
        /// {}: while a select-card activity runs, the mode opens for a new run (free the first
        /// time of the activity, then GlobalConst.SelectCardCostGem gems): no stage passed, no
        /// card picked.
        /// </summary>
        Dbase UnlockSelectCardMode(Call call)
        {
            PlayerData player = call.Player;
            PlayerProfile profile = player.Profile;
            if (profile.SelectCardModeUnlockState)
                return Error("IsUnlocked");
            long now = Swift.TimeUtil.GetTime();
            bool running = false;
            foreach (SelectCardStageData activity in player.SelectCardActivity.Values)
                running |= activity.OverTime > now;
            if (!running)
                return Error("BuyOutTime");
            if (profile.SelectCardModeUnlockTime > 0)
            {
                string error = Pay(player, (int)MoneyType.Gem, GlobalConst.SelectCardCostGem);
                if (error != null)
                    return Error(error);
            }
            profile.SelectCardModeUnlockState = true;
            profile.SelectCardModeUnlockTime = profile.SelectCardModeUnlockTime + 1;
            profile.CurrentStageSelectCard = 0;
            Clear(player.StageSelectCard);
            Clear(player.SelectingCards);
            player.SelectingCards.New("0", new Dbase("cards", new int[GlobalConst.Max_Cards_In_Combat]));
            return null;
        }

        /// <summary>
        /// {index, card}: the card for slot index (0-based), picked at the stage the run is at
        /// (index = the stages passed): a card of the tables, not one the stage leaves out, not
        /// one picked already.
        /// </summary>
        Dbase PickSelectCard(Call call)
        {
            PlayerData player = call.Player;
            int index = call.Args.QueryInt("index");
            int cardId = call.Args.QueryInt("card");
            if (!player.Profile.SelectCardModeUnlockState)
                return Error("SelectCardModeLocked");
            if (index < 0 || index >= GlobalConst.Max_Cards_In_Combat || index != player.Profile.CurrentStageSelectCard)
                return Error("Unvalid");
            if (ConfigMgr.Instance.GetCard(cardId) == null)
                return Error("UnValidCard");
            SelectCardInfo info = ConfigMgr.Instance.GetSelectCardInfo(index + 1);
            if (info != null && info.exceptCardsList.Contains(cardId))
                return Error("Unvalid");
            SelectingCard selecting = player.SelectingCards.GetSelectingCards();
            if (selecting == null)
                selecting = player.SelectingCards.New("0", new Dbase("cards", new int[GlobalConst.Max_Cards_In_Combat]));
            int[] cards = selecting.Cards ?? new int[0];
            if (cards.Length < GlobalConst.Max_Cards_In_Combat)
                Array.Resize(ref cards, GlobalConst.Max_Cards_In_Combat);
            if (Array.IndexOf(cards, cardId) >= 0)
                return Error("Unvalid");
            cards = (int[])cards.Clone();
            cards[index] = cardId;
            selecting.Cards = cards;
            return null;
        }
    }
}
