namespace MileTro
{
    /// <summary>
    /// The small card portraits the player picks as avatar, named by card id.
    /// </summary>
    public class CardSmallAtlas : ResourceAtlas
    {
        public static readonly CardSmallAtlas Instance = new CardSmallAtlas();

        private CardSmallAtlas() : base("Atlas/CardSmall")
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
