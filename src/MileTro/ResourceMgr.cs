/*
 * Reads resource files by relative path, preferring the local patch directory and falling back to
 * the application package opened as a zip archive. It also loads the table that maps resource keys
 * to AssetBundleInfo entries. The request helpers build a LoadRequest, run the caller's setup
 * callback, may first preload the dependencies listed in the table, and then start the request
 * synchronously or asynchronously. Unloading and usage reports are forwarded to
 * ResourceLoadMgr.Instance. InitApk must run before any package read, and LoadResourceCfgs must
 * run before GetResInfo can find entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

using MileTroUtils;
using Debug = UnityEngine.Debug;
using Zip = Swift.Lib.ZipFile;
using Status = System.Object;

namespace MileTro
{
    /// <summary>
    /// 资源管理 提供对Stream的封装
    /// </summary>
    public class ResourceMgr
    {
        public static ResourceMgr Instance = new ResourceMgr();

        /// <summary>
        /// Filled only by TryParseResourceInfos. While it is null, GetResInfo returns null for
        /// every key.
        /// </summary>
        public Dictionary<string, AssetBundleInfo> allResInfos;

        /// <summary>
        /// 资源配置前缀描述。
        /// </summary>
        const string AllResCfg = "AllRes/AllRes.json";

        Dictionary<string, string> resPackInfos;

        /// <summary>
        /// The archive over Application.dataPath, opened by InitApk. ExistInPackage and
        /// ReadBytesFromPackage use it with no null check.
        /// </summary>
        Zip apk;

        protected ResourceMgr()
        {
        }

        public void Init()
        {
         }

        public void InitApk()
        {
            // The archive is opened only once, and later calls keep the existing one.
            if (apk == null) apk = new Zip(Application.dataPath, false);
        }


        /// <summary>
        /// 释放 ResourceMgr。
        /// </summary>
        public void Dispose()
        {
            ResourceLoadMgr.Instance.Dispose();
            //注意应该在所有加载释放之后再执行
            if (apk != null)
            {
                apk.Dispose();
                apk = null;
            }
        }

        /// <summary>
        /// Hooks ResourceLoadMgr.OnFrame into Startup.OnFrame, which is where queued loaders get
        /// started.
        /// </summary>
        public void ResourcePrepareOK()
        {
            //可以开始资源自动加载监控了
            ResourceLoadMgr.Instance.Init();
        }
        public AssetBundleInfo GetResInfo(string key)
        {
            if (allResInfos == null)
                return null;
            AssetBundleInfo ret;
            if (allResInfos.TryGetValue(key, out ret))
                return ret;
            return null;
        }

        public string GetEditorResInfo(string key)
        {
            return string.Empty;
        }

        public void LoadResourceCfgs()
        {
            // The table is read through ReadBytes, so a patched copy takes priority over the
            // packaged one.
            byte[] allCfg = ReadBytes(AllResCfg);
            TryParseResourceInfos(allCfg);
        }
        void ParseEditorRes()
        {
        }
        

        void TryParseResourceInfos(byte[] bytes)
        {
            // A missing table file leaves allResInfos as it was.
            if (bytes == null)
                return;

            // parse all resource.

           allResInfos = Swift.SerializeUtil.BinaryDeserialize<Dictionary<string, AssetBundleInfo>>(bytes);
        }

        /// <summary>
        /// 二进制方式读取
        /// </summary>
       public byte[] ReadBytes(string path)
        {
            // The local patch directory is checked first, so a patched file shadows the packaged
            // file with the same path. Null is returned when neither place has it.
            if (ExistInLocalPatch(path))
                return ReadBytesFromLocalPatch(path);

            if (ExistInPackage(path))
                return ReadBytesFromPackage(path);

            return null;
        }

        public string ReadString(string path)
        {
            return ReadString(path, System.Text.Encoding.UTF8);
        }

        public string ReadString(string path, System.Text.Encoding encoding)
        {
            byte[] data = ReadBytes(path);
            // Returns null, not an empty string, when the file exists in neither place.
            if (data == null)
                return null;
            return encoding.GetString(data);
        }

        public bool Exist(string path)
        {
            return ExistInLocalPatch(path) || ExistInPackage(path);
        }
        #region 本地读取

        public byte[] ReadBytesFromLocalPatch(string path)
        {
            var localPath = ResourcePathUtil.LocalPatchPath + "/" + path;
            // File.ReadAllBytes throws when the file is missing, so callers check
            // ExistInLocalPatch first, as ReadBytes does.
            var bytes = File.ReadAllBytes(localPath);
            return BytesUtil.EscapeBom(path, bytes);
        }

        public string GetFilePathInLocalPatch(string path)
        {
            return ResourcePathUtil.LocalPatchPath + "/" + path;
        }

        /// <summary>
        /// 本地地址是否存在该文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool ExistInLocalPatch(string path)
        {
            var localPath = ResourcePathUtil.LocalPatchPath + "/" + path;
            return File.Exists(localPath);
        }

        #endregion

        #region 包内读取
        /// <summary>
        /// 从包内读取。
        /// </summary>
        public byte[] ReadBytesFromPackage(string path)
        {
            // ResourcePathUtil.GetAssetPath maps the relative path to the archive entry name
            // before the read.
            return BytesUtil.EscapeBom(path, apk.ReadFile(ResourcePathUtil.GetAssetPath(path)));
        }

        /// <summary>
        /// 包内是否存在该文件.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool ExistInPackage(string path)
        {
            return apk.ExistFile(ResourcePathUtil.GetAssetPath(path));
        }

        #endregion
        #region ResourceLoadMgr

        /// <summary>
        /// 创建一个silence 同步请求。
        /// </summary>
        public LoadRequest CreateRequestSyn(string key, Action<LoadRequest> afterCreate, Action<LoadRequest> afterLoad, Status state = null)
        {
            // afterCreate runs before State is set and before the load starts, so it can configure
            // the request. afterLoad runs right after StartCreate(false, false) returns.
            LoadRequest req = new LoadRequest(key);
            if (afterCreate != null)
                afterCreate(req);
            req.State = state;
            req.StartCreate(false, false);
            if (afterLoad != null)
                afterLoad(req);
            return req;
        }
        /// <summary>
        /// Coroutine form of CreateRequestSyn. When the table lists dependencies for the key, it
        /// first yields until PreLoading.LoadSync has finished them, then starts the request. The
        /// caller only sees the request through the callbacks.
        /// </summary>
        public IEnumerator CreateRequestSynPreloading(string key, Action<LoadRequest> afterCreate, Action<LoadRequest> afterLoad, Status state = null)
        {
            LoadRequest req = new LoadRequest(key);
            if (afterCreate != null)
                afterCreate(req);
            req.State = state;

            //预加载他的依赖和 对资源使用者 是透明的
            AssetBundleInfo res = GetResInfo(key);
            if (res != null && res.depends != null && res.depends.Length > 0)
            {
                PreLoading preloading = new PreLoading();
                req.preLoading = preloading;
                for (int i = 0; i < res.depends.Length; i++)
                    preloading.Add(res.depends[i]);
                yield return Startup.Instance.StartCoroutine(preloading.LoadSync((f) => { }));
            }


            req.StartCreate(false, false);

            if (afterLoad != null)
                afterLoad(req);
        }
        /// <summary>
        /// 创建Silence 异步加载请求
        /// </summary>
        public LoadRequest CreateRequestAsyn(string key, Action<LoadRequest> afterCreate, Action<LoadRequest> afterLoad, Status state = null,bool frist=false)
        {
            LoadRequest req = new LoadRequest(key);
            if (afterCreate != null)
                afterCreate(req);
            req.State = state;
            // afterLoad is not called here but is attached to the request's LoadedCallback.
            req.LoadedCallback += () =>
            {
                if (afterLoad != null)
                    afterLoad(req);
            };

            req.StartCreate(true, frist);
            return req;
        }
        /// <summary>
        /// 创建Silence 异步加载请求 （屏闭依赖）
        /// </summary>
        public LoadRequest CreateRequestAsynPreloading(string key, Action<LoadRequest> afterCreate, Action<LoadRequest> afterLoad, Status state = null)
        {
            // Unlike CreateRequestAsyn, the request does not start until every dependency listed
            // in the table has loaded. StartCreate is called from the preloading completion
            // callback, or at once when there are no dependencies. It is always called with false
            // as its second argument.
            LoadRequest req = new LoadRequest(key);
            if (afterCreate != null)
                afterCreate(req);
            req.State = state;
            req.LoadedCallback += () =>
            {
                if (afterLoad != null)
                    afterLoad(req);
            };
        
 

            //预加载他的依赖和 对资源使用者 是透明的
            AssetBundleInfo res = GetResInfo(key);
            if (res != null && res.depends != null && res.depends.Length > 0)
            {
                PreLoading preloading = new PreLoading();
                req.preLoading = preloading;
                for (int i = 0; i < res.depends.Length; i++)
                    preloading.Add(res.depends[i]);
                preloading.Load(() => {
                    req.StartCreate(true, false); }, null);
            }
            else
            {
                req.StartCreate(true, false);
            }

            return req;
        }
        #endregion

        #region (AutoUnload, Render)

        public void EnableAutoUnloadUnusedAssets(bool enabled)
        {
            ResourceLoadMgr.Instance.EnableAutoUnloadUnusedAssets(enabled);
        }
        public AsyncOperation UnloadUnusedAssets()
        {
            return ResourceLoadMgr.Instance.UnloadUnusedAssets();
        }
        public void UnLoadUnUsedAssetsOnly()
        {
            ResourceLoadMgr.Instance.UnLoadUnUsedAssetsOnly();
        }
        #endregion

        /// <summary>
        /// Builds one line per loader, highest request count first, using
        /// ResourceUsageInfo.ToString.
        /// </summary>
        public string BuildResourcesUsageInfoString()
        {
            List<ResourceUsageInfo> list = ResourceLoadMgr.Instance.GetResourcesUsageInfo();
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            foreach (ResourceUsageInfo a in list)
            {
                b.Append(a.ToString());
                b.Append("\n");
            }

            return b.ToString();
            
        }
    }
}
