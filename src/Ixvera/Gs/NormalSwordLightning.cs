/*
 * After each hero attack whose weapon is a sword at or above swordLv, deals an extra lightning hit
 * with no property. OnInit takes the multiplier from the parent effect's power value and
 * subscribes to the hero-attack event. The handler builds the damage, adds it, raises the
 * lightning-attack event and then reports the cast action, in that order.
 */
using Swift;
using Ixvera.Common;
using Swift.Lib;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 攻击后，若武器是达到指定等级的剑，额外造成一次闪电伤害
    /// </summary>
    public class NormalSwordLightning : CardEffect
    {
        //参数
        private Float amp;
        //触发所需的剑等级
        private int swordLv;

        public NormalSwordLightning() 
        {
            this.amp = Float.unit;
        }

        protected override void OnInit()
        {
            swordLv = GetArg<int>("swordLv");

            // Without a parent, amp stays at the constructor's unit value.
            if (this.parent != null)
            {
                int value = parent.GetPowerValue<int>(0);
                // The power value is a direct multiplier, not a percentage. A value of 2 makes the
                // base damage twice the extra attack.
                amp = Float.New(value);
            }
            
            this.cob.EventTrigger.Register((int)CombatEventId.EvtHeroAttack, EventHandler);
        }

        private void EventHandler(object[] args)
        {
            if ((args == null) || (args.Length == 0))
            {
                return;
            }

            Dbase output = args[0] as Dbase;
            if (output == null)
            {
                return;
            }

            // The weapon is read from the Dbase passed as the first event argument. A missing
            // Dbase or weapon ends the handler.
            BlockData weapon = output.Query("weapon") as BlockData;
            if (weapon == null)
            {
                return;
            }

            //判断是否符合触发条件
            if ((!weapon.IsSword) || (weapon.SwordLv < swordLv))
            {
                return;
            }

            DamageContainer damageContainer = new DamageContainer(new Dbase("attackType", AttackType.Lightning,
                                                                            "property", PropertyType.None));

            Float result = amp * cob.Prop.ExtraAttack;

            Float damage = CombatUtil.DamageFloatRange(cob.Random, result);

            damage *= 1 + (cob.Prop.ExtraAmp / GlobalConst.FLOAT_UNIT_100);
            damageContainer.AddEffectDamage(damage);

            cob.AddDamage(damageContainer);

            cob.EventTrigger.Trigger((int)CombatEventId.EvtLightningAttack, true);

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("damage", damageContainer);
            this.cob.OnCastAction(this.skillInfo.actionId, param, true);
        }
    }
}
