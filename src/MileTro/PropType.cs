namespace MileTro
{
    /// <summary>
    /// The extra prop a piece shows (BlockExtraData.PropType): none, or the frozen star.
    /// </summary>
    public enum PropType
    {
        None = 0,
        Star = 1,
    }
}
