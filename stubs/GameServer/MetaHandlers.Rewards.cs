// Stand-in for the game's server, rewards and account (part of the game-server stand-in): sign-in (4021), daily tasks (4022), star rewards (4048), ads (4050), gift codes (4004), portrait (1010), bind (1011), tutorial (4012), operations (4014), guess mark (4015).
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using MileTro;
using Swift;
using Swift.Lib;
using Swift.Server;

namespace MileTroServer
{
    public partial class MetaHandlers
    {
        /// <summary>The gift codes each account has used.</summary>
        readonly Dictionary<string, HashSet<string>> usedCodes = new Dictionary<string, HashSet<string>>();

        void RegisterRewards()
        {
            On(4021, SignIn);
            On(4022, DailyTaskReward);
            On(4048, ClaimCollectStarReward);
            On(4050, AdReward);
            On(NetMessageID.C2GS_UseExchangeCode, UseGiftCode);
            On(1010, SetPortrait);
            On(1011, BindAccount);
            On(4012, TutorialDone);
            On(4014, OperationDone);
            On((ushort)Enu_PostCommand.CA_Bingo, MarkGuessSeen);
        }

        /// <summary>
        /// {dayOfWeek} -> {bonus}: CommonLayerExtra.CheckCanSigning, and only the next day of the
        /// week; the day's Signing row (first week or later weeks) gives the reward.
        /// </summary>
        Dbase SignIn(Call call)
        {
            PlayerData player = call.Player;
            int day = call.Args.QueryInt("dayOfWeek");
            string error = CommonLayerExtra.CheckCanSigning(player, day);
            if (!string.IsNullOrEmpty(error))
                return Error(error);
            if (day != player.Profile.SignDays % 7 + 1)
                return Error("BonusHasReceived");
            int type = CommonLayerExtra.SigningIsFirstWeek(player) ? SigningType.FirstWeek : SigningType.NormalWeek;
            SigningInfo info = null;
            foreach (SigningInfo row in ConfigMgr.Instance.GetSigningInfos().Values)
            {
                if (row.type == type && row.order == day)
                    info = row;
            }
            if (info == null)
                return Error(RpcResponseUtil.NoConfig);
            player.Profile.SignDays = player.Profile.SignDays + 1;
            player.Profile.SignLastTime = TimeUtil.GetTime();
            return new Dbase("bonus", call.GiveByClient(ParseReward(info.reward, "sign"), "sign"));
        }

        /// <summary>
        /// {taskId} -> {bonus}: a finished task's reward, once. {} -> {bonus}: when every task of
        /// the day is rewarded, box GlobalConst.DailyTaskFullRewardBoxId, once a day.
        /// </summary>
        Dbase DailyTaskReward(Call call)
        {
            PlayerData player = call.Player;
            if (!call.Args.ContainsKey("taskId"))
            {
                if (player.Profile.DailyTaskFullRewardFlag)
                    return Error("BonusHasReceived");
                foreach (DailyTaskData task in player.DailyTask.Values)
                {
                    if (!task.Rewarded)
                        return Error("TaskNotFinished");
                }
                if (ConfigMgr.Instance.GetBox(GlobalConst.DailyTaskFullRewardBoxId) == null)
                    return Error(RpcResponseUtil.NoConfig);
                player.Profile.DailyTaskFullRewardFlag = true;
                Dbase box = BonusUtil.BuildBoxBonus(GlobalConst.DailyTaskFullRewardBoxId, 1, "dailyTask");
                return new Dbase("bonus", call.GiveByClient(new Dbase[] { box }, "dailyTask"));
            }
            DailyTaskData data = player.DailyTask.GetData(call.Args.QueryInt("taskId"));
            if (data == null || data.Cfg == null)
                return Error(RpcResponseUtil.NoConfig);
            if (data.Rewarded)
                return Error("BonusHasReceived");
            if (!data.IsFinished)
                return Error("TaskNotFinished");
            data.Rewarded = true;
            return new Dbase("bonus", call.GiveByClient(ParseReward(data.Cfg.reward, "dailyTask"), "dailyTask"));
        }

        /// <summary>
        /// {key} -> {bonus}: CommonLayerExtra.CheckClaimCollectStarReward, the row's reward, and
        /// the next key is the one to claim.
        /// </summary>
        Dbase ClaimCollectStarReward(Call call)
        {
            int key = call.Args.QueryInt("key");
            CollectStarRewardInfo info;
            string error = CommonLayerExtra.CheckClaimCollectStarReward(call.Player, key, out info);
            if (!string.IsNullOrEmpty(error))
                return Error(error);
            call.Player.Profile.CollectStarRewardKey = key + 1;
            return new Dbase("bonus", call.GiveByClient(ParseReward(info.reward, "collectStar"), "collectStar"));
        }

