using System;
using System.Collections;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.Server;
using UnityEngine;
using COD = Mer.COD;

namespace MileTro
{
    /// <summary>
    /// Starts and ends the combats of every mode. A start is checked here first (the error is a
    /// language key for the caller to show), then asked of the server; its reply holds the
    /// combat ("server": stage, seed, cards...), and the combat stage begins with it. At the end
    /// the result goes to the server, which checks it by playing the record again and answers
    /// with the rewards; the win, lose or upgrade dialogs show it and leaving returns to the main
    /// stage. Replays begin the combat stage with a record instead.
    /// </summary>
    public class CombatMgr
    {
        public const ushort C2GS_StartCombat = 4100;
        public const ushort C2GS_FinishCombat = 4101;
        public const ushort C2GS_FinishSubStage = 4102;
        public const ushort C2GS_CancelCombat = 4103;
        public const ushort C2GS_SwitchCombatCardGroup = 4105;

        /// <summary>The resource of the combat view, with CFCombat on its root.</summary>
        public const string CombatViewKey = "CFCombat";

        private static CombatMgr instance = new CombatMgr();

        public static CombatMgr Instance
        {
            get { return instance; }
            set { instance = value; }
        }

        /// <summary>
        /// The pool of the combat views' pieces and effects (loaded by InitStage, and again
        /// before each combat, as leaving a combat empties it).
        /// </summary>
        public ObjectPool Pool { get; set; }

        public CFCombat CFCombat { get; set; }

        /// <summary>
        /// The combat was won by the GM panel's skill: the server takes its result unchecked.
        /// </summary>
        public bool QuikWin { get; set; }

        public void Init()
        {
            QuikWin = false;
        }

        public void Dispose()
        {
            QuikWin = false;
            if (null != CFCombat)
            {
                CFCombat.Clean();
            }
        }

        /// <summary>
        /// Loads the combat view under parent (the combat stage). Without its resource the combat
        /// gets a bare object: it runs and is checked, with nothing to show.
        /// </summary>
        public IEnumerator LoadCombatOb(Transform parent)
        {
            GameObject go = null;
            if (null != ResourceMgr.Instance.GetResInfo(CombatViewKey))
            {
                LoadRequest request = null;
                ResourceMgr.Instance.CreateRequestSyn(CombatViewKey, (req) =>
                {
                    request = req;
                }, (req) =>
                {
                    var prefab = request.Load();
                    if (null != prefab)
                    {
                        go = UnityEngine.Object.Instantiate(prefab) as GameObject;
                    }
                }, null);
            }
            if (null == go)
            {
                LogManager.Instance.Error("can not load combat view " + CombatViewKey);
                go = new GameObject(CombatViewKey);
            }
            go.transform.SetParent(parent);
            GameObjectUtil.Normalize(go.transform);
            // Hidden while the combat stage is not entered; its Enable shows the view again.
            var stage = parent.GetComponent<Stage>();
            if (null != stage && !stage.IsEnable())
            {
                stage.Disable();
            }
            CFCombat = go.GetComponent<CFCombat>();
            if (null == CFCombat)
            {
                CFCombat = go.AddComponent<CFCombat>();
            }
            yield return null;
        }

        #region start

        /// <summary>
        /// A campaign stage costs its hearts; without enough, buyHeart pays the missing ones with
        /// gems (one each).
        /// </summary>
        public string StartCampagin(int stage, bool buyHeart, Action onStart)
        {
            var player = PlayerMgr.Instance.Player;
            if (null == player)
            {
                return "NotLogin";
            }
            var info = ConfigMgr.Instance.GetStage(stage);
            if (null == info)
            {
                return "NoExistStage";
            }
            player.Profile.UpdateHeart();
            int missing = info.CostHeart - player.Profile.Heart;
            if (missing > 0)
            {
                if (!buyHeart)
                {
                    return "HeartNotEnough";
                }
                if (missing > player.Profile.GemTotal)
                {
                    return "GemNotEnough";
                }
            }
            var args = BuildStartArgs(COD.CombatType.Campaign, stage);
            args["buyHeart"] = buyHeart;
            RequestStart(args, onStart);
            return string.Empty;
        }

