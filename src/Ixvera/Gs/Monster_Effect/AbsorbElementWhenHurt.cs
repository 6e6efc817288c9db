/*
 * Removes random pieces of one type from the board when a hurt flag allows it. OnInit reads the
 * type, builds the filter of matching pieces and listens to the monster's hurt event, which sets
 * the flag; Dispose stops listening. Hint and ClearHint mark or unmark every matching piece.
 * CastSkill unmarks them, reads CanAbsorb, clears the flag, then destroys up to activeCount of
 * them and reports them with the monster's property.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 受到伤害后吸收方块
    /// When its round comes and the monster was hurt since the last one, it absorbs (removes)
    /// activeCount random pieces of elementType (0 any type).
    /// </summary>
    public class AbsorbElementWhenHurt : MonsterEffect
    {
        protected System.Func<BlockData, bool> targetFilter;
        /// <summary>
        /// Covers only hits since the previous cast, because CastSkill clears it every time,
        /// whether it absorbs or not.
        /// </summary>
        protected bool hurt;
        int elementType;

        public AbsorbElementWhenHurt() : base()
        {
        }

        protected override void OnInit()
        {
            elementType = GetArg<int>("elementType");
            targetFilter = (BlockData data) =>
            {
                // Empty cells never match; type 0 matches every non-empty piece.
                return !data.IsEmpty && (elementType == 0 || data.Type == elementType);
            };
            monster.onGotHurt += OnMonsterGotHurt;
        }

        void OnMonsterGotHurt(AttackType attackType)
        {
            hurt = true;
        }

        protected virtual bool CanAbsorb()
        {
            return hurt;
        }

        protected override void Hint()
        {
            _HintObjects();
        }

        protected override void _HintObjects()
        {
            cob.HintObjects(cob.GetBlocks(targetFilter), hintType);
        }

        protected override void ClearHint()
        {
            cob.HintObjects(cob.GetBlocks(targetFilter), HintLevel.None);
        }

        protected override void CastSkill()
        {
            var lst = cob.GetBlocks(targetFilter);
            cob.HintObjects(lst, HintLevel.None);
            // CanAbsorb must be read before the reset, or the subclass that tests !hurt would
            // always absorb.
            bool absorb = CanAbsorb();
            hurt = false;
            if (!absorb)
            {
                return;
            }
            var sel = CombatUtil.RandomSelectN(cob.Random, lst, activeCount);
            if (sel == null)
            {
                return;
            }
            cob.DestroyBlocks(sel);

            var paraSkill = new Dictionary<string, object>();
            paraSkill.Add("targets", sel);
            paraSkill.Add("property", monster.Property);
            cob.OnMonsterEffectCast(this, paraSkill);
        }

        public override void Dispose()
        {
            base.Dispose();
            monster.onGotHurt -= OnMonsterGotHurt;
        }
    }
}
