using Swift;
using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// The cards picked so far in the select-card mode: "cards", one id per slot, 0 for a slot
    /// not picked yet.
    /// </summary>
    public class SelectingCard : PlayerEntity
    {
        public int[] Cards { get { return data.QueryIntArray("cards"); } set { Set("cards", value); } }
    }

    /// <summary>
    /// Section "selectingCards": the current pick, under any index (the server sends one).
    /// </summary>
    public class SelectingCardContainer : PlayerEntityContainer<SelectingCard>
    {
        public SelectingCardContainer(IDataDomain domain, Dbase data)
            : base(domain, "selectingCards", null, data)
        {
        }

        /// <summary>
        /// The current pick; null when the player has not started one.
        /// </summary>
        public SelectingCard GetSelectingCards()
        {
            foreach (SelectingCard card in Values)
                return card;
            return null;
        }
    }
}
