/*
 * Cancels all incoming damage unless the board holds at least activeCount blocks that match the
 * configured types and level. The filter is built once in OnInit. ProcessDamage counts matches
 * across the whole board each time damage arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 引线
    /// 引线状态下的机关数量要大于等于N，否则全部伤害化解
    /// 支持单种类型计算，也支持总数计算
    /// </summary>
    public class ElementEnoughMakeDamage : MonsterEffect
    {
        int[] targetType;
        int targetLv;
        bool isSword;

        System.Func<BlockData, bool> targetFilter;

        public ElementEnoughMakeDamage() : base()
        {
        }

        protected override void OnInit()
        {
            targetType = GetArg<int[]>("targetType");
            targetLv = GetArg<int>("targetLv");
            isSword = GetArg<bool>("isSword");

            // All listed types are counted as one pool, so the same check works for a single type
            // or for a total over several types.
            var typeLst = new List<int>(targetType);
            targetFilter = (BlockData data) =>
            {
                // isSword selects which level is compared: SwordLv when it is set, Level
                // otherwise. For example, targetLv 2 with isSword keeps blocks of SwordLv 2 or
                // more.
                return !data.IsEmpty
                    && typeLst.Contains(data.Type)
                    && (isSword ? (data.SwordLv >= targetLv) : (data.Level >= targetLv));
            };
        }

        public override void ProcessDamage(List<DamageContainer> damageList)
        {
            var objects = cob.GetBlocks(targetFilter);
            // Example: with activeCount 3 and only two matching blocks, every damage entry is
            // cancelled and the reduction is reported.
            if (objects.Count < activeCount)
            {
                for (var i = 0; i < damageList.Count; i++)
                {
                    var container = damageList[i];
                    for (var j = 0; j < container.allDamages.Count; j++)
                    {
                        container.allDamages[j].Damage *= 0;
                    }
                }
                cob.OnMonsterEffectReduction(this);
            }
        }
    }
}
