// Stand-in for the Unity engine (UnityEngine.UI.InputField): a text entry field holding what was typed into it.
namespace UnityEngine.UI {
    public class InputField : Selectable {
        [SerializeField]
        private string m_Text = string.Empty;

        // Null is kept as an empty string, as in Unity.
        public string text {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; }
        }

        // Unity starts editing and opens the on-screen keyboard. The host types by setting text, so there
        // is no editing state to start.
        public void ActivateInputField() {
        }
    }
}
