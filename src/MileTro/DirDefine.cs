namespace MileTro
{
    /// <summary>
    /// Swipe directions as the combat takes them (the paras of a Select operation): towards row 0,
    /// the last column, the last row and column 0.
    /// </summary>
    public static class DirDefine
    {
        public const int Up = 1;
        public const int Right = 2;
        public const int Down = 3;
        public const int Left = 4;
    }
}
