namespace MileTro
{
    /// <summary>
    /// Ids of the requests sent with GameSession.Post (no waiting overlay), beside 4012 (tutorial
    /// done) and 4014 (operation tracking).
    /// </summary>
    public enum Enu_PostCommand
    {
        /// <summary>The new-card marks have been seen.</summary>
        CA_MarkNewCard = 4013,
        CA_Bingo = 4015,
    }
}
