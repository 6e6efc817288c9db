using Swift;
using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// One card group the player can take into combat, indexed by the group number: "cards", the
    /// card ids in slot order (0 = empty slot).
    /// </summary>
    public class EquipingCard : PlayerEntity
    {
        public int[] Cards { get { return data.QueryIntArray("cards"); } set { Set("cards", value); } }
    }

    /// <summary>
    /// The card groups (section "equipingCards", group number to fields).
    /// </summary>
    public class EquipingCardContainer : PlayerEntityContainer<EquipingCard>
    {
        public EquipingCardContainer(IDataDomain domain, Dbase data)
            : base(domain, "equipingCards", null, data)
        {
        }
    }
}
