// Stand-in for the Unity engine (UnityEngine.TouchScreenKeyboard): the on-screen keyboard; no screen here, so it only holds the text it was opened with.
namespace UnityEngine {
    public class TouchScreenKeyboard {
        private TouchScreenKeyboard(string text) {
            this.text = text;
        }

        public string text { get; set; }

        public static TouchScreenKeyboard Open(string text) {
            return new TouchScreenKeyboard(text);
        }
    }
}
