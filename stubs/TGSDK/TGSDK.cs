// Stand-in for the TGSDK ad network's Unity plugin (Together.TGSDK): a video is ready for every ad scene; showing one
// plays nothing and reports at once, through AdCloseCallback, that it was watched to the end.
using System;

namespace Together {
    public static class TGSDK {
        // Raised when a video closes: the ad scene, the network that played it, and whether it was watched to the end (a reward is due).
        public static Action<string, string, bool> AdCloseCallback;

        // The next video shown is closed early, before its end; for a test to set (not TGSDK API).
        public static bool closeNextEarly;

        public static bool CouldShowAd(string sceneId) {
            return !string.IsNullOrEmpty(sceneId);
        }

        public static void ShowAd(string sceneId) {
            if (!CouldShowAd(sceneId)) return;
            bool watched = !closeNextEarly;
            closeNextEarly = false;
            Action<string, string, bool> callback = AdCloseCallback;
            if (callback != null) callback(sceneId, "TGSDK", watched);
        }
    }
}