        /// <summary>{id} -> {bonus}: the ad reward's bonus, while it has times left today.</summary>
        Dbase AdReward(Call call)
        {
            AdRewardData data = call.Player.AdReward.Query(call.Args.QueryInt("id").ToString());
            if (data == null || data.Cfg == null)
                return Error(RpcResponseUtil.NoConfig);
            if (data.RewardTimes >= data.Cfg.dailyTime)
                return Error("AdTimesOver");
            data.RewardTimes = data.RewardTimes + 1;
            Dbase[] bonus = data.Export().QueryDbaseArray("bonus") ?? new Dbase[0];
            return new Dbase("bonus", call.GiveByClient(bonus, "ad"));
        }

        /// <summary>
        /// {code} -> {box, bonus}: settings "giftCodes" {code: {box: box id} or {reward: reward
        /// string}}, each code once per account.
        /// </summary>
        Dbase UseGiftCode(Call call)
        {
            string code = (call.Args.QueryString("code") ?? string.Empty).Trim();
            Dbase codes = server.Settings.QueryDbase("giftCodes");
            Dbase gift = codes == null || code.Length == 0 ? null : codes.QueryDbase(code);
            if (gift == null)
                return Error("Unvalid");
            HashSet<string> used;
            if (!usedCodes.TryGetValue(call.Account.Name, out used))
            {
                used = new HashSet<string>();
                usedCodes.Add(call.Account.Name, used);
            }
            if (used.Contains(code))
                return Error("BonusHasReceived");
            int box = gift.QueryInt("box");
            var bonus = new List<Dbase>();
            if (box > 0)
            {
                if (ConfigMgr.Instance.GetBox(box) == null)
                    return Error(RpcResponseUtil.NoConfig);
                bonus.Add(BonusUtil.BuildBoxBonus(box, 1, "giftCode"));
            }
            bonus.AddRange(ParseReward(gift.QueryString("reward"), "giftCode"));
            used.Add(code);
            return new Dbase("box", box, "bonus", call.GiveByClient(bonus, "giftCode"));
        }

        /// <summary>
        /// {id}: the default portrait, or a card of the player that may be a portrait and is at
        /// least GlobalConst.PortaitNeedCardLevel.
        /// </summary>
        Dbase SetPortrait(Call call)
        {
            int id = call.Args.QueryInt("id");
            if (id != GlobalConst.DefaultPortrait)
            {
                CardData card = call.Player.Cards.GetCard(id);
                if (card == null || card.Info == null)
                    return Error("NoGetCard");
                if (!card.Info.usePortrait)
                    return Error("Unvalid");
                if (card.Level < GlobalConst.PortaitNeedCardLevel)
                    return Error("PortraitNeedCardLv");
            }
            call.Player.Profile.Portrait = id;
            return null;
        }

        /// <summary>
        /// {platform, channel, extra {userId, token}}: refused, as the sign-in service that would
        /// check the token is not there.
        /// </summary>
        Dbase BindAccount(Call call)
        {
            return Error("PlatformNotSupport");
        }

        /// <summary>{id}: the tutorial is done (its id joins tutorialComplete, as the client adds it).</summary>
        Dbase TutorialDone(Call call)
        {
            string id = call.Args.QueryString("id");
            if (string.IsNullOrEmpty(id))
                return Error("Unvalid");
            if (!call.Player.Profile.IsTutorialComplete(id))
                call.Player.Profile.TutorialComplete += id;
            return null;
        }

        /// <summary>{oper, p1}: the operation is marked done (operationComplete); p1 is logged.</summary>
        Dbase OperationDone(Call call)
        {
            int oper = call.Args.QueryInt("oper");
            if (oper < 0 || oper > 30)
                return Error("Unvalid");
            call.Player.Profile.SetOperationComplete(oper);
            GameServer.Log("{0} operation {1} ({2})", call.Account.Guid, oper, call.Args.QueryString("p1"));
            return null;
        }

        /// <summary>The guess stages unlocked now have been seen: lastMaxStageGuess moves up to them.</summary>
        Dbase MarkGuessSeen(Call call)
        {
            int max = CommonLayerExtra.GetUnlockMaxStageGuess(call.Player);
            if (max > call.Player.Profile.LastMaxStageGuess)
                call.Player.Profile.LastMaxStageGuess = max;
            return null;
        }
    }
}
