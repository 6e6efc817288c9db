namespace MileTro
{
    /// <summary>
    /// Why the player gave up a lost combat from the defeat dialog: each names the way to grow
    /// stronger that the main screen then leads to.
    /// </summary>
    public enum CombatCancelReason
    {
        needUpgradeSword = 1,
        needUpgradeCard = 2,
        needSlot = 3,
        needDraw = 4,
    }
}
