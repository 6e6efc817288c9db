namespace Ixvera.Common
{
    /// <summary>
    /// A campaign chapter (SCShare/Chapter_json, keyed by chapter). mapKey is the map's name with a
    /// three-character prefix.
    /// </summary>
    public class ChapterInfo
    {
        public string mapKey;

        public ChapterInfo()
        {
        }
    }
}
