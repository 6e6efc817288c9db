using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// One card the player owns, indexed by its card id: "level", "count" (the copies held towards
    /// the next level), "skillLevel" and "skillFlag" (bit n = sub-skill slot n unlocked).
    /// </summary>
    public class CardData : PlayerEntity
    {
        public int Level { get { return data.QueryInt("level"); } set { Set("level", value); } }
        public int Count { get { return data.QueryInt("count"); } set { Set("count", value); } }
        public int SkillLevel { get { return data.QueryInt("skillLevel"); } set { Set("skillLevel", value); } }
        public int SkillFlag { get { return data.QueryInt("skillFlag"); } set { Set("skillFlag", value); } }

        public CardInfo Info
        {
            get { return ConfigMgr.Instance.GetCard(int.Parse(Index)); }
        }

        public bool IsSkillUnlock(int slot)
        {
            return (SkillFlag & (1 << slot)) != 0;
        }
    }

    /// <summary>
    /// The cards the player owns (section "cards", card id to fields).
    /// </summary>
    public class CardContainer : PlayerEntityContainer<CardData>
    {
        public CardContainer(IDataDomain domain, Dbase data)
            : base(domain, "cards", null, data)
        {
        }

        public CardData GetCard(int id)
        {
            return Query(id.ToString());
        }

        /// <summary>
        /// The card, created at level 1 with no copies and skill level 1 when the player lacks it.
        /// </summary>
        public CardData AddCard(int id)
        {
            CardData card = GetCard(id);
            if (card == null)
                card = New(id.ToString(), new Dbase("level", 1, "count", 0, "skillLevel", 1, "skillFlag", 0));
            return card;
        }
    }
}
