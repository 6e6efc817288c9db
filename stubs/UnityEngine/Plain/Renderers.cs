// Stand-in for the Unity engine (UnityEngine.Renderer, SpriteRenderer, MeshRenderer, SkinnedMeshRenderer, LineRenderer): renderers holding their settings; nothing is drawn.
namespace UnityEngine {
    public class Renderer : Component {
        [SerializeField]
        private int m_SortingOrder;

        public int sortingOrder {
            get { return m_SortingOrder; }
            set { m_SortingOrder = value; }
        }
    }

    public class SpriteRenderer : Renderer {
        [SerializeField]
        private Sprite m_Sprite;

        [SerializeField]
        private Color m_Color = Color.white;

        public Sprite sprite {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public Color color {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }

    public class MeshRenderer : Renderer {
    }

    public class SkinnedMeshRenderer : Renderer {
    }

    public class LineRenderer : Renderer {
        // Unity's lines have two points unless told otherwise.
        [SerializeField]
        private Vector3[] m_Positions = new Vector3[2];

        // An index out of range is reported and ignored, as in Unity.
        public void SetPosition(int index, Vector3 position) {
            if (index < 0 || index >= m_Positions.Length) {
                Debug.LogError("LineRenderer.SetPosition index out of bounds!");
                return;
            }
            m_Positions[index] = position;
        }
    }
}
