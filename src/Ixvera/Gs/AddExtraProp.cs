/*
 * Hero-only effect with two parts. At init it registers an element translator with chance,
 * destType and destLv on the combat properties. Afterwards, every made block whose type equals
 * destType adds power to the extra coin or extra exp total. Each match is reported through
 * OnCardEffectCast with the block, the power and the type.
 */
using System;
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// 增加经验
    /// 是属性加成，固只有英雄才有
    /// </summary>
    public class AddExtraProp : CardEffect
    {
        int chance;
        int destType;
        int destLv;
        int power;

        protected override void OnInit()
        {
            // In non-hero combats nothing is read and no handler is registered, so OnEvtMakeObject
            // is never hooked up there.
            if(cob.Input.Type != CombatType.Hero)
            {
                return;
            }
            // power comes from power value index 0, while the other settings are named arguments.
            power = GetPowerValue<int>(0);
            chance = GetArg<int>("chance");
            destType = GetArg<int>("destType");
            destLv = GetArg<int>("destLv");

            cob.Prop.AddElementTranslator(chance, destType, destLv);
            cob.EventTrigger.Register((int)CombatEventId.EvtMakeObject, OnEvtMakeObject);
        }

        void OnEvtMakeObject(params object[] args)
        {
            if(cob.Input.Type != CombatType.Hero)
            {
                //只有英雄上才有的能力
                return;
            }

            if(args == null || args.Length == 0)
            {
                return;
            }

            BlockData data = args[0] as BlockData;
            if(data == null)
            {
                return;
            }

            if(data.Type != destType)
            {
                //目标类型是什么
                return;
            }

            // Only destType 11 and 10 change a total. Any other matching type still reaches the
            // cast report below with nothing added.
            switch(destType)
            {
                case 11: //金币
                    cob.Prop.ExtraCoin += power;
                    break;
                case 10: //经验
                    cob.Prop.ExtraExp += power;
                    break;
                default:
                    break;
            }

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("targets", new BlockData[] { data } );
            param.Add("power", power);
            param.Add("type", destType);
            // The report is sent as non-manual.
            cob.OnCardEffectCast(this, param, false);
        }
    }
}
