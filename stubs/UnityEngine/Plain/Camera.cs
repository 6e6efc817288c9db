// Stand-in for the Unity engine (UnityEngine.Camera): an orthographic camera looking along its transform's forward (z) axis; maps points between the world, the viewport and the screen, and renders nothing.
namespace UnityEngine {
    public class Camera : Behaviour {
        [SerializeField]
        private float m_OrthographicSize = 5f;

        // Unity's default near clip distance; a screen ray starts on this plane.
        private const float NearClipPlane = 0.3f;

        // The first enabled camera in the scene tagged "MainCamera", or null.
        public static Camera main {
            get {
                Object[] cameras = FindObjectsOfType(typeof(Camera));
                if (cameras == null) {
                    return null;
                }
                for (int i = 0; i < cameras.Length; i++) {
                    Camera camera = cameras[i] as Camera;
                    if (camera != null && camera.isActiveAndEnabled && camera.gameObject.tag == "MainCamera") {
                        return camera;
                    }
                }
                return null;
            }
        }

        // Half the height of the view, in world units.
        public float orthographicSize {
            get { return m_OrthographicSize; }
            set { m_OrthographicSize = value; }
        }

        // Viewport (0,0) is the bottom left of the view, (1,1) the top right; z is the distance in front
        // of the camera.
        public Vector3 WorldToViewportPoint(Vector3 position) {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = m_OrthographicSize;
            float halfWidth = m_OrthographicSize * Aspect();
            return new Vector3(
                local.x / (2f * halfWidth) + 0.5f,
                local.y / (2f * halfHeight) + 0.5f,
                local.z);
        }

        // The ray through a screen point (pixels, from the bottom left): it starts on the near plane and
        // runs along the view direction.
        public Ray ScreenPointToRay(Vector3 position) {
            Quaternion rotation = transform.rotation;
            float halfHeight = m_OrthographicSize;
            float halfWidth = m_OrthographicSize * Aspect();
            float viewportX = Screen.width > 0 ? position.x / Screen.width : 0.5f;
            float viewportY = Screen.height > 0 ? position.y / Screen.height : 0.5f;
            Vector3 local = new Vector3(
                (viewportX - 0.5f) * 2f * halfWidth,
                (viewportY - 0.5f) * 2f * halfHeight,
                NearClipPlane);
            return new Ray(transform.position + rotation * local, rotation * new Vector3(0f, 0f, 1f));
        }

        private static float Aspect() {
            if (Screen.width <= 0 || Screen.height <= 0) {
                return 1f;
            }
            return (float)Screen.width / Screen.height;
        }
    }
}
