namespace MileTro
{
    /// <summary>
    /// How DlgScript hides a dialog: by deactivating its GameObject, or by keeping it active and
    /// fading its CanvasGroup out with input blocked.
    /// </summary>
    public enum DlgActiveStyle
    {
        SetActive,
        CanvasGroup,
    }
}
