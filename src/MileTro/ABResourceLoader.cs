/*
 * Loads one asset bundle file and wraps it in an AutoUnloadableAssetBundle stored in Bundle. The
 * file is read from the local patch directory when ResourceMgr reports it there, and from
 * streaming assets otherwise. The synchronous path loads at once. The asynchronous path starts a
 * request in StartAsynLoad, and CheckAsynLoadCompleted is then polled: it reports progress until
 * the request finishes, then marks the loader Complete and fires the done callback. StopAsynLoad
 * drops any pending request and puts the state back to Wait.
 */
using MileTroUtils;
using UnityEngine;

namespace MileTro
{
	/// <summary>
	/// 资源加载器
	/// </summary>
	public class ABResourceLoader : IResourceLoader
	{
		private AssetBundleCreateRequest abRequest;

		public ABResourceLoader(string key, bool syncLoad) : base(key, syncLoad, true)
		{
		}

		public override void Dispose ()
		{
			// A loader in the Faild state skips the base Dispose entirely.
			if (State != LoadState.Faild) 
			{
				if (null != abRequest) 
				{
					abRequest = null;
				}
				base.Dispose ();
			} 
		}

		protected override bool CheckAsynLoadCompleted ()
		{
			if (abRequest.isDone)
			{
				var wrappedAssetBundle = abRequest.assetBundle;
				// A null bundle is only logged, and the state still becomes Complete with the done
				// callback fired, so Bundle is not assigned in that case.
				if (null != wrappedAssetBundle)
				{
					Bundle = new AutoUnloadableAssetBundle(wrappedAssetBundle, this.Info);
				}
				else
				{					
                    Swift.LogManager.Instance.Error("Failed to load AssetBundle {0}", this.Key);
				}
				abRequest = null;
				State = LoadState.Complete;
				DoDoneCallback(null);
				return true;
			}
			else
			{
				DoProgressCallback(null);
				return false;
			}
		}

		protected override void StopAsynLoad ()
		{
			if (null != abRequest)
            {
                // Only a finished request has a bundle to release; Unload(false) frees the bundle
                // but keeps any assets already loaded from it.
                if (abRequest.isDone)
                {
                    abRequest.assetBundle.Unload(false);
                }
                abRequest = null;
            }
			State = LoadState.Wait;
		}

		protected override void StartSynLoad ()
		{
            Swift.LogManager.Instance.Debug("Load {0} synced.", Info.assetBundleName);
            AssetBundle ab = null;
            // The patch check uses the relative path, e.g. bundle name "ui" probes "AllRes/ui"
            // and, if present, loads LocalPatchPath + "/AllRes/ui".
            if (ResourceMgr.Instance.ExistInLocalPatch("AllRes/" + Info.assetBundleName))
            {
                ab = AssetBundle.LoadFromFile(ResourcePathUtil.LocalPatchPath + "/AllRes/" + Info.assetBundleName);
            }
            else
            {
                ab = AssetBundle.LoadFromFile(ResourcePathUtil.StreamingAssetsPath + "/AllRes/" + Info.assetBundleName);
            }
            // Unlike the asynchronous path, this method itself neither sets State nor invokes the
            // done callback.
            Bundle = new AutoUnloadableAssetBundle(ab, Info);
        }

		protected override void StartAsynLoad ()
		{
            Swift.LogManager.Instance.Debug("Load {0} asynced.", Info.assetBundleName);
            State = LoadState.Loading;
			if (ResourceMgr.Instance.ExistInLocalPatch("AllRes/" + Info.assetBundleName))
            {
				abRequest = AssetBundle.LoadFromFileAsync(ResourcePathUtil.LocalPatchPath + "/AllRes/" + Info.assetBundleName);
            }
            else
            {
				abRequest = AssetBundle.LoadFromFileAsync(ResourcePathUtil.StreamingAssetsPath + "/AllRes/" + Info.assetBundleName);
            }
        }
    }
}
