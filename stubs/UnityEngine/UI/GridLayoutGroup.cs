// Stand-in for the Unity engine (UnityEngine.UI.GridLayoutGroup): holds the grid settings (cell size, spacing, constraint); places nothing.
namespace UnityEngine.UI {
    public class GridLayoutGroup : LayoutGroup {
        public enum Constraint {
            Flexible = 0,
            FixedColumnCount = 1,
            FixedRowCount = 2
        }

        [SerializeField]
        private Vector2 m_CellSize = new Vector2(100, 100);

        [SerializeField]
        private Vector2 m_Spacing = Vector2.zero;

        [SerializeField]
        private Constraint m_Constraint = Constraint.Flexible;

        [SerializeField]
        private int m_ConstraintCount = 2;

        public Vector2 cellSize {
            get { return m_CellSize; }
            set { m_CellSize = value; }
        }

        public Vector2 spacing {
            get { return m_Spacing; }
            set { m_Spacing = value; }
        }

        public Constraint constraint {
            get { return m_Constraint; }
            set { m_Constraint = value; }
        }

        // At least 1, as in Unity.
        public int constraintCount {
            get { return m_ConstraintCount; }
            set { m_ConstraintCount = Mathf.Max(1, value); }
        }
    }
}
