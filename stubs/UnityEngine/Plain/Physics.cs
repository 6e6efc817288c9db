// Stand-in for the Unity engine (UnityEngine.Physics, Physics2D, RaycastHit, RaycastHit2D, Collider, BoxCollider, Collider2D, BoxCollider2D): no simulation; a ray hits the box colliders of active objects, and in 2D the enabled box colliders whose box holds the point where it crosses their plane.
using System.Collections.Generic;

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

        internal RaycastHit2D(Collider2D collider) {
            m_Collider = collider;
        }

        public Collider2D collider {
            get { return m_Collider; }
        }
    }

    public class Collider2D : Behaviour {
        // The collider's shape, moved by this in the object's local space.
        [SerializeField]
        internal Vector2 m_Offset;

        // The distance along the ray to where it crosses the plane z of the object, when the shape
        // holds that point; else -1.
        internal virtual float Enter(Ray ray) {
            return -1f;
        }
    }

    // A rectangle of the given size around the offset, in the object's local x-y plane.
    public class BoxCollider2D : Collider2D {
        [SerializeField]
        private Vector2 m_Size = new Vector2(1f, 1f);

        internal override float Enter(Ray ray) {
            float z = transform.position.z;
            if (ray.direction.z == 0f) return -1f;
            float distance = (z - ray.origin.z) / ray.direction.z;
            if (distance < 0f) return -1f;
            Vector3 local = transform.InverseTransformPoint(ray.origin + ray.direction * distance);
            if (System.Math.Abs(local.x - m_Offset.x) > m_Size.x / 2f || System.Math.Abs(local.y - m_Offset.y) > m_Size.y / 2f) return -1f;
            return distance;
        }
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
        // The enabled 2D colliders of active objects in layerMask's layers that the ray meets within
        // distance, nearest first, as many as results holds; returns how many were written.
        public static int GetRayIntersectionNonAlloc(Ray ray, RaycastHit2D[] results, float distance, int layerMask) {
            List<KeyValuePair<float, Collider2D>> hits = new List<KeyValuePair<float, Collider2D>>();
            foreach (GameObject go in PlayerLoop.LiveGameObjects()) {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Collider2D collider in go.GetComponents<Collider2D>()) {
                    if (!collider.enabled) continue;
                    float d = collider.Enter(ray);
                    if (d < 0f || d > distance) continue;
                    hits.Add(new KeyValuePair<float, Collider2D>(d, collider));
                }
            }
            hits.Sort((a, b) => a.Key.CompareTo(b.Key));
            int count = System.Math.Min(hits.Count, results.Length);
            for (int i = 0; i < count; i++) results[i] = new RaycastHit2D(hits[i].Value);
            return count;
        }
    }
}
