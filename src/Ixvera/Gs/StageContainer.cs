using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// The player's stage records of one difficulty. Normal ("stage"), hard ("stageHard") and
    /// guess ("stageGuess") stages are keyed by stage id, challenge ("stageChallenge") and
    /// select-card ("stageSelectCard") stages by stage number.
    /// </summary>
    public class StageContainer : PlayerEntityContainer<StageData>
    {
        public StageContainer(IDataDomain dataDomain, Dbase data)
            : this(dataDomain, null, data)
        {
        }

        public StageContainer(IDataDomain dataDomain, CreatEntityCallback cb, Dbase data)
            : this(dataDomain, cb, "stage", (int)Difficulty.Normal, data)
        {
        }

        internal StageContainer(IDataDomain dataDomain, CreatEntityCallback cb, string refreshKey, int diffculty, Dbase data)
            : base(dataDomain, refreshKey, cb, null)
        {
            Diffculty = diffculty;
            Refresh(data);
        }

        public int Diffculty { get; private set; }

        /// <summary>
        /// The record of that stage; null when the player has not played it.
        /// </summary>
        public StageData GetData(int id)
        {
            return Query(id.ToString());
        }

        /// <summary>
        /// A new record for a stage played the first time: no score or stars, the day's card drops.
        /// </summary>
        public StageData CreateStage(int id)
        {
            StageData stage = New(id.ToString(), null);
            stage.GetCardsTimes = stage.MaxGetCardsTimes();
            stage.Set("refreshTime", CommonLayer.GetServerTime());
            return stage;
        }

        protected override StageData CreateEntity(Dbase fields)
        {
            StageData stage = base.CreateEntity(fields);
            stage.Container = this;
            return stage;
        }
    }
}
