using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// A pvp fight of three rounds against the stage's monsters (one sub-stage a round, the last
    /// one again when the stage has fewer). A round ends when its monster dies or its moves run
    /// out; its damage is compared with the opponent's damage in the same round (OpponentData
    /// "records"), giving +1, -1 or 0 (Combat.OnPvpRoundResult), and the next round starts with a
    /// new monster and new limits on the same board. The fight is won when more rounds were won
    /// than lost. The time of a time stage is not split into rounds: when it runs out the fight
    /// ends, and the rounds not played count as no damage.
    /// </summary>
    public class PvpCombat : Combat
    {
        public const int RoundCount = 3;

        private List<Dbase> records = new List<Dbase>();
        private List<int> roundResults = new List<int>();
        private long roundStartDamage;
        private int roundStartCard;

        public PvpCombat(CombatInput input) : base(input)
        {
            EventTrigger.Register((int)CombatEventId.EvtRoundEnd, OnEvtRoundEnd);
        }

        #region override

        protected override void BuildStageInfo()
        {
            base.BuildStageInfo();
            enemyCount = RoundCount;
        }

        protected override void InitOthers()
        {
            base.InitOthers();
            roundStartDamage = Prop.TotalDamage;
            roundStartCard = Prop.UsedCards.Count;
        }

        /// <summary>
        /// The round's monster died: the round ends and the next one starts.
        /// </summary>
        protected override void DoWhenChangeStage()
        {
            EndRound();
            NextRound();
        }

        /// <summary>
        /// The moves of a round (not the last) ran out: the next round starts before the combat
        /// checks its limits.
        /// </summary>
        private void OnEvtRoundEnd(params object[] args)
        {
            if (IsEnd || curStageInfo.CheckType == StageCheckType.Time || LeftRound > 0)
            {
                return;
            }
            if (Enemy == null || Enemy.IsDead || records.Count >= RoundCount - 1)
            {
                return;
            }
            EndRound();
            NextRound();
        }

        private void EndRound()
        {
            var record = new Dbase();
            long damage = Prop.TotalDamage - roundStartDamage;
            record["damage"] = damage;
            var used = new List<int>();
            for (int i = roundStartCard; i < Prop.UsedCards.Count; i++)
            {
                if (!used.Contains(Prop.UsedCards[i]))
                {
                    used.Add(Prop.UsedCards[i]);
                }
            }
            record["cards"] = used.ToArray();
            records.Add(record);
            roundStartDamage = Prop.TotalDamage;
            roundStartCard = Prop.UsedCards.Count;

            long opponent = 0;
            Dbase[] opponentRecords = combatInput.OpponentData != null ? combatInput.OpponentData.QueryDbaseArray("records") : null;
            if (opponentRecords != null && records.Count <= opponentRecords.Length && opponentRecords[records.Count - 1] != null)
            {
                opponent = opponentRecords[records.Count - 1].QueryLong("damage");
            }
            int winCup = damage > opponent ? 1 : (damage < opponent ? -1 : 0);
            roundResults.Add(winCup);
            OnPvpRoundResult(records.Count, winCup);
        }

        private void NextRound()
        {
            upgradedBlocks.Clear();
            subStage++;
            curStageInfo = stageInfos[subStage < stageInfos.Count ? subStage : stageInfos.Count - 1];
            MoveCount = 0;
            ResetAppearCounter();
            InitOthers();
            BuildMonster();
            monster.BeforeInitMap();
            monster.AfterInitMap();
            OnChangeStage(LeftRound, upgradedBlocks);
        }

        /// <summary>
        /// The last round ended (or the time ran out): the rounds not played are lost, and the
        /// result is the balance of rounds won and lost.
        /// </summary>
        protected override void ProcessEnd(bool isWin)
        {
            while (records.Count < RoundCount)
            {
                EndRound();
            }
            int balance = 0;
            for (int i = 0; i < roundResults.Count; i++)
            {
                balance += roundResults[i];
            }
            base.ProcessEnd(balance > 0);
        }

        public override Dbase BuildClientResult()
        {
            var data = base.BuildClientResult();
            data["records"] = GetPvpRecords();
            data["score"] = GetScore();
            return data;
        }

        #endregion

        /// <summary>
        /// The rounds played so far: damage and the cards used in each.
        /// </summary>
        public Dbase[] GetPvpRecords()
        {
            return records.ToArray();
        }
    }
}
