/*
 * Tracks one resource load through ResourceLoadMgr, from request to release. StartCreate hands the
 * request to the manager in sync or async mode. The loader then reports back through
 * DoWhenProgressed and DoWhenLoaded; the latter stores the bundle wrapper, marks the request done
 * and fires LoadedCallback. The Load, LoadAsync, LoadAll and InstantiateObject methods are valid
 * only between completion and disposal, since CheckFinish throws outside that window. Dispose runs
 * once: it releases preLoading, unregisters from the manager, destroys any instance it created,
 * fires DisposeCallback and clears State. Loader callbacks that arrive after disposal are ignored.
 */
using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using Object = UnityEngine.Object;

namespace MileTro
{
	#region LoadRequest 资源请求

    /// <summary>
    /// 表示从资源加载请求，处理特定路径特定类型的请求
    /// </summary>
    /// <remarks>
    /// 用于管理一个请求的生命周期，以及该请求所关联的AssetBundle。
    /// 当LoadRequest所关联的AssetBundle完成加载，可以非阻塞地读取该AssetBundle。
    /// 使用者通过这个AssetBundle以获得资源
    /// </remarks>
    public class LoadRequest
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string key;
        /// <summary>
        /// Null until DoWhenLoaded runs, and stays null if the loader delivers no bundle, in which
        /// case the loading methods return null.
        /// </summary>
        private AutoUnloadableAssetBundle AssetBundle;//加载到的ab资源

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float progress;


