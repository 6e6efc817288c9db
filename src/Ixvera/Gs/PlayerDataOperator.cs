using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// Reads the raw data of the player built last (the one logged in), in the layout the server
    /// sends it.
    /// </summary>
    public class PlayerDataOperator
    {
        internal static PlayerData Current;

        /// <summary>
        /// A copy of one section of the player ("profile", "cards"...), or of the whole
        /// player when name is null or empty; null when no player is loaded or the section is
        /// unknown.
        /// </summary>
        public static Dbase GetRawPlayerDbase(string name)
        {
            if (Current == null)
                return null;
            Dbase all = Current.Export();
            if (string.IsNullOrEmpty(name))
                return all;
            return all.QueryDbase(name);
        }
    }
}
