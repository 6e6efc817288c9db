using Swift;
using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// One talent, indexed by its type (TalentType): "level".
    /// </summary>
    public class TalentData : PlayerEntity
    {
        public int Level { get { return data.QueryInt("level"); } set { Set("level", value); } }
    }

    /// <summary>
    /// The player's talents (section "talents", talent type to fields).
    /// </summary>
    public class TalentContainer : PlayerEntityContainer<TalentData>
    {
        public TalentContainer(IDataDomain domain, Dbase data)
            : base(domain, "talents", null, data)
        {
        }

        /// <summary>
        /// The talent of that type; null when the player has none.
        /// </summary>
        public TalentData GetData(int type)
        {
            return Query(type.ToString());
        }
    }
}
