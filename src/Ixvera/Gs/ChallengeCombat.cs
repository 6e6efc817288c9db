/*
 * Runs a challenge combat made of sub-stages played in order, starting at the sub-stage named in
 * the input. On a stage change, leftover rounds become random block upgrades. The combat is then
 * suspended and the recorded operations and score go to the server. The server's reply either
 * builds the next sub-stage with a reseeded random generator or ends the combat as a loss. Daily
 * tasks fire only when the last sub-stage is won.
 */
using System;
using System.Linq;
using Swift;
using Swift.Lib;
using Swift.RandomUtil;
using Swift.Server;
using Ixvera.Common;
using MileTro;
using UnityEngine;

namespace Ixvera.Gs
{
    public class ChallengeCombat : Combat
    {
        /// <summary>
        /// Rounds left when the latest stage change began, kept so OnSubStageResult can pass them
        /// on after the server replies.
        /// </summary>
        private int lastLeftRound = 0;
        public ChallengeCombat(CombatInput input) : base(input) { }

        #region override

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
            curStageInfo = stageInfos[subStage];
        }

        protected override void DoWhenChangeStage()
        {
            lastLeftRound = LeftRound;
            upgradedBlocks.Clear();
            // Integer division gives one upgrade per full block of rounds: if the constant were 3
            // and 7 rounds were left, cnt is 2, so two random blocks level up.
            var cnt = lastLeftRound / GlobalConst.ChallengeUpgradeBlockLeftRound;
            if (cnt > 0)
            {
                for (var i = 0; i < cnt; i++)
                {
                    // The candidate list is rebuilt on each pass because a block leveled earlier
                    // may now be at max level; a block below max can be picked again.
                    var lst = GetBlocks((data) => { return !data.IsEmpty && !data.IsMaxLevel; });
                    var sel = CombatUtil.RandomSelect(random, lst);

                    if (sel != null)
                    {
                        // A pre-upgrade snapshot with its position and no hint level goes into
                        // upgradedBlocks, which is handed to OnChangeStage.
                        var orign = new BlockData();
                        orign.Row = sel.Row;
                        orign.Col = sel.Col;
                        orign.Copy(sel);
                        orign.HintLevel = HintLevel.None;
                        upgradedBlocks.Add(orign);

                        sel.LevelUp();
                    }
                }
            }

            // Stays suspended until the server answers the sub-stage submission.
            Suspend(true);
            var input = new Dbase();
            input["cGuid"] = Input.CombatGuid;
            input["type"] = Input.Type;
            input["cVersion"] = Input.Version;
            input["oper"] = CombatUtil.OperateListToString(clientOperRecord.ToArray());
            input["score"] = GetScore();
            CombatMgr.Instance.FinishSubStage(input, (response) =>
               {
                   // A reply that is not fully successful ends the combat as a loss, the same way
                   // a reported loss does.
                   if (!RpcResponseUtil.IsSuccessAll(response))
                   {
                       ProcessEnd(false);
                       ChangeState(CombatState.End);
                       OnEnd();
                       return;
                   }
                   OnSubStageResult(response);
               });
        }

        public override void OnSubStageResult(Dbase response)
        {
            var win = response.QueryBoolean("win");
            if (win)
            {
                // Per-stage counters and the operation record reset, so the next submission covers
                // only the new sub-stage.
                clientOperRecord.Clear();
                MoveCount = 0;
                TotalMoveCount = 0;
                ResetAppearCounter();
                subStage = response.QueryInt("subStage");
                // Offsetting the seed by the sub-stage gives each sub-stage its own repeatable
                // sequence: seed 1000 at sub-stage 2 becomes 1002.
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
            // With enemyCount 3, only a win where subStage is 2 or more triggers tasks. This
            // override sets the win flag itself and does not call the base ProcessEnd.
            if (isWin && subStage >= enemyCount - 1)
            {
                TriggerDailyTask("EquipCard", combatInput.CardsInfo);
                TriggerDailyTask("CombatWin", combatInput.Type, StageInfo.Difficulty);
            }
        }

        public override Dbase BuildClientResult()
        {
            var data = base.BuildClientResult();
            data["score"] = GetScore();
            return data;
        }

        #endregion
    }
}
