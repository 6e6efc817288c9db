/*
 * Either moves a cloud or offers self-destruct helpers. When isCloud is set, Update moves the
 * object right each frame. Past local x 11 it creates a replacement cloud at the left edge under
 * effectParent and destroys itself, so the number of clouds stays the same.
 */
namespace MileTro
{
    using System;
    using UnityEngine;
    using Random = UnityEngine.Random;
    using XLua;

    public class MapObjectEffect : MonoBehaviour
    {
        private Transform cachedTransform;
        private static readonly Vector3 cloudTransDelta = new Vector3(0.01f, 0f, 0f);
        public bool isCloud;
        public GameObject cloudTemplate_1;
        public GameObject cloudTemplate_2;
        public Transform effectParent;

        public void DestorySelf()
        {
            Destroy(gameObject);
        }

        /// <summary>
        /// Destroying the parent also destroys this object; nothing happens when there is no
        /// parent.
        /// </summary>
        public void DestorySelfHasParent()
        {
            if (null != transform.parent)
            {
                Destroy(transform.parent.gameObject);
            }
        }

        private void SpawnNewCloud()
        {
            float[] heights = new float[] { 0.66f, 1.32f, 1.98f, 2.64f, 3.3f, 3.96f, 4.7f };
            // The integer Random.Range excludes its upper bound, so this yields 0 or 1 and picks
            // either template equally often.
            GameObject template = Random.Range(0, 2) == 0 ? cloudTemplate_1 : cloudTemplate_2;
            GameObject cloud = Instantiate<GameObject>(template);
            Transform cloudTrans = cloud.transform;
            // The parent is set before localPosition, so the spawn point is relative to
            // effectParent.
            cloudTrans.parent = effectParent;
            int flip = Random.Range(0, 2) == 0 ? 1 : -1;
            // Scale x is randomly 2 or -2, which mirrors about half the clouds.
            cloudTrans.localScale = new Vector3(flip * 2f, 2f, 1f);
            cloudTrans.localPosition = new Vector3(-9.5f, heights[Random.Range(0, heights.Length)], 5f);
            // The sorting order is between 1 and 59.
            cloud.GetComponent<SpriteRenderer>().sortingOrder = Random.Range(1, 60);
            // The new cloud is given the same parent, so it can spawn its own replacement.
            cloud.GetComponent<MapObjectEffect>().effectParent = effectParent;
        }

        private void Start()
        {
            cachedTransform = transform;
        }

        private void Update()
        {
            if (isCloud)
            {
                // The object moves a fixed 0.01 per frame in its own space, so its speed depends
                // on the frame rate.
                cachedTransform.Translate(cloudTransDelta);
                Vector3 localPos = cachedTransform.localPosition;
                if (localPos.x > 11f)
                {
                    SpawnNewCloud();
                    DestorySelf();
                }
            }
        }
    }
}
