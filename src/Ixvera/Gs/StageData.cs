using System.Collections.Generic;
using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// The player's record of one stage, indexed as its container keys it (the stage id, or the
    /// stage number in challenge and select-card mode): "bestScore", "bestStar", "rank",
    /// "getCardsTimes" (card drops left today), "resetTimes" (resets of them bought today),
    /// "refreshTime" (when the daily counts were last reset) and "achievements" (the keys
    /// "ach:id" of the stage achievements done).
    /// </summary>
    public class StageData : PlayerEntity
    {
        internal StageContainer Container;

        public int BestScore { get { return data.QueryInt("bestScore"); } set { Set("bestScore", value); } }
        public int BestStar { get { return data.QueryInt("bestStar"); } set { Set("bestStar", value); } }
        public int Rank { get { return data.QueryInt("rank"); } set { Set("rank", value); } }
        public int GetCardsTimes { get { return data.QueryInt("getCardsTimes"); } set { Set("getCardsTimes", value); } }
        public int ResetTimes { get { return data.QueryInt("resetTimes"); } set { Set("resetTimes", value); } }

        public StageInfo Info
        {
            get
            {
                int diffculty = Container != null ? Container.Diffculty : (int)Difficulty.Normal;
                return CommonLayerExtra.GetStageInfo(diffculty, int.Parse(Index));
            }
        }

        public bool IsFinishAchievement(string key)
        {
            string[] finished = data.QueryArray<string>("achievements");
            return finished != null && System.Array.IndexOf(finished, key) >= 0;
        }

        /// <summary>
        /// True when every achievement of the stage is done (also when it has none).
        /// </summary>
        public bool IsFinishAllAchievement()
        {
            StageInfo info = Info;
            if (info == null || info.achLs == null)
                return true;
            for (int i = 0; i < info.achLs.Count; i++)
            {
                StageAchievementInfo ach = info.achLs[i];
                if (ach != null && !IsFinishAchievement(CommonLayerExtra.BuildAchievementKey(ach.ach, ach.id)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// On the first look of a new day the card drops are back to the day's maximum and no
        /// reset is bought yet.
        /// </summary>
        public void UpdateGetCardsTimes()
        {
            long now = CommonLayer.GetServerTime();
            if (TimeUtil.IsSameDay(data.QueryLong("refreshTime"), now))
                return;
            GetCardsTimes = MaxGetCardsTimes();
            ResetTimes = 0;
            Set("refreshTime", now);
        }

        internal int MaxGetCardsTimes()
        {
            if (Container != null && Container.Diffculty == (int)Difficulty.BattleForChallenge)
                return GlobalConst.ChallengeGetCardMaxTimes;
            return GlobalConst.GetCardMaxTimes;
        }
    }
}
