/*
 * Holds the game's fixed palette as static read-only Color values, grouped by the Chinese comments
 * into hit types, elemental worlds, recovery, skill and target hints, rarity effects and UI text.
 * Each value is written as a Color32 with red, green, blue and alpha bytes from 0 to 255. It
 * becomes a float Color when the static fields are first initialized, so 0xFF becomes 1.0 and 0x00
 * becomes 0.0.
 */
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// 颜色定义
    /// </summary>
    public static class ColorDefine
    {
        //暴击
        public static readonly Color CriticalTopColor = new Color32(0xFF, 0x00, 0x00, 0xFF);
        /// <summary>
        /// Color is a struct and these fields are readonly, so callers only ever get copies.
        /// Assigning r, g, b or a on a field such as ColorDefine.CriticalDownColor does not
        /// compile, which means palette changes have to be made here.
        /// </summary>
        public static readonly Color CriticalDownColor = new Color32(0xFF, 0x00, 0x00, 0xFF);
        //普通一击
        public static readonly Color NormalTopColor = new Color32(0xFF, 0xFF, 0x58, 0xFF);
        public static readonly Color NormalDownColor = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
        //火世界
        public static readonly Color FireTopColor = new Color32(0xFF, 0x4C, 0x00, 0xFF);
        public static readonly Color FireDownColor = new Color32(0xFF, 0xB3, 0x00, 0xFF);
        //冰世界
        public static readonly Color IceTopColor = new Color32(0x69, 0xD3, 0xF8, 0xFF);
        public static readonly Color IceDownColor = new Color32(0xBF, 0xF0, 0xFF, 0xFF);
       //无属性
        public static readonly Color NoneTopColor = new Color32(0x3C, 0x3C, 0x3C, 0xFF);
        public static readonly Color NoneDownColor = new Color32(0xC8, 0xC8, 0xC8, 0xFF);
        //恢复
        public static readonly Color RecoverTopColor = new Color32(0x1E, 0xFF, 0x00, 0xFF);
        public static readonly Color RecoverDownColor = new Color32(0xC5, 0xFF, 0xB6, 0xFF);
        //技能释放指引
        public static readonly Color PreHintColor = new Color32(0xFF, 0xFF, 0xFF, 0x82);
        /// <summary>
        /// These hint colors, like PreHintColor above, use alpha 0x82, which is 130 of 255 or about
        /// 0.51, so they draw roughly half transparent.
        /// </summary>
        public static readonly Color HintRedColor = new Color32(0xF2, 0x00, 0x00, 0x82);
        public static readonly Color HintGreenColor = new Color32(0x4F, 0xFF, 0x09, 0x82);
        //目标选择指引
        public static readonly Color ObjectHintRedColor = new Color32(0xFF, 0xC8, 0xC8, 0xFF);
        public static readonly Color ObjectHintGreenColor = new Color32(0xFF, 0xFF, 0xFF, 0xFF);

        /// <summary>
        /// The Rare, Epic and Ticket groups each give SphereBlast, BigGlow and LightParticleImpact
        /// colors, all at full alpha 0xFF.
        /// </summary>
        public static readonly Color RareSphereBlast = new Color32(0x20, 0x89, 0xFF, 0xFF);
        public static readonly Color RareBigGlow = new Color32(0x71, 0x8E, 0xFF, 0xFF);
        public static readonly Color RareLightParticleImpact = new Color32(0x00, 0x62, 0xFF, 0xFF);

        public static readonly Color EpicSphereBlast = new Color32(0xAD, 0x20, 0xFF, 0xFF);
        public static readonly Color EpicBigGlow = new Color32(0xD4, 0x6F, 0xFB, 0xFF);
        public static readonly Color EpicLightParticleImpact = new Color32(0xF5, 0x2A, 0xF8, 0xFF);

        public static readonly Color LegendLightParticleImpact = new Color32(0xFB, 0xBA, 0x84, 0xFF);

        public static readonly Color TicketSphereBlast = new Color32(0x7A, 0x50, 0x00, 0xFF);
        public static readonly Color TicketBigGlow = new Color32(0xC5, 0x89, 0x61, 0xFF);
        public static readonly Color TicketLightParticleImpact = new Color32(0x7C, 0x4F, 0x00, 0xFF);

        /// <summary>
        /// The AirCircle and Particle colors use the same byte values for each element, but they
        /// are separate fields, so editing one set leaves the other as it is.
        /// </summary>
        public static readonly Color AirCircleFireColor = new Color32(0xFF, 0xD2, 0x00, 0xFF);
        public static readonly Color AirCircleIceColor = new Color32(0x85, 0xF4, 0xFF, 0xFF);
        public static readonly Color AirCircleNormalColor = new Color32(0xFF, 0xFF, 0xFF, 0xFF);

        public static readonly Color ParticleFireColor = new Color32(0xFF, 0xD2, 0x00, 0xFF);
        public static readonly Color ParticleIceColor = new Color32(0x85, 0xF4, 0xFF, 0xFF);
        public static readonly Color ParticleNormalColor = new Color32(0xFF, 0xFF, 0xFF, 0xFF);

        //关卡数值颜色(bf939b c4b693 b69595 d7874a c19f9e)
        public static readonly Color StageNumberColor = new Color32(0xC4, 0xB6, 0x93, 0xFF);
        //商店描述颜色
        public static readonly Color DeckGoodsColor = new Color32(0x60, 0x4B, 0x3B, 0xFF);


        /// <summary>
        /// These are the rarity text colors. CommomColor is opaque white, with every byte 0xFF.
        /// </summary>
        public static readonly Color GrayColor = new Color32(0xBF, 0xBF, 0xBF, 0xFF);
        public static readonly Color CommomColor = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
        public static readonly Color RareColor = new Color32(0x39, 0xB9, 0xE4, 0xFF);
        public static readonly Color EpicColor = new Color32(0x73, 0x2F, 0xD9, 0xFF);
        public static readonly Color LegendColor = new Color32(0x24, 0xFF, 0xED, 0xFF);

        /// <summary>
        /// Alpha 0 makes this color invisible whatever its RGB bytes are. Color.Lerp toward it
        /// still blends the RGB toward white while it fades.
        /// </summary>
        public static readonly Color TransparentColor = new Color32(0xFF,0xFF,0xFF,0x00);

        //使用紫色的字符
        public static readonly Color PurpleColor = new Color32(0x9F, 0xBB, 0xFF,0xFF);
        public static readonly Color LanguageColor = new Color32(0xC2, 0xDD, 0xD2,0xFF);
    }
}
