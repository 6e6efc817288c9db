/*
 * Fills the beach backdrop with two independent cloud streams. Start seeds each list at the
 * configured x positions and arms both timers. Each Update first moves every tracked cloud right
 * by its speed times the frame time, then counts the timers down and spawns a new cloud at StartX
 * when one runs out. Make instantiates a template under this object, so all positions are local to
 * it. The two lists are the only record of live clouds, and Drift prunes them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The drifting clouds of the beach chapter: clouds in the sky at a random height between
    /// y_min_forSky and y_max_forSky, and clouds over the sea (each with its shadow on the water),
    /// each kind made every interval (drawn between its min and max) from a random template. The
    /// first clouds stand at the allInitialX positions; all drift right and are dropped once past
    /// the right edge.
    /// </summary>
    public class BeachCloudGenerator : MonoBehaviour
    {
        public GameObject[] cloud_inSky_templates;
        public GameObject[] cloud_onSea_templates;
        public GameObject[] cloud_onSea_shadow_templates;

        /// <summary>
        /// This is also the live countdown length: Update overwrites it with each new random draw,
        /// so the inspector value only sets the delay before the first spawned cloud.
        /// </summary>
        public float interval_sky = 8f;
        public float interval_sky_min = 6f;
        public float interval_sky_max = 12f;
        public float y_min_forSky = 2f;
        public float y_max_forSky = 5f;
        public float[] allInitialX_forSky;

        public float interval_sea = 10f;
        public float interval_sea_min = 8f;
        public float interval_sea_max = 14f;
        public float[] allInitialX_forSea;

        /// <summary>
        /// The local x span of a cloud's life: a sky cloud crosses the 20.5 units in about 68
        /// seconds at 0.3 per second, and a sea cloud in about 102 seconds at 0.2.
        /// </summary>
        private const float StartX = -9.5f;
        private const float EndX = 11f;
        private const float SkySpeed = 0.3f;
        private const float SeaSpeed = 0.2f;

        private float skyTimer;
        private float seaTimer;
        private List<Transform> skyClouds = new List<Transform>();
        private List<Transform> seaClouds = new List<Transform>();

        void Start()
        {
            if (null != allInitialX_forSky)
            {
                for (int i = 0; i < allInitialX_forSky.Length; i++)
                {
                    SpawnSky(allInitialX_forSky[i]);
                }
            }
            if (null != allInitialX_forSea)
            {
                for (int i = 0; i < allInitialX_forSea.Length; i++)
                {
                    SpawnSea(allInitialX_forSea[i]);
                }
            }
            skyTimer = interval_sky;
            seaTimer = interval_sea;
        }

        void Update()
        {
            float dt = Time.deltaTime;
            Drift(skyClouds, SkySpeed * dt);
            Drift(seaClouds, SeaSpeed * dt);

            skyTimer -= dt;
            // The timer is set to the new interval rather than added to, so any overshoot is
            // dropped and at most one cloud of each kind appears per frame.
            if (skyTimer <= 0f)
            {
                SpawnSky(StartX);
                interval_sky = Random.Range(interval_sky_min, interval_sky_max);
                skyTimer = interval_sky;
            }
            seaTimer -= dt;
            if (seaTimer <= 0f)
            {
                SpawnSea(StartX);
                interval_sea = Random.Range(interval_sea_min, interval_sea_max);
                seaTimer = interval_sea;
            }
        }

        void Drift(List<Transform> clouds, float dx)
        {
            // Walks backwards so RemoveAt does not shift the entries still to visit. A cloud
            // destroyed from elsewhere compares equal to null under Unity and is just dropped from
            // the list.
            for (int i = clouds.Count - 1; i >= 0; i--)
            {
                Transform t = clouds[i];
                if (null == t)
                {
                    clouds.RemoveAt(i);
                    continue;
                }
                Vector3 pos = t.localPosition;
                pos.x += dx;
                t.localPosition = pos;
                if (pos.x > EndX)
                {
                    clouds.RemoveAt(i);
                    Destroy(t.gameObject);
                }
            }
        }

        void SpawnSky(float x)
        {
            GameObject cloud = Make(cloud_inSky_templates, -1);
            if (null == cloud)
            {
                return;
            }
            cloud.transform.localPosition = new Vector3(x, Random.Range(y_min_forSky, y_max_forSky), 0f);
            skyClouds.Add(cloud.transform);
        }

        /// <summary>
        /// A sea cloud and its shadow share the template index, and the shadow drifts with it.
        /// </summary>
        void SpawnSea(float x)
        {
            if (null == cloud_onSea_templates || cloud_onSea_templates.Length == 0)
            {
                return;
            }
            int index = Random.Range(0, cloud_onSea_templates.Length);
            GameObject cloud = Make(cloud_onSea_templates, index);
            if (null == cloud)
            {
                return;
            }
            cloud.transform.localPosition = new Vector3(x, 0f, 0f);
            seaClouds.Add(cloud.transform);
            if (null != cloud_onSea_shadow_templates && index < cloud_onSea_shadow_templates.Length)
            {
                GameObject shadow = Make(cloud_onSea_shadow_templates, index);
                if (null != shadow)
                {
                    // Parented with its local pose kept, the shadow rides along in Drift and is
                    // destroyed together with its cloud.
                    shadow.transform.SetParent(cloud.transform, false);
                }
            }
        }

        GameObject Make(GameObject[] templates, int index)
        {
            if (null == templates || templates.Length == 0)
            {
                return null;
            }
            // An index of -1 asks for a random template; Random.Range with ints excludes the upper
            // bound, so the index stays within the array.
            if (index < 0)
            {
                index = Random.Range(0, templates.Length);
            }
            if (null == templates[index])
            {
                return null;
            }
            GameObject go = Instantiate(templates[index]);
            // Activated so that a template kept inactive still yields a visible cloud.
            go.SetActive(true);
            go.transform.SetParent(transform, false);
            return go;
        }
    }
}
