// Stand-in for the Unity engine (UnityEngine.UI.Image): a UI image holding its sprite and fill settings; draws nothing.
namespace UnityEngine.UI {
    public class Image : MaskableGraphic {
        public enum Type {
            Simple,
            Sliced,
            Tiled,
            Filled
        }

        public enum FillMethod {
            Horizontal,
            Vertical,
            Radial90,
            Radial180,
            Radial360
        }

        [SerializeField]
        private Sprite m_Sprite;

        [SerializeField]
        private Type m_Type = Type.Simple;

        [SerializeField]
        private FillMethod m_FillMethod = FillMethod.Radial360;

        [SerializeField]
        private float m_FillAmount = 1.0f;

        public Sprite sprite {
            get { return m_Sprite; }
            set {
                if (m_Sprite == value) {
                    return;
                }
                m_Sprite = value;
                SetVerticesDirty();
            }
        }

        public Type type {
            get { return m_Type; }
            set {
                if (m_Type == value) {
                    return;
                }
                m_Type = value;
                SetVerticesDirty();
            }
        }

        public FillMethod fillMethod {
            get { return m_FillMethod; }
            set {
                if (m_FillMethod == value) {
                    return;
                }
                m_FillMethod = value;
                SetVerticesDirty();
            }
        }

        // Kept between 0 and 1, as in Unity.
        public float fillAmount {
            get { return m_FillAmount; }
            set {
                float clamped = Mathf.Clamp01(value);
                if (m_FillAmount == clamped) {
                    return;
                }
                m_FillAmount = clamped;
                SetVerticesDirty();
            }
        }

        // Unity sizes the rect to the sprite's pixel size. A sprite here has no pixels (no art ships), so the
        // rect keeps its size.
        public void SetNativeSize() {
        }
    }
}
