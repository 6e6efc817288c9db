namespace MileTro
{
    /// <summary>
    /// The panel a message box shows: a tip with one button, a yes/no confirm, or a text input.
    /// </summary>
    public enum MessageBoxType
    {
        Tip,
        Confirm,
        Input,
    }
}
