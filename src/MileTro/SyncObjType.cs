namespace MileTro
{
    /// <summary>
    /// The class type a view registers its sync routine under (IDirtyObject.RegisterSyncRoutine);
    /// Player is the player's data (Ixvera.Gs.PlayerEntity.SYNC_CLASS_TYPE).
    /// </summary>
    public enum SyncObjType
    {
        Player = 0,
    }
}
