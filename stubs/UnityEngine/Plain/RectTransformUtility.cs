// Stand-in for the Unity engine (UnityEngine.RectTransformUtility): maps a screen point onto the plane of a UI rect (rects face the screen, unrotated).
namespace UnityEngine {
    public static class RectTransformUtility {
        // The point where the ray through screenPoint meets the rect's plane. Without a camera (a
        // screen-space overlay canvas) screen pixels are world units, as in Unity.
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint) {
            Vector3 origin;
            if (cam != null) {
                origin = cam.ScreenPointToRay(screenPoint).origin;
            } else {
                origin = new Vector3(screenPoint.x, screenPoint.y, -100f);
            }
            // The ray runs along +z and the plane faces the screen: it meets the plane unless the rect lies
            // behind the ray's start.
            float planeZ = rect.position.z;
            if (planeZ < origin.z) {
                worldPoint = Vector3.zero;
                return false;
            }
            worldPoint = new Vector3(origin.x, origin.y, planeZ);
            return true;
        }
    }
}
