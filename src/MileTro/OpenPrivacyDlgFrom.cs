namespace MileTro
{
    /// <summary>
    /// Where the privacy dialog was opened from: before logging in, where the player must agree
    /// to go on, or from the settings, where it is only read.
    /// </summary>
    public enum OpenPrivacyDlgFrom
    {
        Login,
        Setting,
    }
}
