/*
 * Destroys up to targetCount randomly chosen blocks whose type appears in the configured
 * elementType list, then reports the destroyed blocks to the action callback under the property of
 * the first listed type.
 */
using System;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 随机消去一定数量的元素
    /// </summary>
    public class RemoveElementRandom : CardEffect
    {
        private int targetCount;
        private int[] elementTypeArr;

        protected override void OnInit()
        {
            targetCount = GetArg<int>("targetCount");
            elementTypeArr = GetArg<int[]>("elementType");
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            var filteArr = cob.GetBlocks((data) => Array.IndexOf(elementTypeArr, data.Type) != -1);
            var targets = CombatUtil.RandomSelectN(cob.Random, filteArr, targetCount);
            // A null selection ends the effect before any block is destroyed or any action is
            // reported.
            if (targets == null)
            {
                return;
            }
            cob.DestroyBlocks(targets);

            var param = new Dictionary<string, object>();
            param.Add("targets", targets);
            param.Add("property", CombatUtil.ElementTypeToProperty(elementTypeArr[0]));

            cob.OnCastAction(skillInfo.actionId, param, false);
        }
    }
}
