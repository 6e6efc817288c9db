// Stand-in for the Unity engine (UnityEngine.Application): paths, platform and device facts, URL opening, quitting and the log event.
namespace UnityEngine {
    public static class Application {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static string s_PersistentDataPath = "";

        // Raised by Debug.Log, LogWarning, LogError and LogException.
        public static event LogCallback logMessageReceived;

        // The game's packed assets (a zip file with entries under "assets/", or a folder holding "assets/").
        // The setter is the host's (not Unity API).
        public static string dataPath { get; set; }

        // The folder for saved data (PlayerPrefs lives here). The setter is the host's (not Unity API).
        public static string persistentDataPath {
            get { return s_PersistentDataPath; }
            set {
                s_PersistentDataPath = value ?? "";
                PlayerPrefs.Unload();
            }
        }

        // The packed assets as a URL into the package, as on Android: "jar:file://<dataPath>!/assets".
        public static string streamingAssetsPath { get { return "jar:file://" + dataPath + "!/assets"; } }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        public static string productName { get { return "MileTro"; } }

        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }

        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        public static int targetFrameRate { get; set; } = -1;

        // The last URL passed to OpenURL (nothing is opened); for the host to read (not Unity API).
        public static string lastOpenedURL { get; private set; }

        public static void OpenURL(string url) {
            lastOpenedURL = url;
        }

        // True once Quit was called; the host ends the player when it sees it (not Unity API).
        public static bool isQuitRequested { get; private set; }

        // Sends OnApplicationQuit to the scripts and asks the host to stop.
        public static void Quit() {
            if (isQuitRequested) return;
            isQuitRequested = true;
            PlayerLoop.SendMessage(m => m.OnApplicationQuit, null);
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type) {
            LogCallback handler = logMessageReceived;
            if (handler != null) handler(condition, stackTrace, type);
        }
    }
}
