// Stand-in for the Unity engine (UnityEngine.Canvas): the root of a UI, holding the camera it is shown through; draws nothing.
namespace UnityEngine {
    public class Canvas : Behaviour {
        [SerializeField]
        private Camera m_Camera;

        public Camera worldCamera {
            get { return m_Camera; }
            set { m_Camera = value; }
        }
    }
}
