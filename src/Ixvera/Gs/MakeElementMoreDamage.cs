/*
 * When a block of the configured type is created, deals one skill-type hit at that block's row and
 * column. OnInit reads the arguments and subscribes to the make-object event. Each such event runs
 * OnEvtMakeObject, which builds the damage from the combat object's extra attack and then reports
 * the cast action.
 */
using Swift;
using Ixvera.Common;
using Swift.Lib;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 生成指定类型的方块时,在该方块位置造成一次技能伤害
    /// </summary>
    public class MakeElementMoreDamage : CardEffect
    {
        //参数
        private int destType;
        private PropertyType attackProperty;
        private int amp;

        public MakeElementMoreDamage() { }

        protected override void OnInit()
        {
            this.destType = GetArg<int>("destType");
            this.amp = GetArg<int>("amp");
            this.attackProperty = GetArg<PropertyType>("attackProperty");

            this.cob.EventTrigger.Register((int)CombatEventId.EvtMakeObject, OnEvtMakeObject);
        }

        private void OnEvtMakeObject(object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return;
            }

            BlockData data = args[0] as BlockData;
            if ((data == null) || (data.Type != destType))
            {
                return;
            }

            DamageContainer damageContainer = new DamageContainer(new Dbase("attackType", AttackType.Skill,
                                                             "property", attackProperty,
                                                             "row", data.Row,
                                                             "col", data.Col));

            // Base damage is extra attack times amp. For example, an extra attack of 50 with amp 3
            // gives 150 before the random spread and the extra-amp bonus are applied.
            Float result = Float.New(cob.Prop.ExtraAttack) * this.amp;
            Float damage = CombatUtil.DamageFloatRange(cob.Random, result);

            // Scales the damage by the combat object's extra amp, taken as a fraction of
            // FLOAT_UNIT_100. An extra amp of 0 leaves the damage unchanged.
            damage *= 1 + (cob.Prop.ExtraAmp / GlobalConst.FLOAT_UNIT_100);
            damageContainer.AddEffectDamage(damage);

            this.card.Cob.AddDamage(damageContainer);

            Dictionary<string, object> output = new Dictionary<string, object>();
            output.Add("damage", damageContainer);
            output.Add("property", attackProperty);
            cob.OnCastAction(this.skillInfo.actionId, output, true);
        }
    }
}
