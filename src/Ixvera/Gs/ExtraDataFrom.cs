namespace Ixvera.Gs
{
    /// <summary>
    /// Where a piece's extra prop came from: set on it (SetProp), or passed on to it by another
    /// piece (BlockExtraData.TriggerCollision). Moving a piece keeps the value.
    /// </summary>
    public enum ExtraDataFrom
    {
        None,
        Origin,
        Copy,
    }
}
