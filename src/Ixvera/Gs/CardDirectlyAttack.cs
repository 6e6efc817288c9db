/*
 * When a block of destType is made and its level reaches destLv, this effect deals one skill
 * attack. The attack's property is derived from destType, and its extra amplifier is power value 0
 * wrapped as Float. The attack info Dbase first goes to the sub-skill along with the made block.
 * It is then used to build a special damage container, which is added to combat and reported with
 * this card.
 */
using Swift;
using System;
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// 直接攻击
    /// </summary>
    public class CardDirectlyAttack : CardEffect
    {
        int destType;
        int destLv;
        Float amp;

        protected override void OnInit()
        {
            destType = this.GetArg<int>("destType");
            destLv = this.GetArg<int>("destLv");
            amp = Float.New(GetPowerValue<int>(0));
            cob.EventTrigger.Register((int)CombatEventId.EvtMakeObject, EventHandler);
        }

        void EventHandler(params object[] args)
        {
            // args[1] must be present, though only args[0] is read.
            if(args == null || args.Length < 2)
            {
                return;
            }

            BlockData data = args[0] as BlockData;
            if(data.Type != destType)
            {
                return;
            }
            //剑的等级
            if(data.IsSword && data.SwordLv < destLv)
            {
                return;
            }
            //石头等级
            if(data.Level < destLv)
            {
                // A sword block has to pass both checks: its SwordLv and its Level must each reach
                // destLv. Example: with destLv 3, a sword with SwordLv 4 and Level 2 is rejected
                // here.
                return;
            }

            List<DamageContainer> records = new List<DamageContainer>();
            Dbase dbase = new Dbase();
            dbase["attackType"] = AttackType.Skill;
            dbase["property"] = CombatUtil.ElementTypeToProperty(destType);
            dbase["extraAmp"] = amp;

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("block", data);
            param.Add("attackInfo", dbase);
            TriggerSubSkill(param);
            
            // CreateSpecialDamage is called after TriggerSubSkill, so it gets the Dbase in
            // whatever state the sub-skill left it. The count argument is 1.
            DamageContainer container = cob.CreateSpecialDamage(dbase, 1);
            records.Add(container);
            cob.AddDamage(container); 

            Dictionary<string, object> param1 = new Dictionary<string, object>();
            param1.Add("card", this.card);
            param1.Add("damage", container);
            cob.OnCastAction(skillInfo.actionId, param1, false);
        }
    }
}
