namespace MileTro
{
    /// <summary>
    /// Config row (Language/LanguageCfg_json, keyed by language code such as "cn" or "en"): the
    /// language's own display name.
    /// </summary>
    public class LanguageCfgInfo
    {
        public string name;
    }
}
