namespace MileTro
{
    /// <summary>
    /// The canvas a dialog is opened under: Normal for screens, Top for boxes drawn over them.
    /// </summary>
    public enum DlgGroup
    {
        Normal,
        Top,
    }
}
