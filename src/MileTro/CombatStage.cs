/*
 * Runs the combat stage: Begin and End start coroutines that wrap combat entry and exit in the
 * scene-change transition dialog. Entering hides the main stage, resets CombatMgr's combat, feeds
 * it the arguments and, in SetData's callback, closes the transition and shows either the trigger
 * system's intro, the PvP player info or the monster effect info. Leaving cleans combat and its
 * pool, re-enables the main stage, opens result dialogs by combat type, unloads unused assets,
 * refreshes the main stage and may announce a new PvP field before calling onEnd.
 */
using System.Collections;
using HedgehogTeam.EasyTouch;
using Mer;
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;

namespace MileTro
{
    public class CombatStage : Stage
    {
        /// <summary>
        ///  销毁阶段
        /// </summary>
        public override void Destroy()
        {
            CombatMgr.Instance.CFCombat.Clean();

            CombatMgr.Instance.Pool.Clean();
        }

        /// <summary>
        ///  开始阶段
        /// </summary>
        public override void Begin(Dbase args)
        {
            base.StartCoroutine(this.EnterStage(args));
        }

        /// <summary>
        /// 结束阶段
        /// </summary>
        public override void End(Dbase args = null, System.Action onEnd = null)
        {
            base.StartCoroutine(this.LeaveStage(args, onEnd));
        }

        /// <summary>
        /// Each step is yielded in turn, so the transition dialog is fully open before the main
        /// stage is disabled and combat is reset.
        /// </summary>
        IEnumerator EnterStage(Dbase args)
        {
            //开启切屏过度动画
            yield return base.StartCoroutine(StageMgr.Instance.OpenChangeSceneDlg());
            
            //主场景退场
            MainStage mainStage = (MainStage)StageMgr.Instance.GetStage(StageType.Main);
            mainStage.BeginStageBackGround();
            StageMgr.Instance.DisableStage(StageType.Main);
            
            //设置战斗逻辑 执行战斗逻辑
            CombatMgr.Instance.CFCombat.Clean();
            // Clean then Prepare resets combat state before SetData loads the new arguments.
            CombatMgr.Instance.CFCombat.Prepare();
            CombatMgr.Instance.CFCombat.SetData(args,
                () =>
                {
                    // Without server arguments or a stage config these stay false and 0; a stage
                    // whose CheckType is 2 sets isTimeStage.
                    bool isTimeStage = false;
                    int roundLimit = 0;
                    var serverArgs = args.QueryDbase("server");
                    if (serverArgs != null)
                    {
                        var stage = serverArgs.QueryInt("stage");
                        var stageInfo = ConfigMgr.Instance.GetStage(stage);
                        if (stageInfo != null)
                        {
                            isTimeStage = stageInfo.CheckType == 2;
                            roundLimit = stageInfo.roundLimit;
                        }
                    }

                    if (isTimeStage)
                    {
                        // A time stage stays suspended here until the intro flow below resumes it.
                        CombatMgr.Instance.CFCombat.Suspend(true);
                    }

                    
                    //关闭战斗加载过度动画
                    if (CombatMgr.Instance.CFCombat.Cob.Input.Type == (int) COD.CombatType.Pvp)
                    {
                        DlgMgr.Instance.EnableDlg("PvpViewDlg", false);
                    }

                    // The transition close runs on Startup's coroutine runner, and the rest of the
                    // intro runs in its completion callback.
                    Startup.Instance.StartCoroutine(StageMgr.Instance.CloseChangeSceneDlg(() =>
                    {
                        CombatMgr.Instance.CFCombat.PreSetMonsterEffectInfo();
                        bool handled = false;
                        // The trigger system is asked only for live combat, not replays; when it
                        // handles entry it owns the intro, and this code only resumes a suspended
                        // time stage.
                        if (CombatMgr.Instance.CFCombat.Cob != null && !CombatMgr.Instance.CFCombat.Cob.IsInReplay)
                        {
                            handled = TriggerInterfaceMgr.Instance.EnterCombat(args.QueryDbase("server"));
                        }
                        
                        if (!handled)
                        {
                            // PvP stays suspended while the player info is shown, then resumes and
                            // shows the monster effect info; other types show that info at once.
                            if (CombatMgr.Instance.CFCombat.Cob.Input.Type == (int) COD.CombatType.Pvp)
                            {
                                CombatMgr.Instance.CFCombat.Suspend(true);
                                CombatMgr.Instance.CFCombat.ShowPvpPlayerInfo(() =>
                                {
                                    CombatMgr.Instance.CFCombat.Suspend(false);
                                    CombatMgr.Instance.CFCombat.ShowMonsterEffectInfo(isTimeStage, roundLimit);
                                });
                            }
                            else
                            {
                                CombatMgr.Instance.CFCombat.ShowMonsterEffectInfo(isTimeStage, roundLimit);
                            }
                        }
                        else
                        {
                            if (isTimeStage)
                            {
                                CombatMgr.Instance.CFCombat.Suspend(false);
                            }
                        }
                    }));
                });
        }

