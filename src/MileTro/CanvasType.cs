namespace MileTro
{
    /// <summary>
    /// The two UI canvases of the Startup scene, as UICanvasGroup holds them.
    /// </summary>
    public enum CanvasType
    {
        Normal,
        Top,
    }
}
