/*
 * Damages the monster by a share of its maximum life whenever a same-object event reports a block
 * whose type is listed in destType. The handler is registered on EvtMakeSameObject in OnInit. Each
 * matching event applies normal damage and reports it through cob.OnMonsterEffectCast.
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
    /// 产生元素结合时对伤害造成伤害
    /// </summary>
    public class CombineElementMakeDamage : MonsterEffect
    {
        /// <summary>
        /// 仅对type指定类型进行此debuff
        /// </summary>
        private int[] destType;

        public CombineElementMakeDamage() : base()
        {
        }

        protected override void OnInit()
        {
            destType = GetArg<int[]>("destType");
            cob.EventTrigger.Register((int)CombatEventId.EvtMakeSameObject, EventHandler);
        }

        private void EventHandler(params object[] args)
        {
            if (args == null)
                return;
            // With no destType configured, every event is ignored.
            if (destType == null)
                return;
            var block = args[0] as BlockData;
            if (block == null)
                return;

            var found = false;
            for (var i = 0; i < destType.Length; i++)
            {
                if (block.Type == destType[i])
                {
                    found = true;
                    break;
                }
            }
            if (!found)
                return;

            // The damage is activeCount percent of MaxLife; for example, MaxLife 2000 and
            // activeCount 5 give 100 damage per matching event.
            Float number = monster.MaxLife * Float.New(activeCount) / 100;
            var damageData = new DamageData(number);
            monster.ApplyDamage(damageData, AttackType.Normal);
            var paraSkill = new Dictionary<string, object>();
            paraSkill.Add("damage", damageData);
            cob.OnMonsterEffectCast(this, paraSkill);
        }
    }
}
