/*
 * Extension methods that reset a transform's local rotation, scale and position to identity, and
 * that destroy every child of a transform.
 */
using UnityEngine;

namespace MileTro
{
    public static class GameObjectUtil
    {
        public static void Normalize(this GameObject go)
        {
            Transform t = go.transform;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            t.localPosition = Vector3.zero;
        }

        public static void Normalize(this Transform trans)
        {
            trans.localRotation = Quaternion.identity;
            trans.localScale = Vector3.one;
            trans.localPosition = Vector3.zero;
        }

        public static void ClearChildren(this Transform trans)
        {
            foreach (Transform child in trans)
            {
                // Destroy is deferred to the end of the frame, so the children remain in the
                // hierarchy, and in childCount, until then.
                UnityEngine.Object.Destroy(child.gameObject);
            }
        }
    }
}
