// Stand-in for the Swift framework (Swift.Lib.VersionInfo): the parts of a client version string.
namespace Swift.Lib
{
    /// <summary>A client version: main.minor, release month and day, patch tag.</summary>
    public class VersionInfo
    {
        public int mainVer;
        public int minorVer;
        public int month;
        public int day;
        public string patch;
    }
}
