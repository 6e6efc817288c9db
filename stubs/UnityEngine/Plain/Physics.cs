// Stand-in for the Unity engine (UnityEngine.Physics, Physics2D, RaycastHit, RaycastHit2D, Collider2D): there is no physics world here, so a ray hits nothing.
namespace UnityEngine {
    public struct RaycastHit {
        private Vector3 m_Point;

        public Vector3 point {
            get { return m_Point; }
        }
    }

    public struct RaycastHit2D {
        private Collider2D m_Collider;

        public Collider2D collider {
            get { return m_Collider; }
        }
    }

    public class Collider2D : Behaviour {
    }

    public class Physics {
        // No colliders exist, so the ray hits nothing.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) {
            hitInfo = default(RaycastHit);
            return false;
        }
    }

    public class Physics2D {
        // No 2D colliders exist: no hit is written and the count is 0.
        public static int GetRayIntersectionNonAlloc(Ray ray, RaycastHit2D[] results, float distance, int layerMask) {
            return 0;
        }
    }
}
