// Stand-in for the Unity engine (UnityEngine.Ray, UnityEngine.Ray2D): rays given by origin and (normalised) direction.
namespace UnityEngine {
    public struct Ray {
        Vector3 m_Origin;
        Vector3 m_Direction;

        public Ray(Vector3 origin, Vector3 direction) {
            m_Origin = origin;
            m_Direction = direction.normalized;
        }

        public Vector3 origin { get { return m_Origin; } set { m_Origin = value; } }
        public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }

        public override string ToString() { return string.Format("Origin: {0}, Dir: {1}", m_Origin, m_Direction); }
    }

    public struct Ray2D {
        Vector2 m_Origin;
        Vector2 m_Direction;

        public Ray2D(Vector2 origin, Vector2 direction) {
            m_Origin = origin;
            // A direction of length at most 1e-5 is kept as given here, while Unity's normalizing
            // gives a zero vector for it.
            m_Direction = direction / (direction.magnitude > 1E-05f ? direction.magnitude : 1f);
        }

        public Vector2 origin { get { return m_Origin; } set { m_Origin = value; } }
        public Vector2 direction { get { return m_Direction; } set { m_Direction = value / (value.magnitude > 1E-05f ? value.magnitude : 1f); } }

        public override string ToString() { return string.Format("Origin: {0}, Dir: {1}", m_Origin, m_Direction); }
    }
}
