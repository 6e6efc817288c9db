// Stand-in for the game's server, the card room (part of the game-server stand-in): draws (4001), card upgrade (4002), card groups (4005), card slots (4006), new-card mark (4013), sub-skills (4020), skill upgrade (4023), talents (4049).
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using MileTro;
using Swift;
using Swift.Lib;
using Swift.Server;
using Swift.RandomUtil;

namespace MileTroServer
{
    public partial class MetaHandlers
    {
        void RegisterCards()
        {
            On(NetMessageID.C2GS_DrawCard, DrawCard);
            On(4002, UpgradeCard);
            On((ushort)CS2MSCmd.CS2MS_ReqCombatCard, SaveCardGroups);
            On(NetMessageID.C2GS_UnlockCardSlot, UnlockCardSlot);
            On((ushort)Enu_PostCommand.CA_MarkNewCard, MarkNewCard);
            On(4020, UnlockSubSkill);
            On(4023, UpgradeSkill);
            On(4049, UpgradeTalent);
        }

        /// <summary>
        /// {free: true} -> {box, bonus}: the free draw, box GlobalConst.OnlineBonusBoxId opened
        /// (its cards past what the player can use turned to coins, as BonusMgr does), granted by
        /// both sides. Free draws come back one each Free_Get_Card_Interval_Time since the last
        /// one up to Free_Get_Card_Remain_Times. {free: false, times: 1 or 9}: paid draws, each
        /// one opening settings "paidDraw" {box, cost, costType}; the client grants nothing
        /// itself then, so everything comes back as changes.
        /// </summary>
        Dbase DrawCard(Call call)
        {
            PlayerProfile profile = call.Player.Profile;
            long now = TimeUtil.GetTime();
            if (call.Args.QueryBoolean("free"))
            {
                UpdateFreeDraws(profile, now);
                if (profile.FreeCardRemain <= 0)
                    return Error("TimeNotReached");
                if (profile.FreeCardRemain >= GlobalConst.Free_Get_Card_Remain_Times)
                    profile.LastFreeCardTime = now;
                profile.FreeCardRemain = profile.FreeCardRemain - 1;
                int box = GlobalConst.OnlineBonusBoxId;
                if (ConfigMgr.Instance.GetBox(box) == null)
                    return Error(RpcResponseUtil.NoConfig);
                Dbase[] bonus = call.GiveByClient(new Dbase[] { BonusUtil.BuildBoxBonus(box, 1, "draw") }, "draw");
                return new Dbase("box", box, "bonus", bonus);
            }
            int times = call.Args.QueryInt("times");
            Dbase paid = server.Settings.QueryDbase("paidDraw");
            if (paid == null || ConfigMgr.Instance.GetBox(paid.QueryInt("box")) == null)
                return Error("WaitForOpen");
            if (times != 1 && times != 9)
                return Error("Unvalid");
            string error = Pay(call.Player, paid.QueryInt("costType"), paid.QueryInt("cost") * times);
            if (error != null)
                return Error(error);
            Dbase[] given = Give(call.Player, new Dbase[] { BonusUtil.BuildBoxBonus(paid.QueryInt("box"), times, "draw") }, "draw");
            return new Dbase("box", paid.QueryInt("box"), "bonus", given);
        }

        /// <summary>One free draw back each interval since the last, up to the maximum.</summary>
        static void UpdateFreeDraws(PlayerProfile profile, long now)
        {
            int max = GlobalConst.Free_Get_Card_Remain_Times;
            long interval = GlobalConst.Free_Get_Card_Interval_Time;
            if (profile.FreeCardRemain >= max || interval <= 0)
                return;
            long count = (now - profile.LastFreeCardTime) / interval;
            if (count <= 0)
                return;
            if (profile.FreeCardRemain + count >= max)
            {
                profile.FreeCardRemain = max;
            }
            else
            {
                profile.FreeCardRemain = profile.FreeCardRemain + (int)count;
                profile.LastFreeCardTime = profile.LastFreeCardTime + count * interval;
            }
        }

        /// <summary>{card, isPvp}: CommonLayerExtra.CheckUpgradeCard, then the cards and coins go and the level rises.</summary>
        Dbase UpgradeCard(Call call)
        {
            int cardId = call.Args.QueryInt("card");
            int needCards, needCoins;
            string error = CommonLayerExtra.CheckUpgradeCard(call.Player, cardId, call.Args.QueryBoolean("isPvp"), out needCards, out needCoins);
            if (!string.IsNullOrEmpty(error))
                return Error(error);
            CardData card = call.Player.Cards.GetCard(cardId);
            card.Count = card.Count - needCards;
            call.Player.Profile.AddCoin(-needCoins);
            card.Level = card.Level + 1;
            return null;
        }

