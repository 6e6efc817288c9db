namespace Ixvera.Common
{
    /// <summary>
    /// How an attack was made: a merge on the board, a card skill, or a lightning strike.
    /// </summary>
    public enum AttackType
    {
        Normal,
        Skill,
        Lightning,
    }

    /// <summary>
    /// Element of a card, a monster or an attack. The values are bits: a card group's properties
    /// are ORed into one mask (CardUtil.GetCardsExtraAmp), and the mask of a group holding both
    /// fire and ice is the key of the whole-group bonus.
    /// </summary>
    public enum PropertyType
    {
        None = 0,
        Fire = 1,
        Ice = 2,
        CombatEffectivenessInCard = Fire | Ice,
    }

    public enum HintLevel
    {
        None,
        PreHint,
        HintRed,
        HintGreen,
        HintNone,
    }

    /// <summary>
    /// Card rarity 1..4, under its colour names, its grade names and plain numbers.
    /// </summary>
    public enum CardRarity
    {
        white = 1,
        green = 2,
        blue = 3,
        violet = 4,

        Common = 1,
        Rare = 2,
        Epic = 3,
        Legend = 4,

        Rarity1 = 1,
        Rarity2 = 2,
        Rarity3 = 3,
        Rarity4 = 4,
    }

    /// <summary>
    /// Stage modes as packed into stage ids (difficulty * 1000 + number); the values are those of
    /// StageDiffculty.
    /// </summary>
    public enum Difficulty
    {
        Normal = StageDiffculty.Normal,
        Hard = StageDiffculty.Hard,
        BattleForChallenge = StageDiffculty.Challenge,
        Guess = StageDiffculty.Guess,
        BattleForSelectCard = StageDiffculty.SelectCard,
    }

    /// <summary>
    /// When a terrain's trigger fires; None for terrains without one.
    /// </summary>
    public enum TColliderTriggerType
    {
        None,
        Border,
    }

    public enum AroundDir
    {
    }

    /// <summary>
    /// A price's currency (ShopInfo.costType); the same numbers as ItemType.
    /// </summary>
    public enum MoneyType
    {
        Coin = 1,
        Gem = 2,
    }

    public enum ItemType
    {
        Gold = (int)MoneyType.Coin,
        Diamond = (int)MoneyType.Gem,
    }

    /// <summary>
    /// The "type" of a reward record, as written in reward strings ("type*num#...") and read by
    /// the reward functions.
    /// </summary>
    public enum BonusType
    {
        Coin = 1,
        Gem = 2,
        Exp = 3,
        ClearTick = 4,
        Heart = 5,
        Card = 6,
        Rune = 7,
        Box = 9,
        DiamondEx = 11,
        Draw = 12,
        CardPiece = 13,
    }

    /// <summary>
    /// BoxInfo.type: the three random boxes first (Wood, Metal, Gem), then the shop's hero boxes.
    /// </summary>
    public enum BoxType
    {
        Wood = 1,
        Metal = 2,
        Gem = 3,
        HeroBox1 = 4,
        HeroBox2 = 5,
        HeroBox3 = 6,
    }

    /// <summary>
    /// ShopInfo.type; the numbers are those of the matching ShopBuyType.
    /// </summary>
    public enum ShopType
    {
        Gem = ShopBuyType.BuyGem,
        Coin = ShopBuyType.BuyCoin,
        ClearTick = ShopBuyType.BuyClearTick,
        Hero = ShopBuyType.BuyCard,
        Heart = ShopBuyType.BuyHeart,
        Box = ShopBuyType.BuyBox,
        Chapter = ShopBuyType.BuyChapter,
        Promotion = ShopBuyType.BuyActivity,
        Daily = ShopBuyType.BuyDaily,
    }

    /// <summary>
    /// Buffs on a card or the monster; 0 is no buff.
    /// </summary>
    public enum BuffType
    {
        NoneEffect = 1,
        Dizzy = 2,
        Burn = 3,
    }

    /// <summary>
    /// Kind of damage as stored in an attack's "attackType" (the AttackType number).
    /// </summary>
    public enum DamageType
    {
        Skill = (int)AttackType.Skill,
    }

    public enum TalentTypes
    {
        SWORD = TalentType.Sword,
    }
}
