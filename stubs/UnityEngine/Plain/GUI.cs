// Stand-in for the Unity engine (UnityEngine.GUI, GUIStyle, GUIStyleState): the immediate-mode GUI; nothing is drawn, and a button is pressed by the host's mouse.
namespace UnityEngine {
    public class GUIStyleState {
        public Color textColor { get; set; }
    }

    public class GUIStyle {
        private string m_Name = string.Empty;

        private GUIStyleState m_Normal = new GUIStyleState();

        public GUIStyle() {
        }

        public GUIStyle(GUIStyle other) {
            m_Name = other.m_Name;
            alignment = other.alignment;
            fontSize = other.fontSize;
            m_Normal = new GUIStyleState();
            m_Normal.textColor = other.m_Normal.textColor;
        }

        // A style named in the current skin. No skin is loaded here, so it is a plain style with that name.
        public static implicit operator GUIStyle(string str) {
            GUIStyle style = new GUIStyle();
            style.m_Name = str;
            return style;
        }

        public TextAnchor alignment { get; set; }

        public int fontSize { get; set; }

        public GUIStyleState normal {
            get { return m_Normal; }
            set { m_Normal = value; }
        }
    }

    public class GUI {
        // True in the OnGUI call of the frame in which the left mouse button is released over the button. GUI
        // positions are pixels from the top left of the screen; Input.mousePosition counts from the bottom left.
        public static bool Button(Rect position, string text) {
            if (!Input.GetMouseButtonUp(0)) return false;
            Vector3 mouse = Input.mousePosition;
            float guiY = Screen.height - mouse.y;
            return mouse.x >= position.x && mouse.x < position.x + position.width && guiY >= position.y && guiY < position.y + position.height;
        }

        public static void Label(Rect position, string text, GUIStyle style) {
        }

        // Nobody edits the area, so the text comes back unchanged.
        public static string TextArea(Rect position, string text) {
            return text;
        }
    }
}
