/*
 * Each frame, compares the vertical distance between this object and camearTrans with
 * mapViewCameraDist. It hides the objects in childrenObjects when the distance is greater and
 * shows them when it is not. CollectChildren fills that array from the direct children.
 */
namespace MileTro
{
    using UnityEngine;
    using XLua;

    public class MapViewer : MonoBehaviour
    {
        public GameObject[] childrenObjects;
        private Transform transCache;
        /// <summary>
        /// This records the last state applied, so SetActive runs only on a change; it starts true,
        /// so a far camera hides the children on the first frame.
        /// </summary>
        private bool activeChild = true;
        public float mapViewCameraDist;
        public Transform camearTrans;

        private void Awake()
        {
            transCache = transform;
        }

        private void CheckCameraDistance()
        {
            if (null != camearTrans && null != transCache)
            {
                float dist = Mathf.Abs(transCache.position.y - camearTrans.position.y);
                // With a threshold of 10, a distance of 12 hides the children, while exactly 10
                // keeps them shown.
                if (dist > mapViewCameraDist)
                {
                    if (activeChild)
                    {
                        SetChildrenActive(false);
                        activeChild = false;
                    }
                }
                else if (!activeChild)
                {
                    SetChildrenActive(true);
                    activeChild = true;
                }
            }
        }

        public void CollectChildren()
        {
            childrenObjects = new GameObject[transform.childCount];
            int index = 0;
            // The array is sized to childCount beforehand, so each direct child fills one slot in
            // order.
            foreach (Transform child in transform)
            {
                childrenObjects[index++] = child.gameObject;
            }
        }

        public void SetChildrenActive(bool active)
        {
            if (childrenObjects != null)
            {
                for (int i = 0; i < childrenObjects.Length; i++)
                {
                    childrenObjects[i].SetActive(active);
                }
            }
        }

        private void Update()
        {
            CheckCameraDistance();
        }
    }
}
