namespace Ixvera.Common
{
    /// <summary>
    /// A pvp arena (SCShare/PvpCombatField_json, keyed by fieldId). A player is in the first arena
    /// whose maxCup is above his cups; cardLimits caps card levels there by rarity - 1.
    /// </summary>
    public class PvpCombatFieldInfo
    {
        public int fieldId;
        public int maxCup;
        public int[] cardLimits;
        public string icon;
        public string iconExtra;

        public PvpCombatFieldInfo()
        {
        }
    }
}
