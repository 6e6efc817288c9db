/*
 * Gives energy to hero cards whenever a block of a configured element type and level appears on
 * the board. OnInit reads the element type, level and card property, builds the card filter and
 * registers OnEvtExsitObject with cob.EventTrigger. It keeps the returned entry so that Dispose
 * can unregister the handler. Each qualifying event adds activeCount energy to every matching card
 * and reports the affected cards through cob.OnMonsterEffectCast.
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
    /// 指定属性的方块晶化成功
    /// </summary>
    public class AddEnergyWhenMakeElement : MonsterEffect
    {
        protected int elementType;
        protected int elementLv;
        protected PropertyType property;

        protected System.Func<CombatCardData, bool> targetFilter;
        protected CombatEventTrigger.EventEntry entry;

        public AddEnergyWhenMakeElement() : base()
        {
        }

        protected override void OnInit()
        {
            base.OnInit();
            elementType = GetArg<int>("elementType");
            elementLv = GetArg<int>("elementLv");
            property = GetArg< PropertyType>("propertyType");

            // Only cards of the configured property that are not yet at full energy and are not
            // passive can receive energy.
            targetFilter = (CombatCardData data) => {
                return ( data.Info.propertyType == property
                    && !data.IsEnergyFull && !data.Passive);
            };

            // The entry is kept because Dispose needs it to remove this handler.
            entry = cob.EventTrigger.Register((int)CombatEventId.EvtExsitObject, OnEvtExsitObject);
        }

        public override void OnMoveEnd()
        {
            if (destroyed)
                return;

            // The effect stays active across moves unless DestroyOnMoveEnd is set.
            if(DestroyOnMoveEnd)
                destroyed = true;
        }

        void OnEvtExsitObject(params object[] args)
        {
            if (args == null || args.Length == 0)
                return;
            var block = args[0] as BlockData;
            // Level checks: a sword block must have a SwordLv of at least elementLv, and every
            // block, sword or not, must also have a Level of at least elementLv. For example, with
            // elementLv 2 a level-3 block passes and a level-1 block is ignored.
            if (block.Type != elementType)
                return;
            if (block.IsSword && (block.SwordLv < elementLv))
                return;
            if (block.Level < elementLv)
                return;
            var lst = cob.GetCards(targetFilter);
            if (lst == null || lst.Count == 0)
                return;
            // Maps each card to the energy it was granted; the map is passed under "targets" for
            // display.
            var set = new Dictionary<CombatCardData, int>();
            for (var i = 0; i < lst.Count; i++)
            {
                set.Add(lst[i], activeCount);
                cob.SkillAddCardEnergy(lst[i], activeCount);
            }
            var paraSkill = new Dictionary<string, object>();
            paraSkill.Add("targets", set);
            cob.OnMonsterEffectCast(this, paraSkill);
        }

        public override void Dispose()
        {
            base.Dispose();
            if (entry != null)
            {
                cob.EventTrigger.UnRegister(entry);
            }
        }
    }
}
