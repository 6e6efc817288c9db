namespace MileTro
{
    /// <summary>
    /// Config row (Language/Language_&lt;code&gt;_json, keyed by text key): the text in that language.
    /// </summary>
    public class LanguageInfo
    {
        public string value;
    }
}
