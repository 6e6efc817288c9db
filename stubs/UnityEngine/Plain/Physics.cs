// Stand-in for the Unity engine (UnityEngine.Physics, Physics2D, RaycastHit, RaycastHit2D, Collider, BoxCollider, Collider2D): no simulation; a ray hits the box colliders of active objects, and nothing in 2D.
namespace UnityEngine {
    public struct RaycastHit {
        private Vector3 m_Point;

        internal RaycastHit(Vector3 point) {
            m_Point = point;
        }

        public Vector3 point {
            get { return m_Point; }
        }
    }

    public class Collider : Component {
    }

    // A box of the given size around center, both in the object's local space.
    public class BoxCollider : Collider {
        [SerializeField]
        private Vector3 m_Center;

        [SerializeField]
        private Vector3 m_Size = Vector3.one;

        public Vector3 center {
            get { return m_Center; }
            set { m_Center = value; }
        }

        public Vector3 size {
            get { return m_Size; }
            set { m_Size = value; }
        }

        // The distance along the ray (direction of length 1) to where it enters the box, or -1 when it misses.
        internal float Enter(Ray ray) {
            Vector3 o = transform.InverseTransformPoint(ray.origin);
            Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
            float[] origin = { o.x, o.y, o.z }, direction = { d.x, d.y, d.z };
            float[] center = { m_Center.x, m_Center.y, m_Center.z }, size = { m_Size.x, m_Size.y, m_Size.z };
            float near = 0f, far = float.MaxValue;
            for (int i = 0; i < 3; i++) {
                float min = center[i] - size[i] / 2f, max = center[i] + size[i] / 2f;
                if (direction[i] == 0f) {
                    if (origin[i] < min || origin[i] > max) return -1f;
                    continue;
                }
                float t1 = (min - origin[i]) / direction[i], t2 = (max - origin[i]) / direction[i];
                near = System.Math.Max(near, System.Math.Min(t1, t2));
                far = System.Math.Min(far, System.Math.Max(t1, t2));
                if (near > far) return -1f;
            }
            return near;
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
        // The nearest box collider of an active object in layerMask's layers that the ray enters within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) {
            hitInfo = default(RaycastHit);
            float nearest = maxDistance;
            bool hit = false;
            foreach (GameObject go in PlayerLoop.LiveGameObjects()) {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (BoxCollider box in go.GetComponents<BoxCollider>()) {
                    float distance = box.Enter(ray);
                    if (distance < 0f || distance > nearest) continue;
                    nearest = distance;
                    hitInfo = new RaycastHit(ray.origin + ray.direction * distance);
                    hit = true;
                }
            }
            return hit;
        }
    }

    public class Physics2D {
        // No 2D colliders exist: no hit is written and the count is 0.
        public static int GetRayIntersectionNonAlloc(Ray ray, RaycastHit2D[] results, float distance, int layerMask) {
            return 0;
        }
    }
}
