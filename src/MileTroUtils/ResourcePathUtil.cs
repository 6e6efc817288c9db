using UnityEngine;

namespace MileTroUtils
{
    /// <summary>
    /// Where the game's files live: the local patch folder that downloaded updates are written to,
    /// the streaming assets folder of the installed package, and the entry names inside the
    /// package.
    /// </summary>
    public static class ResourcePathUtil
    {
        /// <summary>
        /// Downloaded patch files, kept under the persistent data folder so they survive restarts.
        /// </summary>
        public static string LocalPatchPath
        {
            get { return Application.persistentDataPath + "/LocalPatch"; }
        }

        public static string StreamingAssetsPath
        {
            get { return Application.streamingAssetsPath; }
        }

        /// <summary>
        /// The entry name of a data file inside the package: packaged files sit under "assets/",
        /// e.g. "Configs/Sound_csv.csv" is "assets/Configs/Sound_csv.csv".
        /// </summary>
        public static string GetAssetPath(string path)
        {
            return "assets/" + path;
        }
    }
}