        /// <summary>{cardId, slot, isPvp}: CommonLayerExtra.CheckUnlockSubSkill, then the runes go and the slot's skill is on.</summary>
        Dbase UnlockSubSkill(Call call)
        {
            int cardId = call.Args.QueryInt("cardId");
            int slot = call.Args.QueryInt("slot");
            int cost;
            string error = CommonLayerExtra.CheckUnlockSubSkill(call.Player, cardId, slot, call.Args.QueryBoolean("isPvp"), out cost);
            if (!string.IsNullOrEmpty(error))
                return Error(error);
            call.Player.Profile.AddRune(-cost);
            CardData card = call.Player.Cards.GetCard(cardId);
            card.SkillFlag = card.SkillFlag | (1 << slot);
            return null;
        }

        /// <summary>{cardId}: CommonLayerExtra.CheckUpgradeSkill, then the runes go and the skill level rises.</summary>
        Dbase UpgradeSkill(Call call)
        {
            int cardId = call.Args.QueryInt("cardId");
            int cost;
            string error = CommonLayerExtra.CheckUpgradeSkill(call.Player, cardId, out cost);
            if (!string.IsNullOrEmpty(error))
                return Error(error);
            call.Player.Profile.AddRune(-cost);
            CardData card = call.Player.Cards.GetCard(cardId);
            card.SkillLevel = card.SkillLevel + 1;
            return null;
        }

        /// <summary>{slot}: CommonLayerExtra.CheckUnlockCardSlot, then the runes go and the slot is open.</summary>
        Dbase UnlockCardSlot(Call call)
        {
            int runes;
            string error = CommonLayerExtra.CheckUnlockCardSlot(call.Player, call.Args.QueryInt("slot"), out runes);
            if (!string.IsNullOrEmpty(error))
                return Error(error);
            call.Player.Profile.AddRune(-runes);
            call.Player.Profile.CardSlotCount = call.Player.Profile.CardSlotCount + 1;
            return null;
        }

        /// <summary>
        /// {group: the group to fight with, "1".."Max_Cards_Group": the cards of a group by slot,
        /// 0 for empty}, each part optional. A group holds cards the player owns, each once, in
        /// open slots only.
        /// </summary>
        Dbase SaveCardGroups(Call call)
        {
            PlayerData player = call.Player;
            var groups = new Dictionary<int, int[]>();
            foreach (KeyValuePair<string, object> kv in call.Args)
            {
                int group;
                if (kv.Key == "group" || !int.TryParse(kv.Key, out group))
                    continue;
                if (group < 1 || group > GlobalConst.Max_Cards_Group)
                    return Error("Unvalid");
                int[] cards = call.Args.QueryIntArray(kv.Key) ?? new int[0];
                if (cards.Length > GlobalConst.Max_Cards_In_Combat)
                    return Error("Unvalid");
                var seen = new HashSet<int>();
                for (int i = 0; i < cards.Length; i++)
                {
                    if (cards[i] == 0)
                        continue;
                    if (player.Cards.GetCard(cards[i]) == null)
                        return Error("NoGetCard");
                    if (i >= player.Profile.CardSlotCount || !seen.Add(cards[i]))
                        return Error("Unvalid");
                }
                groups[group] = cards;
            }
            if (call.Args.ContainsKey("group"))
            {
                int group = call.Args.QueryInt("group");
                if (group < 1 || group > GlobalConst.Max_Cards_Group)
                    return Error("Unvalid");
                player.Profile.CombatCardIndex = group;
            }
            foreach (KeyValuePair<int, int[]> kv in groups)
            {
                EquipingCard equiping = player.EquipingCards.Query(kv.Key.ToString());
                if (equiping == null)
                    player.EquipingCards.New(kv.Key.ToString(), new Dbase("cards", kv.Value));
                else
                    equiping.Cards = kv.Value;
            }
            return null;
        }

        /// <summary>The new cards have been seen.</summary>
        Dbase MarkNewCard(Call call)
        {
            call.Player.Profile.GetNewCard = false;
            return null;
        }

        /// <summary>{type}: CommonLayerExtra.CheckUpgradeTalent, then the runes go and the talent's level rises.</summary>
        Dbase UpgradeTalent(Call call)
        {
            int type = call.Args.QueryInt("type");
            int cost;
            string error = CommonLayerExtra.CheckUpgradeTalent(call.Player, type, out cost);
            if (!string.IsNullOrEmpty(error))
                return Error(error);
            call.Player.Profile.AddRune(-cost);
            TalentData talent = call.Player.Talents.GetData(type);
            talent.Level = talent.Level + 1;
            return null;
        }
    }
}
