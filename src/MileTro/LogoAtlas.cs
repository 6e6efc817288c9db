namespace MileTro
{
    /// <summary>
    /// The game's logo in each language.
    /// </summary>
    public class LogoAtlas : ResourceAtlas
    {
        public static readonly LogoAtlas Instance = new LogoAtlas();

        private LogoAtlas() : base("Atlas/Logo")
        {
        }
    }
}
