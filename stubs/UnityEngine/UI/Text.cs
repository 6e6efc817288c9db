// Stand-in for the Unity engine (UnityEngine.UI.Text): a UI label holding its string, font, size and alignment; draws nothing.
namespace UnityEngine.UI {
    public class Text : MaskableGraphic {
        [SerializeField]
        private Font m_Font;

        [SerializeField]
        private int m_FontSize = 14;

        [SerializeField]
        private TextAnchor m_Alignment = TextAnchor.UpperLeft;

        [SerializeField]
        private string m_Text = string.Empty;

        // Null is kept as an empty string, as in Unity.
        public virtual string text {
            get { return m_Text; }
            set {
                string newText = value ?? string.Empty;
                if (m_Text == newText) {
                    return;
                }
                m_Text = newText;
                SetVerticesDirty();
            }
        }

        public Font font {
            get { return m_Font; }
            set { m_Font = value; }
        }

        public int fontSize {
            get { return m_FontSize; }
            set { m_FontSize = value; }
        }

        public TextAnchor alignment {
            get { return m_Alignment; }
            set { m_Alignment = value; }
        }
    }
}
