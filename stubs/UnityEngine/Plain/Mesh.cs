// Stand-in for the Unity engine (UnityEngine.Mesh): mesh data (vertices and triangle indices) held as plain arrays.
namespace UnityEngine {
    public class Mesh : Object {
        private Vector3[] m_Vertices = new Vector3[0];

        private int[] m_Triangles = new int[0];

        // Unity hands out and takes copies of the arrays.
        public Vector3[] vertices {
            get { return (Vector3[])m_Vertices.Clone(); }
            set { m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
        }

        public int[] triangles {
            get { return (int[])m_Triangles.Clone(); }
            set { m_Triangles = value == null ? new int[0] : (int[])value.Clone(); }
        }
    }
}
