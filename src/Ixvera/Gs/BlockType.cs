namespace Ixvera.Gs
{
    /// <summary>
    /// The kinds of piece a BlockData can hold, numbered as BlockData's Is* properties read them.
    /// </summary>
    public enum BlockType
    {
        None = 0,
        Hero = 1,
        Sword = 2,
        Fire = 3,
        Ice = 4,
        HeroSword = 5,
        FireSword = 6,
        IceSword = 7,
        FireStone = 8,
        IceStone = 9,
        Book = 10,
        Coin = 11,
        Box = 12,
    }
}
