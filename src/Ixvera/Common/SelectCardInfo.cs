using System.Collections.Generic;

namespace Ixvera.Common
{
    /// <summary>
    /// A select-card stage (SCShare/SelectCard_json, keyed by stage number): the cards never
    /// offered there.
    /// </summary>
    public class SelectCardInfo
    {
        public List<int> exceptCardsList = new List<int>();

        public SelectCardInfo()
        {
        }
    }

    /// <summary>
    /// Cards not offered together with a card (SCShare/SelectCardConflict_json, keyed by card id).
    /// </summary>
    public class SelectCardConflictInfo
    {
        public int[] conflictCards;

        public SelectCardConflictInfo()
        {
        }
    }
}
