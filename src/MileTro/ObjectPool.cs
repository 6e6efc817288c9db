using System;
using System.Collections;
using System.Collections.Generic;
using Swift;
using UnityEngine;
using Object = UnityEngine.Object;

namespace MileTro
{
    /// <summary>
    /// A named pool (a row of Pool_json) of reusable objects: it loads the resources the row lists
    /// and hands out instances of them by resource key. Released instances wait, hidden under the
    /// pool's own GameObject, for the next GetObject of their key.
    /// </summary>
    public class ObjectPool
    {
        string name;
        // How many instances of each key LoadAndClone makes ahead of use.
        int cloneCount;
        PreLoading preLoading;
        Transform root;
        Dictionary<string, Stack<GameObject>> idle = new Dictionary<string, Stack<GameObject>>();

        public ObjectPool(string name, int cloneCount)
        {
            this.name = name;
            this.cloneCount = cloneCount;
        }

        /// <summary>
        /// Loads the pool's resources and makes cloneCount instances of each; progress gets the
        /// loaded fraction from 0 to 1.
        /// </summary>
        public IEnumerator LoadAndClone(Action<float> progress)
        {
            yield return Startup.Instance.StartCoroutine(Load(progress));

            foreach (string key in GetKeys())
            {
                for (int i = 0; i < cloneCount; i++)
                {
                    GameObject go = CreateObject(key);
                    if (null == go)
                    {
                        break;
                    }
                    ReleaseObject(key, go);
                }
            }
        }

        /// <summary>
        /// Loads the pool's resources without making instances: GetObject makes them when first
        /// asked. onComplete runs once all are loaded.
        /// </summary>
        public IEnumerator LoadOnly(Action onComplete, Action<float> progress)
        {
            yield return Startup.Instance.StartCoroutine(Load(progress));
            if (null != onComplete)
            {
                onComplete();
            }
        }

        IEnumerator Load(Action<float> progress)
        {
            if (null == preLoading)
            {
                preLoading = new PreLoading();
                foreach (string key in GetKeys())
                {
                    preLoading.Add(key);
                }
            }

            bool isDone = false;
            preLoading.Load(() => { isDone = true; }, progress);
            while (!isDone && !preLoading.IsDone)
            {
                yield return null;
            }
            if (null != progress)
            {
                progress(1f);
            }
        }

        string[] GetKeys()
        {
            PoolInfo info = ConfigMgr.Instance.GetPool(name);
            if (null == info || null == info.set)
            {
                LogManager.Instance.Error("no pool config: {0}", name);
                return new string[0];
            }
            return info.set;
        }

        /// <summary>
        /// An active instance of the key, taken from the released ones or made from the loaded
        /// resource; null when the pool did not load that key.
        /// </summary>
        public GameObject GetObject(string key)
        {
            Stack<GameObject> stack;
            if (idle.TryGetValue(key, out stack))
            {
                while (stack.Count > 0)
                {
                    GameObject go = stack.Pop();
                    // An instance destroyed while it waited is dropped.
                    if (null != go)
                    {
                        go.transform.SetParent(null, false);
                        go.SetActive(true);
                        return go;
                    }
                }
            }
            return CreateObject(key);
        }

        GameObject CreateObject(string key)
        {
            if (null == preLoading)
            {
                return null;
            }
            LoadRequest req = preLoading.GetLoadRequest(key);
            if (null == req || !req.IsDone || null == req.mainAsset)
            {
                return null;
            }
            GameObject go = Object.Instantiate(req.mainAsset) as GameObject;
            if (null == go)
            {
                return null;
            }
            go.name = key;
            go.SetActive(true);
            return go;
        }

        /// <summary>
        /// Takes an instance back: it is hidden under the pool until GetObject hands it out again.
        /// </summary>
        public void ReleaseObject(string key, GameObject go)
        {
            if (null == go)
            {
                return;
            }
            go.SetActive(false);
            go.transform.SetParent(GetRoot(), false);

            Stack<GameObject> stack;
            if (!idle.TryGetValue(key, out stack))
            {
                stack = new Stack<GameObject>();
                idle.Add(key, stack);
            }
            if (!stack.Contains(go))
            {
                stack.Push(go);
            }
        }

        Transform GetRoot()
        {
            if (null == root)
            {
                GameObject go = new GameObject("Pool_" + name);
                root = go.transform;
            }
            return root;
        }

        /// <summary>
        /// Destroys the waiting instances and releases the loaded resources; the pool loads again
        /// on the next Load call.
        /// </summary>
        public void Clean()
        {
            idle.Clear();
            if (null != root)
            {
                Object.Destroy(root.gameObject);
                root = null;
            }
            if (null != preLoading)
            {
                preLoading.Dispose();
                preLoading = null;
            }
        }
    }
}