        /// <summary>
        /// 加载进度
        /// </summary>
        public float Progress
        {
            get { return progress; }
            private set { progress = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDone;
		/// <summary>
		/// Disposed and cleared by Dispose when set.
		/// </summary>
		public PreLoading preLoading;
        /// <summary>
        /// Caller-owned payload, set to null on Dispose.
        /// </summary>
        public object State;

		/// <summary>
		/// Only used in async mode, where it is forwarded to ResourceLoadMgr.LoadAsyn.
		/// </summary>
		private bool SyncLoad;

        /// <summary>
        /// 是否加载完毕
        /// </summary>
        public bool IsDone
        {
            get { return isDone; }
            private set { isDone = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string[] deps;
        /// <summary>
        /// 依赖的资源名称
        /// </summary>
        public string[] Deps { get { return deps; } set { deps = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Action loadedCallback;
        /// <summary>
        /// 当LoadRequest所关联的AssetBundle完成加载时，调用委托
        /// </summary>
        public event Action LoadedCallback
        {
            add
            {
				// Lock-free add: build the combined delegate from the value last seen and store it
				// only if the field still holds that value. If another thread changed it first,
				// CompareExchange returns the new value and the loop retries with it.
				Action oldHandler, assumed;
                assumed = this.loadedCallback;
                do
                {
                    oldHandler = assumed;
                    assumed = System.Threading.Interlocked.CompareExchange<Action>(ref this.loadedCallback, (Action)System.Delegate.Combine(oldHandler, value), oldHandler);
				}while(assumed != oldHandler);
            }
            remove
            {
				// Same retry loop as add, using Delegate.Remove, so concurrent removals never
				// overwrite each other's result.
				Action oldHandler, assumed;
                assumed = this.loadedCallback;
                do
                {
					oldHandler = assumed;
					assumed = System.Threading.Interlocked.CompareExchange<Action>(ref this.loadedCallback, (Action)System.Delegate.Remove(oldHandler, value), oldHandler);
				}while(assumed != oldHandler);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Action<LoadRequest> disposedCallback;
        /// <summary>
        /// 当LoadRequest被释放时，调用委托
        /// </summary>
        public event Action<LoadRequest> DisposeCallback
        {
            add
            {
				// Same compare-and-retry pattern as LoadedCallback, for the dispose handlers.
				Action<LoadRequest> oldHandler, assumed;
                assumed = this.disposedCallback;
                do
                {
                    oldHandler = assumed;
					assumed = System.Threading.Interlocked.CompareExchange<Action<LoadRequest>>(ref this.disposedCallback, (Action<LoadRequest>)System.Delegate.Combine(oldHandler, value), oldHandler);
				}while(assumed != oldHandler);
            }
            remove
            {
				Action<LoadRequest> oldHandler, assumed;
                assumed = this.disposedCallback;
                do
                {
                    oldHandler = assumed;
                    assumed = System.Threading.Interlocked.CompareExchange<Action<LoadRequest>>(ref this.disposedCallback, (Action<LoadRequest>)System.Delegate.Remove(oldHandler, value), oldHandler);
				}while(assumed != oldHandler);
            }
        }

        /// <summary>
        /// 关联AssetBundle的资源包的加载路径
        /// </summary>
        public string Key
        {
            get { return key; }
            private set { key = value; }
        }

        /// <summary>
        /// Tracked so that repeated InstantiateObject calls return one shared instance, and so that
        /// Dispose destroys that instance.
        /// </summary>
        private bool IsInstantiated;
        private GameObject InstantiatedObject;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDisposed;

        /// <summary>
        /// 是否已释放
        /// </summary>
        public bool IsDisposed
        {
            get { return isDisposed; }
            private set { isDisposed = value; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="key">资源路径</param>
        /// <param name="syncLoad">是否同步加载</param>
        public LoadRequest(string key, bool syncLoad)
        {
            Key = key;
            IsDisposed = false;
            IsInstantiated = false;
			SyncLoad = syncLoad;
        }

		/// <summary>
		/// Same as the two-argument constructor with syncLoad false.
		/// </summary>
		public LoadRequest(string key)
		{
			Key = key;
			IsDisposed = false;
			IsInstantiated = false;
			SyncLoad = false;
		}
		#endregion

		public void Dispose()
		{
			// A second call returns at once, so the cleanup and DisposeCallback run only once.
			if (IsDisposed)
			{
				return;
			}
			// Set before the handlers run, so any load they attempt on this request throws from
			// CheckFinish.
			IsDisposed = true;
			if(null != preLoading)
			{
				preLoading.Dispose();
				preLoading = null;
			}
			ResourceLoadMgr.Instance.UnLoad(this);
			// The null check also skips an instance that was already destroyed elsewhere, since
			// destroyed Unity objects compare equal to null.
			if (IsInstantiated && InstantiatedObject != null)
			{			
				UnityEngine.GameObject.Destroy(InstantiatedObject);
				InstantiatedObject = null;
			}
            if (null != disposedCallback)
            {
                disposedCallback(this);
            }                
			State = null;
		}

        /// <summary>
        /// 开始加载资源，异步加载函数
        /// asynMode 异步模式启动 异步frist删除锁
        /// </summary>
        public void StartCreate(bool asynMode, bool frist = false)
		{
			// A disposed request cannot be restarted.
			if (IsDisposed)
			{
				throw new Exception("load request is disposed");
			}

			// Resetting here means a restarted request reports not done until the loader calls
			// DoWhenLoaded again.
			IsDone = false;
			Progress = 0.0f;
			if (!asynMode)
			{
				ResourceLoadMgr.Instance.Load (this);
			}
			else
			{
				// frist is passed through to the manager unchanged.
				ResourceLoadMgr.Instance.LoadAsyn(this, SyncLoad, frist);
			}
        }

        /// <summary>
        /// 当加载进度变化时加载器调用该函数
        /// </summary>
        /// <param name="progress"></param>
		public void DoWhenProgressed(float progress)
		{
			// Progress reports that arrive after disposal are dropped.
			if (IsDisposed)
			{
				return;
			}
			Progress = progress;
        }

        /// <summary>
        /// 当加载完成时加载器调用该函数
        /// </summary>
        /// <param name="bundle"></param>
        public void DoWhenLoaded(AutoUnloadableAssetBundle bundle)
        {
            if (IsDisposed)
            {
                return;
            }
            // Progress is forced to 1 whatever the last reported value was.
            Progress = 1.0f;
            IsDone = true;
            AssetBundle = bundle;//加载到的raw对象
            if (null != loadedCallback)
            {
                loadedCallback();
            }
        }

        /// <summary>
        /// 在资源加载完毕后调用，异步执行
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public AssetBundleRequest LoadAsync(string name, Type type)
        {
            // CheckFinish throws before the null test, so a null return means the request finished
            // with no bundle.
            CheckFinish();
            if (AssetBundle == null)
                return null;
            return AssetBundle.LoadAsync(name, type);
        }

        /// <summary>
        /// 在资源加载完毕后调用，加载主资源
        /// </summary>
        /// <returns></returns>
        public Object Load()
        {
            // Asks the wrapper for the literal name "main". The wrapper's own mainAsset uses its
            // stored main name instead, which is "main" for a wrapper built from a single Object.
            return Load("main", typeof (Object));
        }

        /// <summary>
        /// 在资源加载完毕后调用，加载一个指定名称的资源
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Object Load(string name)
        {
            return Load(name, typeof(Object));
        }

        /// <summary>
        /// 在资源加载完毕后调用，加载一个指定名称和类型的资源
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public Object Load(string name, Type type)
        {
            CheckFinish();
            if (AssetBundle == null)
                return null;
            return AssetBundle.Load(name, type);
        }

        /// <summary>
        /// 在资源加载完毕后调用，加载该资源包所有资源
        /// </summary>
        /// <returns></returns>
        public Object[] LoadAll()
        {
            CheckFinish();
            if (AssetBundle == null)
                return null;
            return AssetBundle.LoadAll();    
        }

        /// <summary>
        /// 实例化主资源对象
        /// </summary>
        /// <returns></returns>
        public GameObject InstantiateObject()
        {
            CheckFinish();
            if (IsInstantiated)
            {
                // Later calls return the same instance rather than cloning again.
                return InstantiatedObject;
            }
            IsInstantiated = true;
            var go = AssetBundle.InstantiateObject();
            InstantiatedObject = go;
            return go;
        }

        /// <summary>
        /// 主资源对象
        /// </summary>
        public Object mainAsset
        {
            // Unlike the load methods, this skips CheckFinish and simply gives null before a
            // bundle arrives.
            get { return AssetBundle != null ? AssetBundle.mainAsset : null;}
        }

        private void CheckFinish()
        {
            // The same message covers both a request that is not finished and one that is already
            // disposed.
            if (!IsDone || IsDisposed)
            {
				throw new Exception(string.Format("Can't load asset from AssetBundle({0})", Key));
            }
        }

    }
}
