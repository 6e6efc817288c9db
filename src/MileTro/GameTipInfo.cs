namespace MileTro
{
    /// <summary>
    /// CSV row (GameTip_csv, keyed by the int id in the first column): the language key of a tip
    /// shown while loading.
    /// </summary>
    public class GameTipInfo
    {
        public string tip { get; set; }
    }
}
