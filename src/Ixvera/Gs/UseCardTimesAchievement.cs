/*
 * Finishes when the configured card is used the required number of times within a span of rounds.
 * Each Trigger passes a card id and the round of use, and matching rounds are kept as a sliding
 * window in useCardStep. Once the window is full, its first and last entries are compared.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;

namespace Ixvera.Gs
{
    public class UseCardTimesAchievement : AchievementBase
    {
        private int round;
        private int skill;
        private int times;// 达成成就的使用次数
        private List<int> useCardStep;

        public UseCardTimesAchievement()
        {
            useCardStep = new List<int>(4);
        }

        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            round = int.Parse(args[0]);
            skill = int.Parse(args[1]);
            times = int.Parse(args[2]);
            // Values under 2 are raised to 2, because a window of one use would always give a
            // distance of 0.
            if (times < 2)
            {
                times = 2;
            }
        }

        public override void Trigger(params object[] args)
        {
            if ((int)args[0] == skill)
            {
                useCardStep.Add((int)args[1]);
                if (useCardStep.Count == times)
                {
                    // Example with round 3 and times 3: uses at 1, 2 and 6 give a distance of 5,
                    // so 1 is dropped. A use at 7 gives [2, 6, 7] and a distance of 5, so 2 is
                    // dropped. A use at 8 gives [6, 7, 8] and a distance of 2, which finishes.
                    int distance = useCardStep[useCardStep.Count - 1] - useCardStep[0];
                    if (distance <= round)
                    {
                        IsFinish = true;
                    }
                    else
                    {
                        useCardStep.RemoveAt(0);
                    }
                }
            }
        }

        public override string BuildDesc()
        {
            CardInfo card = ConfigMgr.Instance.GetCard(skill);
            if (card == null)
            {
                return string.Empty;
            }
            string skillName = LanguageMgr.Instance.GetValue(card.name);
            return LanguageMgr.Instance.FormatValue("UseCardTimesAchievementDesc", round, skillName, times);
        }
    }
}
