/*
 * Acts as a sub-skill that strengthens an attack whose source block has reached a minimum level.
 * It reads the "attackInfo" and "block" entries, the keys HeroMakeAttack puts in its sub-skill
 * dictionary.
 */
using Swift;
using System.Collections.Generic;
using Swift.Lib;

namespace Ixvera.Gs
{
    public class DirectlyAttackMoreDamage : CardEffect
    {
        private Float amp;
        private int destLv;

        protected override void OnInit()
        {
            destLv = GetArg<int>("destLv");
            int extraAmp = GetArg<int>("extraAmp");
            // The extraAmp argument is scaled by FLOAT_UNIT_100 and added to 1, so amp multiplies
            // damage rather than adding to it.
            amp = 1 + extraAmp / Common.GlobalConst.FLOAT_UNIT_100;
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            if (sharedParam == null)
            {
                return;
            }

            Dbase attackInfo = GetSharedParam<Dbase>(sharedParam, "attackInfo");
            if (attackInfo == null)
            {
                return;
            }

            BlockData block = GetSharedParam<BlockData>(sharedParam, "block");
            // A missing block or one below destLv leaves attackInfo untouched.
            if (block == null || block.Level < destLv)
            {
                return;
            }

            attackInfo.Add("bigEffect", true);
            Float curr = attackInfo.QueryFixedFloat("extraAmp");
            // A positive existing amp is multiplied, so effects stack: an existing 2 with amp 1.5
            // becomes 3. Otherwise amp replaces the value.
            if (curr > 0)
            {
                attackInfo["extraAmp"] = curr * amp;
            }
            else
            {
                attackInfo["extraAmp"] = amp;
            }
        }
    }
}
