/*
 * Runs a combat made of several sub-stages, whose stage list is loaded from config by the input's
 * stage id. On a stage change it upgrades random blocks according to the rounds left, suspends
 * play and sends the finished sub-stage to the server. A confirmed win reseeds the random
 * generator, rebuilds the monster and carries the saved rounds and upgraded blocks into the next
 * sub-stage. A failed or rejected reply ends the combat as a loss. Daily tasks fire only when the
 * last sub-stage is won.
 */
using Ixvera.Common;
using Swift;
using Swift.Server;
using System;
using Swift.Lib;
using MileTro;
using Swift.RandomUtil;
using UnityEngine;

namespace Ixvera.Gs
{
    public class SelectCardCombat : Combat
    {
        /// <summary>
        /// Rounds left at the moment the stage changed, kept so OnSubStageResult can pass them on
        /// after the asynchronous server reply.
        /// </summary>
        private int lastLeftRound;

        public SelectCardCombat(CombatInput input) : base(input)
        {

        }

        protected override void BuildStageInfo()
        {
            stageInfos = ConfigMgr.Instance.GetStages(combatInput.StageId);
            subStage = Input.SubStage;
            if (stageInfos == null || stageInfos.Count == 0)
            {
                LogManager.Instance.Debug("combat stage is error: " + combatInput.StageId);
            }
            else
            {
                enemyCount = stageInfos.Count;
            }
            // Runs even when the stage list is null or empty, after only a debug log.
            curStageInfo = stageInfos[subStage];
        }

        protected override void DoWhenChangeStage()
        {
            lastLeftRound = LeftRound;
            upgradedBlocks.Clear();
            // Integer division: with 7 rounds left and a divisor of 3, two upgrades run; fewer
            // rounds than the divisor gives none.
            int count = lastLeftRound / GlobalConst.ChallengeUpgradeBlockLeftRound;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    var blocks = GetBlocks(data => !data.IsEmpty && !data.IsMaxLevel);
                    var selectedData = CombatUtil.RandomSelect(random, blocks);
                    if (selectedData != null)
                    {
                        // The snapshot is taken before LevelUp changes the live block, with its
                        // hint cleared.
                        BlockData data = new BlockData();
                        data.Row = selectedData.Row;
                        data.Col = selectedData.Col;
                        data.Copy(selectedData, false);
                        data.HintLevel = HintLevel.None;
                        upgradedBlocks.Add(data);
                        selectedData.LevelUp();
                    }
                }
            }
            // Play stays suspended until the server reply arrives.
            Suspend(true);
            var info = new Dbase();
            info["cGuid"] = Input.CombatGuid;
            info["type"] = Input.Type;
            info["cVersion"] = Input.Version;
            info["oper"] = CombatUtil.OperateListToString(clientOperRecord.ToArray());
            info["score"] = GetScore();
            CombatMgr.Instance.FinishSubStage(info, response =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    ProcessEnd(false);
                    ChangeState(CombatState.End);
                    OnEnd();
                }
                else
                {
                    OnSubStageResult(response);
                }
            });
        }

        public override void OnSubStageResult(Dbase response)
        {
            bool win = response.QueryBoolean("win");
            if (win)
            {
                clientOperRecord.Clear();
                MoveCount = 0;
                TotalMoveCount = 0;
                ResetAppearCounter();
                subStage = response.QueryInt("subStage");
                // The seed is offset by the sub-stage number, so each sub-stage gets its own
                // sequence that repeats for any run with the same seed.
                random = new RandomGen(combatInput.RandomSeed + subStage);
                curStageInfo = stageInfos[subStage];
                InitOthers();
                BuildMonster();
                monster.BeforeInitMap();
                monster.AfterInitMap();
                OnChangeStage(lastLeftRound, upgradedBlocks);
            }
            else
            {
                Debug.Log("check substage failed " + subStage);
                ProcessEnd(false);
                ChangeState(CombatState.End);
                OnEnd();
            }
        }

        protected override void ProcessEnd(bool isWin)
        {
            combatResult.IsWin = isWin;
            // subStage is zero-based, so enemyCount - 1 is the last sub-stage.
            if (isWin && subStage >= enemyCount - 1)
            {
                TriggerDailyTask("EquipCard", combatInput.CardsInfo);
                TriggerDailyTask("CombatWin", combatInput.Type, StageInfo.Difficulty);
            }
        }

        public override Dbase BuildClientResult()
        {
            var result = base.BuildClientResult();
            // Adds the score to the base result.
            result["score"] = GetScore();
            return result;
        }
    }
}