        /// <summary>
        /// Combat data is cleaned and the main stage enabled behind the open transition, result
        /// dialogs are set up before it closes, and assets are unloaded and the main stage
        /// refreshed only after it has closed, with a one-frame wait around the close.
        /// </summary>
        IEnumerator LeaveStage(Dbase args = null, System.Action onEnd = null)
        {
            //开启切屏过度动画
            yield return base.StartCoroutine(StageMgr.Instance.OpenChangeSceneDlg());

            //清空战斗数据
            if (null != CombatMgr.Instance.CFCombat)
                CombatMgr.Instance.CFCombat.Clean();

            if (null != CombatMgr.Instance.Pool)
                CombatMgr.Instance.Pool.Clean();

            //主场景入场
            StageMgr.Instance.EnableStage(StageType.Main);
            
            //战斗成功相关弹窗
            CheckPassLatestStage(args);

            //等待一帧
            yield return 0;

            //关闭切屏过度动画
            yield return base.StartCoroutine(StageMgr.Instance.CloseChangeSceneDlg());
            
            //清除资源
            ResourceMgr.Instance.UnloadUnusedAssets();

            //等待
            yield return 0;

            //刷新界面
            StageMgr.Instance.RefreshStage(StageType.Main, args);
            
            //检测是否跳入pvp阶段
            CheckReachNextPvpField(args);

            // onEnd runs last, after the refresh and the PvP field check.
            if (null != onEnd) onEnd();
        }

        /// <summary>
        /// 战斗成功相关弹窗
        /// </summary>
        void CheckPassLatestStage(Dbase args)
        {
            // Arguments without a combat entry open no dialog.
            if (null == args) return;

            var dbase = args.QueryDbase("combat");
            if (null == dbase) return;

            var type = dbase.QueryInt("type");
            GameObject dlg = null;
            // Survive and challenge receive the result before being shown, stage guess is shown
            // and then refreshed, PvP shows its view and hides MainTopDlg, and any other type goes
            // to the default win handling.
            switch (type)
            {
                case (int)COD.CombatType.Survive:
                    dlg = DlgMgr.Instance.FindDlg("SurviveDlg");
                    if (null != dlg)
                    {
                        dlg.GetComponent<SurviveDlg>().SetData(dbase);
                    }
                    DlgMgr.Instance.EnableDlg("SurviveDlg", true);
                    break;
                case (int)COD.CombatType.Challenge:
                    dlg = DlgMgr.Instance.FindDlg("ChallengeDlg");
                    if (null != dlg)
                    {
                        dlg.GetComponent<ChallengeDlg>().SetData(dbase);
                    }
                    DlgMgr.Instance.EnableDlg("ChallengeDlg", true);
                    break;
                case (int)COD.CombatType.StageGuess:
                    DlgMgr.Instance.EnableDlg("StageGuessDlg", true);
                    dlg = DlgMgr.Instance.FindDlg("StageGuessDlg");
                    if (null != dlg)
                    {
                        dlg.GetComponent<StageGuessDlg>().RefreshData();
                    }
                    break;
                case (int)COD.CombatType.Pvp:
                    DlgMgr.Instance.EnableDlg("PvpViewDlg", true);
                    DlgMgr.Instance.EnableDlg("MainTopDlg", false);
                    break;
                case (int)COD.CombatType.Select:
                {
                        var win = dbase.QueryBoolean("win");
                        var nowStageId = dbase.QueryInt("stage");
                        var nowStageInfo = ConfigMgr.Instance.GetStage(nowStageId);
                        dlg = DlgMgr.Instance.FindDlg("SelectCardCombatDlg");
                        if (null != dlg)
                        {
                            dlg.GetComponent<SelectCardCombatDlg>().SetData(dbase);
                        }
                        var areas = ConfigMgr.Instance.GetAllSelectCard();
                        if (areas != null)
                        {
                            int maxNum = areas.Count;
                            // The select-card dialog opens only on a win at a stage whose number
                            // differs from the count of select-card entries; with 5 entries, a win
                            // at stage 3 opens it, while stage 5, a loss or a missing stage config
                            // closes it. A null entry list neither opens nor closes it.
                            if (nowStageInfo != null && nowStageInfo.StageNumber != maxNum)
                            {
                                if (win)
                                {
                                    DlgMgr.Instance.EnableDlg("SelectCardCombatDlg", true);
                                }
                                else
                                {
                                    DlgMgr.Instance.CloseDlg("SelectCardCombatDlg");
                                }
                            }
                            else
                            {
                                DlgMgr.Instance.CloseDlg("SelectCardCombatDlg");
                            }
                        }
                    }
                    break;
                default:
                    this.CheckDefaultPassStage(dbase);
                    break;
            }
        }

