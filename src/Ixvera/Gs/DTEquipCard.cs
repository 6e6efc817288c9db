using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// Cards taken into a won combat: args[0] is the combat's cards info ("cards", the ids, 0 for
    /// an empty slot); the count keeps the most cards taken at once.
    /// </summary>
    public class DTEquipCard : TaskProcessor
    {
        public override string TriggerType
        {
            get { return TaskTriggerType.EquipCard; }
        }

        protected override int Count(int count, object[] args)
        {
            Dbase cardsInfo = args != null && args.Length > 0 ? args[0] as Dbase : null;
            int[] cards = cardsInfo != null ? cardsInfo.QueryIntArray("cards") : null;
            int equiped = 0;
            if (cards != null)
            {
                for (int i = 0; i < cards.Length; i++)
                {
                    if (cards[i] != 0)
                        equiped++;
                }
            }
            return equiped > count ? equiped : count;
        }
    }
}
