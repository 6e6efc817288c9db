/*
 * As a sub-skill, shortens the replace cooldown by round turns, or by the current ReplaceCD value
 * when reduceAll is set. The shared parameters are ignored.
 */
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 子技能触发时，减少替换冷却的回合数；reduceAll时减少全部冷却
    /// </summary>
    public class ReduceStorageCD : CardEffect
    {
        //参数
        //round
        private int round;
        private bool reduceAll;

        public ReduceStorageCD() { }

        protected override void OnInit()
        {
            round = GetArg<int>("round");
            reduceAll = GetArg<bool>("reduceAll");
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            if (reduceAll)
            {
                // Passes the current cooldown as the amount, so a cooldown of 3 is reduced by 3.
                cob.ReduceReplaceCD(cob.ReplaceCD);
            }
            else
            {
                cob.ReduceReplaceCD(round);
            }
        }
    }
}
