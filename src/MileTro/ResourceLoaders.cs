/*
 * Loads one asset bundle or Resources asset per key and hands the result to every LoadRequest
 * registered on it. The abstract base keeps the state machine (unloaded, loading, loaded,
 * disposed), the request list and the merged dependency keys, while subclasses supply the
 * synchronous and asynchronous loading steps. Callers drive loading by calling DoLoad repeatedly:
 * the first asynchronous call starts the load, later calls poll it, and a synchronous call stops
 * any load in progress and finishes at once. ResourcesLoader reads from Unity's Resources folder,
 * and WWWResourceLoader reads bundle files from a local patch folder or streaming assets.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using MileTroUtils;

namespace MileTro
{
	public abstract class IResourceLoader
	{
		protected const int STATE_UNLOAD = 0;
		protected const int STATE_LOADING = 1;
		protected const int STATE_ASSET_LOADING = 2;
		protected const int STATE_LOADED = 3;
		protected const int STATE_DISPOSED = 4;

		public string Key { get; protected set;}
		protected bool syncLoad;
		protected int State;
		/// <summary>
		/// Wrapper for the loaded result. It stays null if loading failed, and requests are then
		/// handed null.
		/// </summary>
		protected AutoUnloadableAssetBundle Bundle { get; set; }
		protected List<LoadRequest> requestSet { get; set; }
		protected AssetBundleInfo Info;

		/// <summary>
		/// Union of the deps of all registered requests, in first-seen order.
		/// </summary>
		protected List<string> deps; // 依赖的资源Key
		/// <summary>
		/// Cached once every dep reports loaded, so later checks skip the lookup.
		/// </summary>
		protected bool isDepsDone;

		// 外部接口;
		public IResourceLoader(string key, bool syncLoad, bool log)
		{
			this.Key = key;
			this.syncLoad = syncLoad;
            this.requestSet = new List<LoadRequest>();
			this.Bundle = null;
			this.State = STATE_UNLOAD;
			this.deps = new List<string>();
			this.isDepsDone = false;

			Info = ResourceMgr.Instance.GetResInfo(key);
			// A missing Info is fatal only when log is true. Both subclasses pass true, so a key
			// unknown to ResourceMgr throws here.
			if (Info == null && log) {
				throw new NullReferenceException(string.Format("Can't found resource({0})", key));
			}
		}

		public bool IsDone { get { return State == STATE_LOADED; } }
		public bool HasRequest { get { return requestSet.Count != 0; } }
		public int RequestCount { get { return requestSet.Count; } }

		public virtual void Dispose()
		{
			if (State == STATE_DISPOSED) {
				return;
			}
			// state change has to be on the top, or will cause a loop. be careful.
			State = STATE_DISPOSED;

			if (Bundle != null) {
				Bundle.Dispose();
				Bundle = null;
			}	
		}

		/// <summary>
		/// The result is coarse: 0 before loading starts and 1 once loaded. While loading it is 1
		/// only if a bundle already exists, otherwise 0.
		/// </summary>
		public virtual float Progress {
			get {
				CheckState (STATE_DISPOSED);
				if (IsDone) {
					return 1.0f;
				}
				if (State == STATE_UNLOAD) {
					return 0.0f;
				} else if (Bundle != null) {
					return 1.0f;
				} else {
					return 0.0f;
				}
			}
		}

		/// <summary>
		/// Duplicates are logged and ignored. Registering on an already loaded loader delivers the
		/// bundle to this request immediately, inside this call. frist puts the request at the
		/// front, so DoDoneCallback serves it first.
		/// </summary>
		public void RegisterRequest (LoadRequest req, bool frist = false)
		{
			CheckState (STATE_DISPOSED);

			// check repeat request
			if (requestSet.Contains (req)) {
				// ignore this request
				Swift.LogManager.Instance.Error ("Duplicated request is registered from {0}.",req.Key);
				return;
			}

			// register it
			if (frist) {
				requestSet.Insert (0, req);
			} else {
				requestSet.Add (req);
			}

			// fill deps by并集
			if (req.Deps != null) {
				for (int i = 0; i < req.Deps.Length; ++i) {
					if (!deps.Contains (req.Deps [i])) {
						deps.Add (req.Deps [i]);
					}
				}
			}

			// if state isDone, do 
			CheckAllDepsDone (); // 可能isDone提前
			if (IsDone) {
				DoDoneCallback (req);
			}
		}

		public void UnregisterRequest (LoadRequest req)
		{
			CheckState (STATE_DISPOSED);

			if (requestSet.Contains (req)) {
				requestSet.Remove (req);
				return;
			}
		}

		/// <summary>
		/// Returns true only when ResourceLoadMgr reports every dep key as loaded, and true at once
		/// when there are no deps. After it has returned true, deps added later are not rechecked.
		/// </summary>
		public bool CheckAllDepsDone ()
		{
			if(isDepsDone) {
				return true;
			}
			
			for (int i = 0; i < deps.Count; ++i) {
				if (!ResourceLoadMgr.Instance.IsLoaded (deps[i])) {
					return false;
				}
			}
			return isDepsDone = true;
		}

		/// <summary>
		/// Returns whether the loader is loaded after this call. For example, a loader midway
		/// through an async load called with asyn false polls once and returns true if that load
		/// has finished. Otherwise it stops the async load, which returns the state to unloaded,
		/// and runs the synchronous path.
		/// </summary>
		public bool DoLoad(bool asyn = true)
		{
			CheckState (STATE_DISPOSED);

			if (State == STATE_LOADED) {
				return true;
			}
				
			if (!asyn) {
				if (State == STATE_LOADING) {
					if (CheckAsynLoadCompleted ()) {
						return true;
					} else {
						StopAsynLoad ();
					}
				}
				_DoSynLoad ();
				return true;
			}
				
			if (State == STATE_UNLOAD) {
				StartAsynLoad ();
				return false;
			}

			return CheckAsynLoadCompleted ();
		}

		/// <summary>
		/// The state passed in is the one treated as wrong: CheckState(STATE_DISPOSED) logs when
		/// the loader is already disposed, and execution continues.
		/// </summary>
		protected virtual void CheckState (int state)
		{
			if (State == state) {
                Swift.LogManager.Instance.Error ("Cur state {0} of {1} is wrong", State, this.Key);
			}
		}

		protected virtual void DoProgressCallback (LoadRequest _request = null)
		{
			if (_request == null) {
				for (int i = 0; i < requestSet.Count; ++i) {
					requestSet [i].DoWhenProgressed (Progress);
				}
			} else {
				_request.DoWhenProgressed (Progress);
			}
		}

		protected virtual void DoDoneCallback (LoadRequest _request = null)
		{
			if (Bundle == null) {
                Swift.LogManager.Instance.Error ("加载完后，没有AssetBundle{0}", Key);
			}

			if (_request == null) {
				// Iterates a copy, so a DoWhenLoaded callback that registers or unregisters
				// requests does not change the list being enumerated.
				var set = requestSet.ToList ();
				foreach (var req in set) {
					req.DoWhenLoaded (Bundle);
				}
			} else {
				_request.DoWhenLoaded (Bundle);
			}
		}

		/// <summary>
		/// The state is set to loaded before the callbacks run, even if StartSynLoad failed to
		/// create a bundle.
		/// </summary>
		protected void _DoSynLoad ()
		{
			StartSynLoad ();
			State = STATE_LOADED;
			DoDoneCallback ();
		}

		// implets
		protected abstract void StartSynLoad ();
		protected abstract void StartAsynLoad ();
		protected abstract bool CheckAsynLoadCompleted ();
		protected abstract void StopAsynLoad ();
	}

	public class ResourcesLoader : IResourceLoader
	{
		/// <summary>
		/// Pending Resources.LoadAsync operation. It is null before the first async start and after
		/// StopAsynLoad.
		/// </summary>
		UnityEngine.ResourceRequest resReq;

		public ResourcesLoader (string key, bool syncLoad) : base (key, syncLoad, true)
		{
		}

		public override void Dispose ()
		{
			if (State == STATE_DISPOSED) {
				return;
			}

			base.Dispose ();
		}

		protected override bool CheckAsynLoadCompleted ()
		{
			if (resReq != null && resReq.isDone) {
				if (null == resReq.asset) {
					Swift.LogManager.Instance.Error ("Failed to Load Asset {0} asynced.", Info.assetBundleName);
				} else {
					Bundle = new AutoUnloadableAssetBundle (resReq.asset, Info);
				}
				// A failed load still leaves the loader loaded, and callbacks receive a null
				// bundle.
				State = STATE_LOADED;
				DoDoneCallback ();
				return true;
			} else {
				DoProgressCallback ();
				return false;
			}
		}

		protected override void StopAsynLoad ()
		{
			if (resReq != null) {
				resReq = null;
				if (Bundle != null) {
					Bundle.Dispose ();
				}
			}
			State = STATE_UNLOAD;
		}

		/// <summary>
		/// Resources paths carry no file extension, so the suffix is stripped: "ui/main.unity3d"
		/// becomes "ui/main".
		/// </summary>
		private static readonly string RES_SUFFIX = ".unity3d";
		protected override void StartSynLoad ()
		{
			string path = Info.assetBundleName;
			if (path.EndsWith (RES_SUFFIX)) {
				path = path.Substring (0, path.Length - RES_SUFFIX.Length);
			}
			UnityEngine.Object resInfo = UnityEngine.Resources.Load (path, typeof(UnityEngine.Object));
			if (null == resInfo) {
				Swift.LogManager.Instance.Error ("Failed to load {0} synced.", path);
			} else {
				Bundle = new AutoUnloadableAssetBundle (resInfo, Info);
			}
		}

		protected override void StartAsynLoad ()
		{
			State = STATE_LOADING;
			string path = Info.assetBundleName;
			if (path.EndsWith (RES_SUFFIX)) {
				path = path.Substring (0, path.Length - RES_SUFFIX.Length);
			}
			resReq = UnityEngine.Resources.LoadAsync (path, typeof(UnityEngine.Object));
			if (resReq == null) {
				Swift.LogManager.Instance.Error ("Failed to Load {0} asynced.", path);
			}
		}
	}

	public class WWWResourceLoader : IResourceLoader
	{
		/// <summary>
		/// Default retry budget, copied into each loader at construction. Changing it affects only
		/// loaders created afterwards.
		/// </summary>
		public static int tryTimes = 5;

		protected WWW WWW = null;

		private int _tryTimes;

		public WWWResourceLoader (string key, bool syncLoad) : base (key, syncLoad, true)
		{
			this._tryTimes = tryTimes;
		}

		public override void Dispose ()
		{
			if (State == STATE_DISPOSED) {
				return;
			}

			if (WWW != null) {
				WWW.Dispose ();
				WWW = null;
			}

			base.Dispose ();
		}

		protected override bool CheckAsynLoadCompleted ()
		{
			if (WWW.isDone) {
				string exception = null;
				// A finished download with neither a bundle nor an error is polled again. With a
				// budget of 5, _tryTimes drops to 4, 3, 2 and 1, returning false each time, and
				// the fifth such poll reaches 0 and builds the failure message. The WWW is not
				// restarted between polls.
				if (null == WWW.assetBundle && WWW.error == null) {
					if (--_tryTimes > 0) {
						return false;
					}
					exception = string.Format ("[WWW Load Exception] WWW.IsDone={0}, WWW.assetBundle={1}, WWW.progress={2}, WWW.byts={3}, WWW.bytes.Length={4}, WWW.error={5}, file={6}"
						, WWW.isDone, WWW.assetBundle, WWW.progress, WWW.bytes, WWW.bytes!=null?WWW.bytes.Length:0, WWW.error, Info.assetBundleName);
				}
				// When WWW reports an error, exception stays null and bundle creation is still
				// attempted. Any exception thrown there is logged and leaves Bundle null.
				if (exception == null) {
					try {
						Bundle = new AutoUnloadableAssetBundle (WWW, Info);
					} catch (Exception ex) {
						Swift.LogManager.Instance.Exception (ex);
						Bundle = null;
					}
				} else {
					Swift.LogManager.Instance.Error (exception);
				}
				// The WWW is released whether or not a bundle was made. The loader then counts as
				// loaded, so waiting requests are always answered.
				WWW.Dispose ();
				WWW = null;
				State = STATE_LOADED;
				DoDoneCallback ();
				return true;
			} else {
				DoProgressCallback ();
				return false;
			}
		}

		protected override void StopAsynLoad ()
		{
			if (WWW != null) {
				if (!WWW.isDone) {
					Swift.LogManager.Instance.Warning ("[Asset Dispose] WWW is not done from {0}", Key);
				}
				if (WWW.isDone && null != WWW.assetBundle) {
					// Unload(false) frees the bundle's data but keeps objects already loaded from
					// it.
					WWW.assetBundle.Unload (false);
				}
				WWW.Dispose ();
				WWW = null;
			}
			// Resetting to unloaded lets DoLoad's synchronous path start over.
			State = STATE_UNLOAD;
		}

		protected override void StartSynLoad()
		{
			Swift.LogManager.Instance.Debug ("Load {0} synced.", Info.assetBundleName);
			// The synchronous path reads the bundle bytes through ResourceMgr instead of the patch
			// or streaming paths used by the async load.
			var data = ResourceMgr.Instance.ReadBytes (Info.assetBundleName);
			Bundle = new AutoUnloadableAssetBundle (data, Info);
		}

		protected override void StartAsynLoad()
		{
			Swift.LogManager.Instance.Debug ("Load {0} asynced.", Info.assetBundleName);
			State = STATE_LOADING;

			// 寻找本地补丁
			if (ResourceMgr.Instance.ExistInLocalPatch ("AllRes/" + Info.assetBundleName)) {
				WWW = new WWW("file://" + ResourcePathUtil.LocalPatchPath + "/AllRes/" + Info.assetBundleName);
			} else {
				WWW = new WWW(ResourcePathUtil.StreamingAssetsPath + "/AllRes/" + Info.assetBundleName);
			}
		}
	}
}
