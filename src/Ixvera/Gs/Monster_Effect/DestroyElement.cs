/*
 * Destroys up to activeCount random non-empty blocks of one element type. Hint and ClearHint
 * rescan the board each time with the same filter. CastSkill clears the hints on all current
 * matches, then picks the blocks, destroys them and reports them with the monster's property.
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
    /// 消除所有该类型的方块
    /// </summary>
    public class DestroyElement : MonsterEffect
    {
        System.Func<BlockData, bool> targetFilter;
        int elementType;

        public DestroyElement() : base()
        {
        }

        protected override void OnInit()
        {
            elementType = GetArg<int>("elementType");

            targetFilter = (BlockData data) => {
                return data.Type == elementType && !data.IsEmpty;
            };
        }

        protected override void Hint()
        {
            _HintObjects();
        }

        protected override void _HintObjects()
        {
            var lst = cob.GetBlocks(targetFilter);
            cob.HintObjects(lst, hintType);
        }

        protected override void ClearHint()
        {
            var lst = cob.GetBlocks(targetFilter);
            cob.HintObjects(lst, HintLevel.None);
        }

        protected override void CastSkill()
        {
            var lst = cob.GetBlocks(targetFilter);
            cob.HintObjects(lst, HintLevel.None);
            // The hint reset covers the whole match list before selection, so unpicked matches
            // lose their hint too.
            var sel = CombatUtil.RandomSelectN(cob.Random, lst, activeCount);
            // A null selection ends the cast before anything is destroyed or reported.
            if (sel == null)
                return;
            cob.DestroyBlocks(sel);

            var paraSkill = new Dictionary<string, object>();
            paraSkill.Add("targets", sel);
            paraSkill.Add("property", monster.Property);
            cob.OnMonsterEffectCast(this, paraSkill);
        }
    }
}
