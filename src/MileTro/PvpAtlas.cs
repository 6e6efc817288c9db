namespace MileTro
{
    /// <summary>
    /// The icons of the arena's fields.
    /// </summary>
    public class PvpAtlas : ResourceAtlas
    {
        public static readonly PvpAtlas Instance = new PvpAtlas();

        private PvpAtlas() : base("Atlas/Pvp")
        {
        }
    }
}