        public string StartChallenge(int stage, Action onStart)
        {
            string error = CheckStage(stage);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            RequestStart(BuildStartArgs(COD.CombatType.Challenge, stage), onStart);
            return string.Empty;
        }

        /// <summary>
        /// stage is the id of a survive stage (SurviveStage config).
        /// </summary>
        public string StartSurvive(int stage, Action onStart)
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return "NotLogin";
            }
            if (null == ConfigMgr.Instance.GetSurviveStage(stage))
            {
                return "NoExistStage";
            }
            RequestStart(BuildStartArgs(COD.CombatType.Survive, stage), onStart);
            return string.Empty;
        }

        /// <summary>
        /// Whether the select-card stage can be fought: the mode is unlocked and the stage is the
        /// next one of the run (or one already passed).
        /// </summary>
        public string CheckSelectCard(int stage)
        {
            string error = CheckStage(stage);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            var profile = PlayerMgr.Instance.Player.Profile;
            if (!profile.SelectCardModeUnlockState)
            {
                return "SelectCardModeLocked";
            }
            var info = ConfigMgr.Instance.GetStage(stage);
            if (info.StageNumber > profile.CurrentStageSelectCard + 1)
            {
                return "StageLocked";
            }
            return string.Empty;
        }

        public string StartSelectCard(int stage, Action onStart)
        {
            string error = CheckSelectCard(stage);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            RequestStart(BuildStartArgs(COD.CombatType.Select, stage), onStart);
            return string.Empty;
        }

        public void StartGuess(int stage, Action onStart)
        {
            string error = CheckStage(stage);
            if (!string.IsNullOrEmpty(error))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(error));
                return;
            }
            RequestStart(BuildStartArgs(COD.CombatType.StageGuess, stage), onStart);
        }

        /// <summary>
        /// stage is the pvp stage the view shows; the server pairs it with the opponent it found.
        /// </summary>
        public void StartPvp(int stage, Action onStart)
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }
            RequestStart(BuildStartArgs(COD.CombatType.Pvp, stage), onStart);
        }

        /// <summary>
        /// Goes on with a combat cut off on this device (CLocalDataUtil): the server gives the
        /// combat it still holds for the player, and the saved operations are played again at
        /// once on it.
        /// </summary>
        public void StartInterruptCob(Dbase interruptDb)
        {
            var args = new Dbase();
            args["type"] = interruptDb.QueryInt("type");
            args["stage"] = interruptDb.QueryInt("stage");
            args["resume"] = true;
            GameSession.Instance.SendAsyn(C2GS_StartCombat, args, (Dbase response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    CLocalDataUtil.RemoveLocalData(interruptDb.QueryInt("type"));
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)));
                    StageMgr.Instance.BeginStage(StageType.Main, new Dbase("fromInitStage", true));
                    return;
                }
                var combat = new Dbase();
                combat["server"] = response.QueryDbase("server");
                combat["local"] = interruptDb;
                BeginCombat(combat);
            });
        }

        /// <summary>
        /// The card group the next combats are fought with (1-based, as the profile keeps it).
        /// </summary>
        public void SwitchCombatCardGroup(int group)
        {
            var player = PlayerMgr.Instance.Player;
            if (null == player || player.Profile.CombatCardIndex == group)
            {
                return;
            }
            player.Profile.CombatCardIndex = group;
            GameSession.Instance.Post(C2GS_SwitchCombatCardGroup, new Dbase("group", group));
        }

        string CheckStage(int stage)
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return "NotLogin";
            }
            if (null == ConfigMgr.Instance.GetStage(stage))
            {
                return "NoExistStage";
            }
            return string.Empty;
        }

        Dbase BuildStartArgs(COD.CombatType type, int stage)
        {
            var args = new Dbase();
            args["type"] = (int)type;
            args["stage"] = stage;
            args["cardGroup"] = PlayerMgr.Instance.Player.Profile.CombatCardIndex;
            args["cVersion"] = GlobalConst.Combat_Ver;
            return args;
        }

        void RequestStart(Dbase args, Action onStart)
        {
            GameSession.Instance.SendAsyn(C2GS_StartCombat, args, (Dbase response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)));
                    return;
                }
                QuikWin = false;
                CloseCombatDlgs();
                if (null != onStart)
                {
                    onStart();
                }
                BeginCombat(new Dbase("server", response.QueryDbase("server")));
            });
        }

        /// <summary>
        /// Fills the pool again (leaving the last combat emptied it) and begins the combat stage.
        /// </summary>
        void BeginCombat(Dbase args)
        {
            Startup.Instance.StartCoroutine(_BeginCombat(args));
        }

        IEnumerator _BeginCombat(Dbase args)
        {
            if (null != Pool)
            {
                yield return Startup.Instance.StartCoroutine(Pool.LoadOnly(null, null));
            }
            StageMgr.Instance.BeginStage(StageType.Combat, args);
        }

        #endregion

        #region end

        /// <summary>
        /// A sub-stage of a challenge, survive or select-card combat is done: the server checks
        /// it and answers {win, subStage} (the next sub-stage) to onResult.
        /// </summary>
        public void FinishSubStage(Dbase data, Action<Dbase> onResult)
        {
            GameSession.Instance.SendAsyn(C2GS_FinishSubStage, data, (Dbase response) =>
            {
                if (null != onResult)
                {
                    onResult(response);
                }
            });
        }

        /// <summary>
        /// The combat is over. A lost campaign or guess stage shows the lost dialog, then the
        /// defeat dialog, whose choices cancel the combat; any other end goes to the server with
        /// the record, and its
        /// reply ("result": win, stage, score, stat, reward, cup...) is shown by the mode's result
        /// dialog once the rewards are given here as the server gave them.
        /// </summary>
        public void FinishCombat(CFCombat cfCob)
        {
            var cob = cfCob.Cob;
            if (null == cob)
            {
                return;
            }
            int type = cob.Input.Type;
            if (!cob.Result.IsWin && (type == (int)COD.CombatType.Campaign || type == (int)COD.CombatType.StageGuess))
            {
                OpenLostDlg(cob);
                return;
            }

            var player = PlayerMgr.Instance.Player;
            var record = new Dbase();
            record["stage"] = cob.Input.StageId;
            record["lastExp"] = player.Profile.Exp;
            record["lastLv"] = player.Profile.Level;
            record["lastCoin"] = player.Profile.Coin;
            record["lastGem"] = player.Profile.GemTotal;
            record["lastRune"] = player.Profile.Rune;
            record["lastCup"] = player.Profile.Cup;

            var data = cob.BuildClientResult();
            data["score"] = cob.GetScore();
            data["quickWin"] = QuikWin;
            QuikWin = false;
            GameSession.Instance.SendAsyn(C2GS_FinishCombat, data, (Dbase response) =>
            {
                Dbase result = null;
                if (RpcResponseUtil.IsSuccessAll(response))
                {
                    result = response.QueryDbase("result");
                }
                else
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)));
                }
                if (null == result)
                {
                    result = new Dbase();
                    result["type"] = type;
                    result["stage"] = cob.Input.StageId;
                    result["win"] = false;
                }

                Dbase[] reward = result.QueryDbaseArray("reward");
                record["reward"] = reward;
                record["finishedTask"] = cob.GetFinishedTasks();
                result["record"] = record;
                if (null != reward && reward.Length > 0)
                {
                    BonusMgr.Instance.DoBonus(player, reward, "combat");
                }
                ShowResult(result);
            });
        }

        void ShowResult(Dbase result)
        {
            List<Dbase> rewards = DlgUtil.MergeCombatReward(result.QueryDbase("record"));
            int boxType = DlgUtil.GetBoxType(rewards);
            switch (result.QueryInt("type"))
            {
                case (int)COD.CombatType.Pvp:
                    {
                        var dlg = OpenDlg<PvpCombatResultDlg>("PvpCombatResultDlg", DlgGroup.Normal);
                        if (null != dlg)
                        {
                            dlg.SetData(result);
                        }
                        break;
                    }
                case (int)COD.CombatType.Challenge:
                case (int)COD.CombatType.Survive:
                case (int)COD.CombatType.Select:
                    {
                        var dlg = OpenDlg<CombatWinExDlg>("CombatWinExDlg", DlgGroup.Normal);
                        if (null != dlg)
                        {
                            dlg.SetData(result, rewards, boxType);
                        }
                        break;
                    }
                default:
                    {
                        if (!result.QueryBoolean("win"))
                        {
                            OpenUpgradeDlg(result.QueryInt("stage"));
                            break;
                        }
                        var dlg = OpenDlg<CombatWinDlg>("CombatWinDlg", DlgGroup.Normal);
                        if (null != dlg)
                        {
                            dlg.SetData(result, rewards, boxType);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// The rounds or the time ran out: the lost dialog offers more of them for gems
        /// (Combat_LeftBuyLimitRoundTimes times a combat), or leads on to the defeat dialog.
        /// </summary>
        void OpenLostDlg(Combat cob)
        {
            int stage = cob.StageInfo.id;
            var dlg = OpenDlg<CombatLostDlg>("CombatLostDlg", DlgGroup.Normal);
            if (null == dlg)
            {
                OpenUpgradeDlg(stage);
                return;
            }
            bool isTime = cob.StageInfo.CheckType == StageCheckType.Time;
            dlg.SetData(LanguageMgr.Instance.GetValue(isTime ? "CombatLostTime" : "CombatLostRound"),
                GlobalConst.Combat_Buy_Limit_Cost, GlobalConst.Combat_LeftBuyLimitRoundTimes - cob.BuyTimes, BuyLimit, () =>
                {
                    DlgMgr.Instance.CloseDlg("CombatLostDlg");
                    OpenUpgradeDlg(stage);
                });
        }

        /// <summary>
        /// The lost dialog's buy: the gems of every purchase of the combat must be there (the
        /// server takes them when the combat ends, from its record), then the combat goes on.
        /// </summary>
        void BuyLimit()
        {
            var cfCob = CFCombat;
            if (null == cfCob || null == cfCob.Cob)
            {
                return;
            }
            int cost = GlobalConst.Combat_Buy_Limit_Cost * (cfCob.Cob.BuyTimes + 1);
            Dbase error = CommonLayerExtra.CheckCashEnough(PlayerMgr.Instance.Player, (int)MoneyType.Gem, cost);
            if (null != error)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(error)));
                return;
            }
            if (cfCob.BuyLimit())
            {
                DlgMgr.Instance.CloseDlg("CombatLostDlg");
            }
        }

        void OpenUpgradeDlg(int stage)
        {
            var dlg = OpenDlg<CombatUpgradeDlg>("CombatUpgradeDlg", DlgGroup.Normal);
            if (null != dlg)
            {
                dlg.SetData(stage);
            }
        }

        static T OpenDlg<T>(string name, DlgGroup group) where T : Component
        {
            var go = DlgMgr.Instance.OpenDlg(name, group);
            if (null == go)
            {
                return null;
            }
            DlgMgr.Instance.EnableDlg(name, true);
            return go.GetComponent<T>();
        }

        /// <summary>
        /// Back to the main stage; args ({"combat": the result}) tells it and the mode's dialog
        /// how the combat went. onEnd runs once the main stage is shown.
        /// </summary>
        public void LeaveCombat(Dbase args, Action onEnd)
        {
            CloseCombatDlgs();
            StageMgr.Instance.EndStage(StageType.Combat, args, onEnd);
        }

        /// <summary>
        /// Gives the combat up: lost (from the defeat dialog, with the "cancelReason" the player
        /// chose) or quit from the settings. The server drops the combat as lost and counts its
        /// daily-task events as this side did; back on the main stage the reason leads to the
        /// screen that makes the player stronger.
        /// </summary>
        public void CancelCombat(bool lost, Dbase info)
        {
            var cfCob = CFCombat;
            if (null == cfCob || null == cfCob.Cob)
            {
                return;
            }
            var cob = cfCob.Cob;
            cfCob.Suspend(true);
            CLocalDataUtil.RemoveLocalData(cfCob);

            var data = new Dbase();
            data["cGuid"] = cob.Input.CombatGuid;
            data["type"] = cob.Input.Type;
            data["stage"] = cob.Input.StageId;
            data["subStage"] = cob.SubStage;
            data["lost"] = lost;
            data["oper"] = cob.ExportOperate().Query("oper");
            data["task"] = cob.ExportDailyTask();

            var result = new Dbase();
            result["type"] = cob.Input.Type;
            result["stage"] = cob.Input.StageId;
            result["win"] = false;
            result["cancel"] = true;

            int reason = 0;
            if (null != info && null != info.Query("cancelReason"))
            {
                reason = Convert.ToInt32(info.Query("cancelReason"));
            }
            GameSession.Instance.SendAsyn(C2GS_CancelCombat, data, (Dbase response) =>
            {
                LeaveCombat(new Dbase("combat", result), () => { OpenByCancelReason(reason); });
            });
        }

        static void OpenByCancelReason(int reason)
        {
            switch (reason)
            {
                case (int)CombatCancelReason.needUpgradeSword:
                    DlgMgr.Instance.OpenDlgEx("TalentInfoDlg");
                    break;
                case (int)CombatCancelReason.needUpgradeCard:
                case (int)CombatCancelReason.needSlot:
                    DlgMgr.Instance.OpenDlg("CardDlg", DlgGroup.Normal);
                    break;
                case (int)CombatCancelReason.needDraw:
                    DlgMgr.Instance.OpenDlg("ShopDlg", DlgGroup.Normal);
                    break;
            }
        }

        static void CloseCombatDlgs()
        {
            DlgMgr.Instance.CloseDlg("CombatWinDlg");
            DlgMgr.Instance.CloseDlg("CombatWinExDlg");
            DlgMgr.Instance.CloseDlg("CombatLostDlg");
            DlgMgr.Instance.CloseDlg("CombatUpgradeDlg");
            DlgMgr.Instance.CloseDlg("CombatSetDlg");
            DlgMgr.Instance.CloseDlg("PvpCombatDlg");
            DlgMgr.Instance.CloseDlg("CombatReplayDlg");
        }

        #endregion

        #region replay

        /// <summary>
        /// Plays a combat again from its record: clientDb is what the client sent at its end
        /// (with the operations), serverDb the combat the server started.
        /// </summary>
        public void CreateCombatReplay(Dbase clientDb, Dbase serverDb)
        {
            if (null == clientDb || null == serverDb)
            {
                return;
            }
            var args = new Dbase();
            args["client"] = clientDb;
            args["server"] = serverDb;
            BeginCombat(args);
        }

        /// <summary>
        /// Ends a replay: back to the screen it was started from (the stage's rank, or the pvp
        /// view), or on to onEnd (a replay again).
        /// </summary>
        public void LeaveReplayCombat(Action onEnd)
        {
            Dbase args = null;
            int type = 0;
            if (null != CFCombat && null != CFCombat.Cob)
            {
                type = CFCombat.Cob.Input.Type;
                var result = new Dbase();
                result["type"] = type;
                result["stage"] = CFCombat.Cob.Input.StageId;
                result["win"] = false;
                result["replay"] = true;
                args = new Dbase("combat", result);
            }
            Time.timeScale = 1;
            CloseCombatDlgs();
            StageMgr.Instance.EndStage(StageType.Combat, args, () =>
            {
                if (null != onEnd)
                {
                    onEnd();
                }
                else if (type != (int)COD.CombatType.Pvp)
                {
                    StageRankMgr.Intance.ReplayToMainStage();
                }
            });
        }

        #endregion
    }
}
