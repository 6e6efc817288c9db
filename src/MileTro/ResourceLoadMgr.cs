/*
 * Keeps one loader per resource key and drives the loaders once per frame. Requests create or
 * reuse a loader, and each new loader is queued. OnFrame starts queued loaders whose dependencies
 * are done, up to a per-frame cap. Unloading a request marks its loader as a candidate. A later
 * sweep disposes candidates left with no requests, then calls Resources.UnloadUnusedAssets. Init
 * must be called to hook OnFrame into Startup.OnFrame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using IEnumerator = System.Collections.IEnumerator;
using Swift;

namespace MileTro
{
    public class ResourceLoadMgr
    {
        public static ResourceLoadMgr Instance = new ResourceLoadMgr();

        /// <summary>
        /// Every live loader by key. SafeGetLoader adds to it and CheckAllMaybeUnloadedLoader
        /// removes from it.
        /// </summary>
        Dictionary<string, IResourceLoader> allLoader;
        public static int MAX_NUMBER_OF_SIMULTANEOUT_LOAD = 10;

        /// <summary>
        /// Loaders still waiting to start, in creation order. StartAllLoadinger removes a loader
        /// once its DoLoad(true) returns true.
        /// </summary>
        LinkedList<IResourceLoader> allLoadinger;
        public enum LoadType
        {
            WWW,
            LoadFromFile,
        }
        public static LoadType loadMode = LoadType.LoadFromFile;

        /// <summary>
        /// Loaders that had a request unregistered since the last sweep. They are only candidates,
        /// because other requests may still hold them.
        /// </summary>
        List<IResourceLoader> allMaybeUnloadedSet; //所有可能未释放的Loader

        public ResourceLoadMgr()
        {
            allLoader = new Dictionary<string, IResourceLoader>();
            allLoadinger = new LinkedList<IResourceLoader>();
            allMaybeUnloadedSet = new List<IResourceLoader>();
        }
        public void Init()
        {
            Startup.OnFrame += OnFrame;
        }
        public void Dispose()
        {
        }
        IResourceLoader GetLoader(string key)
        {
            IResourceLoader ret;
            ret = null;
            allLoader.TryGetValue(key, out ret);

            return ret;
        }

        IResourceLoader SafeGetLoader(string key)
        {
            return SafeGetLoader(key, false);
        }

        /// <summary>
        /// syncLoad only matters when the loader is created here. A loader already stored under the
        /// key is returned as it is, whatever flag it was made with.
        /// </summary>
        IResourceLoader SafeGetLoader(string key, bool syncLoad)
        {
            IResourceLoader loader = GetLoader(key);
            if (loader != null)
                return loader;

            loader = new ResourcesLoader(key, syncLoad);
            allLoader.Add(key, loader);
            allLoadinger.AddLast(loader);
            return loader;
        }

        public void Load(LoadRequest req)
        {
            IResourceLoader loader = SafeGetLoader(req.Key);

            loader.RegisterRequest(req, false);
            // Starts loading at once with DoLoad(false) instead of waiting for OnFrame. The loader
            // is still queued in allLoadinger, so OnFrame visits it as well.
            loader.DoLoad(false);
        }
        public void LoadAsyn(LoadRequest req, bool syncLoad, bool frist = false)
        {
            IResourceLoader loader = SafeGetLoader(req.Key, syncLoad);
            // Unlike Load, DoLoad is not called here. StartAllLoadinger starts the queued loader
            // once its dependencies are done.
            loader.RegisterRequest(req, frist);
        }
        public void UnLoad(LoadRequest req)
        {
            IResourceLoader loader = GetLoader(req.Key);
            if (loader != null)
            {
                // The Contains check keeps a loader from being listed twice when several of its
                // requests are unloaded before one sweep.
                if (!allMaybeUnloadedSet.Contains(loader))
                    allMaybeUnloadedSet.Add(loader);
                loader.UnregisterRequest(req);
                return;
            }           
        }
        public bool IsLoaded(string key)
        {
            IResourceLoader loader = GetLoader(key);
            return loader != null && loader.IsDone;
        }
        /// <summary>
        /// Walks the queue from the front and skips loaders with pending dependencies, which stay
        /// queued. When DoLoad(true) returns false the loader stays queued and is counted, and the
        /// walk stops after MAX_NUMBER_OF_SIMULTANEOUT_LOAD of these. When it returns true the
        /// loader is removed, and the walk stops after twice that many removals. With the default
        /// of 10, at most 10 kept and 20 removed loaders are handled per frame.
        /// </summary>
        void StartAllLoadinger()
        {
            if (allLoadinger.Count == 0)
                return;

            int doCnt = 0;
            int doRemove = 0;
            LinkedListNode<IResourceLoader> it = allLoadinger.First;
            while (it != null)
            {
                if (!it.Value.CheckAllDepsDone())
                {
                    it = it.Next;
                    continue;
                }

                bool remove = it.Value.DoLoad(true);
                if (!remove)
                {
                    if (++doCnt >= MAX_NUMBER_OF_SIMULTANEOUT_LOAD)
                        break;
                    it = it.Next;
                }
                else
                {
                    ++doRemove;
                    // The next node is taken before Remove so the walk can go on after the current
                    // node is unlinked.
                    LinkedListNode<IResourceLoader> rm = it;
                    it = it.Next;
                    allLoadinger.Remove(rm);

                    //一帧load个太多了
                    if (doRemove >= 2 * MAX_NUMBER_OF_SIMULTANEOUT_LOAD)
                        break;
                }
            }
        }

        public void EnableAutoUnloadUnusedAssets(bool enabled)
        {
            isAutoUnload = enabled;
            // Turning auto unload off runs one sweep right away.
            if (!isAutoUnload)
                UnloadUnusedAssets();
        }

        public AsyncOperation UnloadUnusedAssets()
        {
            CheckAllMaybeUnloadedLoader();
            lastAutoUnloadTime =  Swift.TimeUtil.GetTime();
            return Resources.UnloadUnusedAssets();
        }
        public void UnLoadUnUsedAssetsOnly()
        {
            CheckAllMaybeUnloadedLoader();
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Disposes each candidate with no request left and drops it from both the queue and the
        /// key map. It then clears the whole candidate list, so candidates that still had requests
        /// are forgotten until one is unloaded again. Returns true if any loader was disposed.
        /// </summary>
        bool CheckAllMaybeUnloadedLoader()
        {
            if (allMaybeUnloadedSet.Count == 0)
                return false;

            bool ret = false;
            for (int i = 0; i < allMaybeUnloadedSet.Count; i++)
            {
                IResourceLoader loader = allMaybeUnloadedSet[i];
                if (!loader.HasRequest)
                {
                    loader.Dispose();
                    allLoadinger.Remove(loader);
                    allLoader.Remove(loader.Key);
                    ret = true;
                }
            }
            allMaybeUnloadedSet.Clear();
            return ret;
        }

        const long INTERVAL_AUTO_UNLOAD = 10000;
        bool isAutoUnload=false;
        long lastAutoUnloadTime=0;
        public void OnFrame()
        {
            StartAllLoadinger();
            if (isAutoUnload)
            {
                long curTIme = Swift.TimeUtil.GetTime();
                // A sweep runs once more than INTERVAL_AUTO_UNLOAD units of Swift.TimeUtil.GetTime
                // have passed since the last one.
                if (curTIme - lastAutoUnloadTime > INTERVAL_AUTO_UNLOAD)
                {
                    UnloadUnusedAssets();
                    lastAutoUnloadTime = curTIme;
                }
            }
           
        }
        /// <summary>
        /// Orders by refCount, highest first. For counts 3 and 1, 3 - 1 = 2 gives -1, so 3 sorts
        /// first. Equal counts compare as 0.
        /// </summary>
        public class Comparer0 : IComparer<ResourceUsageInfo>
        {
            public int Compare(ResourceUsageInfo tx, ResourceUsageInfo ty)
            {
                if (tx == ty)
                    return 0;
                int ret = tx.refCount - ty.refCount;
                if(ret == 0)
                {
                    return 0;
                }
                return ret > 0 ? -1 : 1;
            }
        }
        public List<ResourceUsageInfo> GetResourcesUsageInfo()
        {
            List<ResourceUsageInfo> list = new List<ResourceUsageInfo>(allLoader.Count);
            foreach (var it in allLoader)
            {
                list.Add(new ResourceUsageInfo(it.Value));
            }
            list.Sort(new Comparer0());
            return list;
        }
    }

    /// <summary>
    /// A snapshot of one loader's key and request count, taken when GetResourcesUsageInfo runs.
    /// </summary>
    public class ResourceUsageInfo
    {
        public string Key;
        public int refCount;

        public ResourceUsageInfo(IResourceLoader loader)
        {
            Key = loader.Key;
            this.refCount = loader.RequestCount;
        }

        public override string ToString()
        {
            // The key is left-aligned and padded to 20 characters, followed by a tab and the
            // count.
            return string.Format("{0, -20}\t{1}", Key, refCount);
        }
    }
}
