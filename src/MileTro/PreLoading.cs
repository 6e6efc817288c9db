/*
 * Collects resource keys and their dependency keys, then starts one asynchronous request per key
 * through ResourceMgr and keeps each returned LoadRequest by key. Add must come before Load,
 * because Load runs only once per instance and consumes and clears the pending key list. Each
 * request's done callback counts finished keys, and when the last one finishes and every stored
 * request reports done, the caller's callback fires. Progress queries read the stored requests.
 * The static IsInPreloading flag is raised by Load and lowered as a side effect of reading IsDone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// 场景预加载过程中界面的预加载；
    /// 用法：
    /// 1、调用Start 开始游戏启动界面的实际预加载
    /// 2、通过GetProgress 获得预加载进度
    /// 3、调用Dispose结束预加载
    /// </summary>
    public class PreLoading
    {
        /// <summary>
        /// Keys waiting to be requested. Add filters out duplicates, and the list is emptied at the
        /// end of Load.
        /// </summary>
        private List<string> preKeySet;
        /// <summary>
        /// Holds requests by key, filled as ResourceMgr hands back each created request. Dispose
        /// and Remove dispose the requests they take out.
        /// </summary>
        private Dictionary<string, LoadRequest> key2Req;
        /// <summary>
        /// Dependency keys per key, copied onto each request when it is created.
        /// </summary>
        private Dictionary<string, string[]> key2Dep;
        /// <summary>
        /// Set by the first Load call. Later Load calls return at once, and the progress queries
        /// report nothing until it is set.
        /// </summary>
        private bool isStarted;

        /// <summary>
        /// Shared across instances. It is set when Load begins real work and cleared only when
        /// IsDone is read and finds everything finished.
        /// </summary>
        public static bool IsInPreloading = false;

        public PreLoading()
        {
            this.preKeySet = new List<string>();
            this.key2Req = new Dictionary<string, LoadRequest>();
            this.key2Dep = new Dictionary<string, string[]>();
            this.isStarted = false;
        }

        /// <summary>
        /// Disposes every stored request and empties both maps. The pending key list and the
        /// started flag are left as they are.
        /// </summary>
        public void Dispose()
        {
            foreach (var item in key2Req)
            {
                var req = item.Value;
                req.Dispose();
            }
            key2Req.Clear();
            key2Dep.Clear();
        }

        public Dictionary<string, LoadRequest> GetLoadRequests()
        {
            return key2Req;
        }

        public LoadRequest GetLoadRequest(string key)
        {
            LoadRequest preLoadReq = null;
            key2Req.TryGetValue(key, out preLoadReq);
            return preLoadReq;
        }

        /// <summary>
        /// Adding a key twice keeps one entry, but a later non-null deps array replaces the earlier
        /// one. Null deps leave any stored deps untouched.
        /// </summary>
        public void Add(string key, string[] deps = null)
        {
            if (!preKeySet.Contains(key))
            {
	            preKeySet.Add(key);
            }
            if (key2Dep != null && deps != null)
            {
            	key2Dep[key] = deps;
            }
        }

        /// <summary>
        /// Disposes and forgets the request for key if one exists, and drops its deps. A key still
        /// pending in the key list stays there.
        /// </summary>
        public void Remove(string key)
        {
            if (null == key2Req)
                return;

            LoadRequest loadRequest = null;
            if (key2Req.TryGetValue(key, out loadRequest))
            {
                loadRequest.Dispose();
                key2Req.Remove(key);
            }

            if (key2Dep != null)
            {
                key2Dep.Remove(key);
            }
        }

        /// <summary>
        /// 真同步加载
        /// </summary>
        public IEnumerator LoadSync(Action<float> reportProgress)
        {
            // Runs as a coroutine: it starts Load and yields one frame at a time until Load's
            // callback sets done. Progress is reported only once the real time since the last
            // report exceeds the threshold.
            var done = false;
            Load(() =>
            {
                done = true;
            });

            var lastReportTime = Time.realtimeSinceStartup;
            while (!done)
            {
                // 定期汇报进度
                var now = Time.realtimeSinceStartup;
                if (now - lastReportTime > 500f)
                {
                	if (reportProgress != null)
                    reportProgress(GetGlobalProgress());
                    lastReportTime = now;
                }
                yield return null;
            }
        }

        public void Load(Action callback, Action<float> reportProgress = null)
        {
            if (isStarted)
            {
                return;
            }
            isStarted = true;

            if (preKeySet.Count == 0)
            {
                if (callback != null) callback();
                return;
            }

            //预加载阶段
            IsInPreloading = true;

            // Every done-callback below shares total and deal, and each finished key adds one to
            // deal. With 3 keys, the first two completions only report progress, and the third
            // checks IsDone.
            int total = preKeySet.Count;
            int deal = 0;
            for (int i = 0; i < preKeySet.Count; ++i)
            {
                string key = preKeySet[i];
                // Because key is declared inside the loop body, each closure keeps its own key
                // even though the callbacks run later.
                ResourceMgr.Instance.CreateRequestAsyn(key, (req) =>
                {
                    string[] deps;
                    if (key2Dep.TryGetValue(req.Key, out deps)) {
                        req.Deps = deps;
                    }
                    // Dictionary.Add throws on a repeated key, but Add keeps keys unique, so each
                    // key is requested once here.
                    key2Req.Add(key, req);
                }, (obj) =>
                {
                    deal += 1;
                    if (deal < total)
                    {
                        if (reportProgress != null) reportProgress(GetGlobalProgress());
                        return;
                    }

                    // try to do callback
                    if (IsDone)
                    {
                        // Reached only when the last key finishes and every stored request reports
                        // done. Otherwise the callback is not invoked from here.
                        if (callback != null) callback();
                        if (reportProgress != null)
                            reportProgress(GetGlobalProgress());
                    }
                });
            }
            // The pending keys are consumed, and from here on the requests live only in key2Req.
            this.preKeySet.Clear();
        }

        public float GetGlobalProgress()
        {
            if (!isStarted)
            {
                return 0.0f;
            }

            if (key2Req.Count == 0)
            {
                // 预加载已经完成，但是资源被回收导致请求数为0
                return 1.0f;
            }
            // A plain average of per-request progress: requests at 1, 0.5 and 0 give 1.5 / 3 =
            // 0.5.
            float total = 0.0f;
            foreach (var pair in key2Req)
            {
                var req = pair.Value;
                total += req.Progress;
            }
            return total / key2Req.Count;
        }

        public float GetSingleProgress(string key)
        {
            if (!isStarted)
            {
                return 0.0f;
            }

            LoadRequest loadRequest = null;
            if (key2Req == null || !key2Req.TryGetValue(key, out loadRequest))
            {
                // Once started, an unknown key throws. This includes keys whose request was
                // removed or has not been created yet.
                throw new System.Exception(string.Format("不存在资源进度{0}", key));
            }
            else
            {
                return loadRequest.Progress;
            }
        }

        public Dictionary<string, float> GetLoadingProgress()
        {
            if (!isStarted)
            {
                return null;
            }

            // Only requests strictly between 0 and 1 are listed, keyed by the request's own Key.
            // An empty dictionary means no request is partway through loading.
            var res = new Dictionary<string, float>();

            foreach (var kv in key2Req)
            {
                LoadRequest req = kv.Value;
                float per = req.Progress;
                // 如果进度为0或者100则不显示
                if (Mathf.Abs(per) < Mathf.Epsilon || Mathf.Abs(per - 1.0f) < Mathf.Epsilon)
                {
                    continue;
                }

                res.Add(req.Key, per);
            }
            return res;
        }

        public bool IsDone {
            // Reading this property has a side effect: when it returns true it clears the static
            // IsInPreloading flag.
            get {
                if (!isStarted)
                {
                    return false;
                }

                if (key2Req.Count == 0)
                {
                    // 预加载已经完成，但是资源被回收导致请求数为0
                    IsInPreloading = false;
                    return true;
                }

                foreach (var pair in key2Req)
                {
                    var req = pair.Value;
                    if (!req.IsDone)
                    {
                        return false;
                    }
                }
                IsInPreloading = false;
                return true;
            }
        }
    }
}
