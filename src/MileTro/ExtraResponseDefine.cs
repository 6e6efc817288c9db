namespace MileTro
{
    /// <summary>
    /// The erId of an extra response (see ExtraResponseIds): para1 holds a player refresh, or the
    /// bonus with its source in para2.
    /// </summary>
    public enum ExtraResponseDefine
    {
        RefreashPlayerSimpleVariable = ExtraResponseIds.RefreshSimpleData,
        RefreshPlayerVariable = ExtraResponseIds.RefreshMultiData,
        GiveBonus = ExtraResponseIds.GiveBonus,
    }
}
