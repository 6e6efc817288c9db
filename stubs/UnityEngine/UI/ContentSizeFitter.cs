// Stand-in for the Unity engine (UnityEngine.UI.ContentSizeFitter): holds how the rect follows its content's size; resizes nothing.
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
    public class ContentSizeFitter : UIBehaviour {
        public enum FitMode {
            Unconstrained,
            MinSize,
            PreferredSize
        }

        [SerializeField]
        private FitMode m_VerticalFit = FitMode.Unconstrained;

        public FitMode verticalFit {
            get { return m_VerticalFit; }
            set { m_VerticalFit = value; }
        }
    }
}
