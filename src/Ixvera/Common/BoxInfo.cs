namespace Ixvera.Common
{
    /// <summary>
    /// A reward box (SCShare/Box_json, keyed by id). total cards are drawn by rarity; weight and min
    /// are '#'-separated per rarity 1..4. appoint_cards lists fixed cards ("id&amp;count;..."). The
    /// *_min/*_max pairs are random amounts of each currency.
    /// </summary>
    public class BoxInfo
    {
        public int type;                // BoxType
        public string name;
        public int total;
        public string weight;
        public string min;
        public string appoint_cards;
        public int coin_min;
        public int coin_max;
        public int gem_min;
        public int gem_max;
        public int rune_min;
        public int rune_max;
        public int chip_min;
        public int chip_max;
        public int clear_ticket;
        public int exp;
        public int diamond;

        public BoxInfo()
        {
        }
    }
}
