// Stand-in for the Unity engine (UnityEngine.Screen): the screen size in pixels (1080x1920 unless the host calls SetResolution).
namespace UnityEngine {
    public static class Screen {
        static int s_Width = 1080;
        static int s_Height = 1920;

        public static int width { get { return s_Width; } }

        public static int height { get { return s_Height; } }

        public static void SetResolution(int width, int height, bool fullscreen) {
            s_Width = width;
            s_Height = height;
        }
    }
}
