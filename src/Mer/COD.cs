namespace Mer
{
    /// <summary>
    /// Combat definitions the client shares with the server.
    /// </summary>
    public class COD
    {
        /// <summary>
        /// The mode of a combat, its CombatInput.Type: a campaign stage, a challenge (sub-stages), a
        /// survive run (generated sub-stages), a stage guess, a pvp fight and a select-card stage.
        /// </summary>
        public enum CombatType
        {
            Campaign = 1,
            Challenge = 2,
            Survive = 3,
            StageGuess = 4,
            Pvp = 5,
            Select = 6,
        }
    }
}
