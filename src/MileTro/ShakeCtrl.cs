using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Shakes its object about where it stands for shakeTime seconds, by up to shakeRange on x and
    /// y, easing out; a Shake during a shake starts it over from the same rest position.
    /// </summary>
    public class ShakeCtrl : MonoBehaviour
    {
        public float shakeTime = 0.25f;
        public float shakeRange = 10f;

        private Transform trans;
        private Vector3 restPos;
        private float leftTime = 0f;

        void Awake()
        {
            trans = transform;
        }

        public void Shake()
        {
            if (leftTime <= 0f)
            {
                restPos = trans.localPosition;
            }
            leftTime = shakeTime;
        }

        void Update()
        {
            if (leftTime <= 0f)
            {
                return;
            }
            leftTime -= Time.deltaTime;
            if (leftTime <= 0f)
            {
                leftTime = 0f;
                trans.localPosition = restPos;
                return;
            }
            float range = shakeRange * leftTime / shakeTime;
            trans.localPosition = restPos + new Vector3(Random.Range(-range, range), Random.Range(-range, range), 0f);
        }

        void OnDisable()
        {
            if (leftTime > 0f)
            {
                leftTime = 0f;
                trans.localPosition = restPos;
            }
        }
    }
}
