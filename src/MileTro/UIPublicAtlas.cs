namespace MileTro
{
    /// <summary>
    /// The sprites the dialogs share: coins, gems, stars, rarity frames, box icons.
    /// </summary>
    public class UIPublicAtlas : ResourceAtlas
    {
        public static readonly UIPublicAtlas Instance = new UIPublicAtlas();

        private UIPublicAtlas() : base("Atlas/UIPublic")
        {
        }
    }
}
