/*
 * Handles stage rankings and combat replays by exchanging numbered messages with the server. Init
 * registers the handlers and the replay-start hook; Dispose removes the same set, so the two must
 * be paired. Requests are sent with empty reply callbacks, and their results arrive through the
 * registered handlers instead. A replay is built only when the Main stage is enabled and the
 * versions match. The rank and view dialogs are hidden while a replay plays and are re-enabled by
 * ReplayToMainStage.
 */
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;
using System;
using UnityEngine;
namespace MileTro
{
    public class StageRankMgr
    {
        public static StageRankMgr Intance = new StageRankMgr();
        /// <summary>
        /// Raised after a pushed rank, even when the stage is missing from the player's data.
        /// </summary>
        public static Action onRankChange = null;
        public void Init()
        {
            RegisterAllCallback();
            ReplayCombatMgr.onBeginReplayCombat += OnBeginReplayCombat;
        }

        public void Dispose()
        {
            UnRegisterAllCallback();
            ReplayCombatMgr.onBeginReplayCombat -= OnBeginReplayCombat;
        }
        private void RegisterAllCallback()
        {
            MessageDispatcher.RegisterCallback(7101, OnMsgQueryRankInfo);
            MessageDispatcher.RegisterCallback(7103, OnMsgGetStageCombatReplay);
            MessageDispatcher.RegisterCallback(1704, OnStageRank);
        }
        private void UnRegisterAllCallback()
        {
            MessageDispatcher.UnregisterCallback(7101, OnMsgQueryRankInfo);
            MessageDispatcher.UnregisterCallback(7103, OnMsgGetStageCombatReplay);
            MessageDispatcher.UnregisterCallback(1704, OnStageRank);
        }
        /// <summary>
        /// If the reply is for a different stage than the open dialog shows, the dialog closes
        /// instead of being filled. With no dialog open, the message is ignored.
        /// </summary>
        private void OnMsgQueryRankInfo(UInt16 msgId, Dbase args)
        {
            GameObject go = DlgMgr.Instance.FindDlg("StageRankDlg");
            if (null != go)
            {
                StageRankDlg dlg = go.GetComponent<StageRankDlg>();
                if (dlg.Stage != args.QueryInt("stage"))
                {
                    DlgMgr.Instance.CloseDlg("StageRankDlg");
                    return;
                }
                dlg.SetData(args);
            }
        }

        private void OnMsgGetStageCombatReplay(UInt16 msgId, Dbase args)
        {
            CreateCombatReplay(args);
        }

        /// <summary>
        /// Does nothing until a player exists.
        /// </summary>
        private void OnStageRank(UInt16 msgId, Dbase args)
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }
            int stage = args.QueryInt("stage");
            int rank = args.QueryInt("rank");
            Ixvera.Gs.StageData stageData = PlayerMgr.Instance.Player.GetStageData(stage);
            if (null != stageData)
            {
                stageData.Rank = rank;
            }

            if (null != StageRankMgr.onRankChange)
            {
                StageRankMgr.onRankChange();
            }
        }

        /// <summary>
        /// Stores the stage on the dialog before sending the query, so OnMsgQueryRankInfo can match
        /// the reply to it. Nothing is sent if the dialog fails to open.
        /// </summary>
        public void OpenStageRank(int stage)
        {
            GameObject go = DlgMgr.Instance.OpenDlg("StageRankDlg", DlgGroup.Normal);

            if (null != go)
            {
                StageRankDlg dlg = go.GetComponent<StageRankDlg>();
                dlg.Stage = stage;
                dlg.Prepare();

                Dbase args = new Dbase();
                args.Add("stage", stage);
                GameSession.Instance.SendAsyn((UInt16)7100, args,
                    (Dbase response) =>
                    {

                    });
            }
        }

        /// <summary>
        /// The replay data comes back through OnMsgGetStageCombatReplay.
        /// </summary>
        public void QueryCombatReplay(string cGUID)
        {
            Dbase args = new Dbase();
            args.Add("cGUID", cGUID);
            GameSession.Instance.SendAsyn((UInt16)7102, args,
                (Dbase response) =>
                {

                });
        }

        private void OnBeginReplayCombat()
        {
            DlgMgr.Instance.EnableDlg("StageRankDlg", false);
            DlgMgr.Instance.EnableDlg("StageViewDlg", false);
        }

        public void ReplayToMainStage()
        {
            DlgMgr.Instance.EnableDlg("StageRankDlg", true);
            DlgMgr.Instance.EnableDlg("StageViewDlg", true);
            GameObject go = DlgMgr.Instance.FindDlg("StageViewDlg");
            if (null != go)
            {
                StageViewDlg dlg = go.GetComponent<StageViewDlg>();
                dlg.SetBottomState(true);
            }
        }

        private void CreateCombatReplay(Dbase db)
        {
            Dbase cOper = db.QueryDbase("cOper");
            Dbase sOper = db.QueryDbase("sOper");
            string errMsg = CheckCombatReplayCreate(cOper, sOper);
            if (!string.IsNullOrEmpty(errMsg))
            {
                WarningMgr.Instance.WarningTip(errMsg);
                return;
            }

            ReplayCombatMgr.Instance.CreateReplayCombat(cOper, sOper);
        }

        /// <summary>
        /// Returns an empty string on success, otherwise the first failing reason. The checks run
        /// in order: the Main stage is enabled, the client part's combat version equals
        /// GlobalConst.Combat_Ver, and the client's sVersion equals the configured version of the
        /// server part's stage. An unknown stage id skips the last check.
        /// </summary>
        private string CheckCombatReplayCreate(Dbase clientArgs, Dbase serverArgs)
        {
            Stage stage = StageMgr.Instance.GetStage(StageType.Main);
            if (!(stage.IsEnable()))
            {
                return "is no in main";
            }
            if (GlobalConst.Combat_Ver != clientArgs.QueryString("cVersion"))
            {
                return LanguageMgr.Instance.GetValue("CobVersionNoMatch");
            }
            int sVersion = clientArgs.QueryInt("sVersion");
            int stageId = serverArgs.QueryInt("stage");
            StageInfo stageInfo = ConfigMgr.Instance.GetStage(stageId);
            if (null != stageInfo && stageInfo.stageVersion != sVersion)
            {
                return LanguageMgr.Instance.GetValue("CobVersionNoMatch");
            }
            return string.Empty;
        }
    }
}
