/*
 * Acts as a sub-skill that spawns extra blocks of type 1 at the level given in the shared
 * parameters. It then reports the new blocks through the card's action.
 */
using System.Collections.Generic;

namespace Ixvera.Gs
{
    public class ExtraAddHero : CardEffect
    {
        private int extraCount;

        protected override void OnInit()
        {
            extraCount = GetArg<int>("extraCount");
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            if (sharedParam == null)
            {
                return;
            }
            // The level and manual flag come from the triggering skill; manual is passed through
            // to both the spawn and the action event.
            int level = GetSharedParam<int>(sharedParam, "level");
            bool manual = GetSharedParam<bool>(sharedParam, "manual");
            BlockData[] targets = cob.RandomSpawn(1, level, extraCount, manual);
            // If the spawn returns null, there is no hint and no action event.
            if (targets == null)
            {
                return;
            }
            this.cob.Enemy.HintObjects();

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("targets", targets);
            cob.OnCastAction(skillInfo.actionId, dict, manual);
        }
    }
}