        /// <summary>
        /// 检测是否跳入pvp阶段
        /// </summary>
        void CheckReachNextPvpField(Dbase args)
        {
            // Opens the field info dialog only after a won PvP combat that added cups and moved
            // the player into another field.
            if (null == args) return;

            var dbase = args.QueryDbase("combat");
            if (null == dbase) return;

            var cType = dbase.QueryInt("type");
            if (cType != (int)COD.CombatType.Pvp) return;

            var player = PlayerMgr.Instance.Player;
            if (null == player) return;

            var winner = dbase.QueryBoolean("win");
            if (!winner) return;

            var addCup = dbase.QueryInt("cup");
            if (addCup <= 0) return;

            var curCup = player.Profile.Cup;
            // Profile.Cup already includes the win, so the count before combat is found by
            // subtraction: 1050 now with 60 added gives 990, and the dialog opens only if 990 and
            // 1050 map to different field ids.
            var oldCup = curCup - addCup;
            var oldField = ConfigMgr.Instance.GetPvpCombatFieldByCup(oldCup);
            var curField = ConfigMgr.Instance.GetPvpCombatFieldByCup(curCup);
            if (oldField != null && curField != null && oldField.fieldId != curField.fieldId)
            {
                var dlg = DlgMgr.Instance.OpenDlg("PvpFieldInfoDlg", DlgGroup.Top);
                if (null != dlg)
                {
                    var s = dlg.GetComponent<PvpFieldInfoDlg>();
                    if (null != s)
                    {
                        s.SetData(curField.fieldId);
                    }
                }
            }
        }
        
        /// <summary>
        /// 默认战斗成功弹窗
        /// </summary>
        void CheckDefaultPassStage(Dbase cobResult)
        {
            // A loss changes nothing on the map.
            var win = cobResult.QueryBoolean("win");
            if (!win)
            {
                return;
            }

            var stageId = cobResult.QueryInt("stage");
            var data = PlayerMgr.Instance.Player.GetStageData(stageId);
            if (null == data || null == data.Info) return;
            // Any won stage updates its flag on the map, even when it was not the latest one.
            MapMgr.Instance.Map.SetFlagData(data);

            var isPassLatest = cobResult.QueryBoolean("isPassLatest");
            if(!isPassLatest) return;
            
            // Touch input is turned off here and not turned back on in this method, while the
            // camera moves to the cleared stage and the next flag plays its guide animation.
            EasyTouch.SetEnabled(false);

            MapMgr.Instance.Map.MoveCameraToStage(data.Info.StageNumber, false);

            // The next flag is looked up by stage number plus one; if there is none, only the
            // camera move happens.
            var next = MapMgr.Instance.Map.GetFlagScript(data.Info.StageNumber + 1);
            if (null != next)
            {
                next.SetData(null, data.Info.StageNumber);
                MapMgr.Instance.Map.DisappearFlagGuideAnim(next);
            }
        }
    }
}
