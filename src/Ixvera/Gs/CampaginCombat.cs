/*
 * Runs a campaign-stage combat on top of the shared Combat flow. It loads the stage list for the
 * input's stage id and always starts on the first entry. Win-only achievement checks fire when the
 * combat ends. The result sent to the client gains statistics, finished achievements and the
 * score.
 */
using Swift;
using Swift.Lib;
using Swift.Server;
using Ixvera.Common;
using UnityEngine;
using MileTro;

namespace Ixvera.Gs
{
    public class CampaginCombat : Combat
    {
        public CampaginCombat(CombatInput input) : base(input) { }

        #region override


        protected override void BuildStageInfo()
        {
            stageInfos = ConfigMgr.Instance.GetStages(combatInput.StageId);
            if (stageInfos == null || stageInfos.Count == 0)
            {
                LogManager.Instance.Debug("combat stage is error: " + combatInput.StageId);
            }
            else
            {
                // The enemy count equals the number of stage entries, e.g. a stage id with three
                // entries gives an enemy count of three.
                enemyCount = stageInfos.Count;
            }
            curStageInfo = stageInfos[0];
        }

        protected override void ProcessEnd(bool isWin)
        {
            // Shared end handling runs first, and the achievement triggers below then run only on
            // a win.
            base.ProcessEnd(isWin);
            if (isWin)
            {
                combatAchievement.Trigger("EquipCard", combatInput);
                combatAchievement.Trigger("EquipProperty", combatInput);
                combatAchievement.Trigger("NoEquipCard", combatInput);
                combatAchievement.Trigger("NoEquipProperty", combatInput);
                // Round-based checks get the move total for the whole combat, while the combo and
                // ice/fire checks get the last combo and the last attack property.
                combatAchievement.Trigger("RoundLimit", TotalMoveCount);
                combatAchievement.Trigger("KillOnTime", TotalMoveCount);
                combatAchievement.Trigger("ComboKill", lastCombo);
                combatAchievement.Trigger("IceFireKill", lastAttackProp);
            }
        }

        public override Dbase BuildClientResult()
        {
            var data = base.BuildClientResult();
            data["stat"] = Prop.Statistic;
            data["ach"] = Achievement.BuildFinishAchievements();
            data["score"] = GetScore();
            return data;
        }

        #endregion

    }
}
