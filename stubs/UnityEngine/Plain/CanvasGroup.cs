// Stand-in for the Unity engine (UnityEngine.CanvasGroup): holds the alpha and raycast-blocking of a group of UI elements.
namespace UnityEngine {
    public class CanvasGroup : Behaviour {
        [SerializeField]
        private float m_Alpha = 1f;

        [SerializeField]
        private bool m_BlocksRaycasts = true;

        public float alpha {
            get { return m_Alpha; }
            set { m_Alpha = value; }
        }

        public bool blocksRaycasts {
            get { return m_BlocksRaycasts; }
            set { m_BlocksRaycasts = value; }
        }
    }
}
