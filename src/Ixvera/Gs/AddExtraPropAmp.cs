/*
 * Hero-only init effect that adds the integer amp to the extra coin or extra exp multiplier,
 * chosen by the "prop" string. Any other string, or a non-hero combat, changes nothing. Since it
 * uses +=, several such effects stack additively.
 */
using System;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// 增加经验倍数
    /// 是属性加成，固只有英雄才有
    /// </summary>
    public class AddExtraPropAmp : CardEffect
    {
        protected override void OnInit()
        {
            if(cob.Input.Type != CombatType.Hero)
            {
                return;
            }
            string prop = GetArg<string>("prop");
            int amp = GetArg<int>("amp");
            switch(prop)
            {
                case "coin":
                    cob.Prop.ExtraCoinAmp += amp;
                    break;
                case "exp":
                    cob.Prop.ExtraExpAmp += amp;
                    break;
                default:
                    break;
            }
        }
    }
}
