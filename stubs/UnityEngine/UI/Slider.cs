// Stand-in for the Unity engine (UnityEngine.UI.Slider): a slider holding its value.
namespace UnityEngine.UI {
    public class Slider : Selectable {
        [SerializeField]
        private float m_Value;

        // Kept within the slider's range, 0 to 1 (Unity's default range, which nothing here changes).
        public virtual float value {
            get { return m_Value; }
            set { m_Value = Mathf.Clamp01(value); }
        }
    }
}
