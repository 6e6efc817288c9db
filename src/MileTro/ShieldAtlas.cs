namespace MileTro
{
    /// <summary>
    /// The icons of the monsters' effects (shields, buffs).
    /// </summary>
    public class ShieldAtlas : ResourceAtlas
    {
        public static readonly ShieldAtlas Instance = new ShieldAtlas();

        private ShieldAtlas() : base("Atlas/Shield")
        {
        }
    }
}
