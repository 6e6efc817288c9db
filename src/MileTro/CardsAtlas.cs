namespace MileTro
{
    /// <summary>
    /// The card portraits (heroes and monsters), named by card id.
    /// </summary>
    public class CardsAtlas : ResourceAtlas
    {
        public static readonly CardsAtlas Instance = new CardsAtlas();

        private CardsAtlas() : base("Atlas/Cards")
        {
        }

        /// <summary>
        /// Sprites are named by the id.
        /// </summary>
        public UnityEngine.Sprite GetSprite(int id)
        {
            return GetSprite(id.ToString());
        }
    }
}
