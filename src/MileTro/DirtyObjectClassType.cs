namespace MileTro
{
    /// <summary>
    /// The class types of the data that reports its changes to the views' sync routines; Player
    /// is the player's data (Ixvera.Gs.PlayerEntity.SYNC_CLASS_TYPE).
    /// </summary>
    public enum DirtyObjectClassType
    {
        Player = 0,
    }
}
