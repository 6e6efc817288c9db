/*
 * Wraps a Unity AssetBundle with a per-name cache of loaded assets and can release the bundle as
 * soon as its main asset is loaded. Bit 0 of abType set means the bundle is kept. The other bits,
 * read at construction, pick what Preload loads up front. Four constructors take bytes, a WWW, a
 * ready AssetBundle, or a single Object; the last has no bundle and stores the object under
 * "main". Load answers from the cache first and caches every result it fetches. Dispose clears the
 * cache and unloads any bundle still held, keeping the objects already loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace MileTro
{
    /// <summary>
    /// 对于unity AssetBundle的封装，资源一次性加载完毕，所有子资源永久有效
    /// 资源包载入方式为：类型
    /// </summary>
	public class AutoUnloadableAssetBundle
	{
        // Unity资源包
        private AssetBundle ab;
        // 已经载入的资源
        private Dictionary<string, UnityEngine.Object> dic;
        // 主资源名称
        private string main;
        // 资源包类型-具体见AssetBundleType.cs内描述，最低位为1时表示不自动释放
        private int abType;

        /// <summary>
        /// 通过流创建AB
        /// </summary>
        /// <param name="bs"></param>
        /// <param name="info"></param>
        public AutoUnloadableAssetBundle(byte[] bs, AssetBundleInfo info)
        {
			dic = new Dictionary<string, Object>();
            ab = AssetBundle.LoadFromMemory(bs);
            abType = info.abType;
            main = info.main;
			Preload();
        }

        /// <summary>
        /// 通过www创建AB
        /// </summary>
        /// <param name="www"></param>
        /// <param name="info"></param>
        public AutoUnloadableAssetBundle(WWW www, AssetBundleInfo info)
        {
            dic = new Dictionary<string, Object>();
            ab = www.assetBundle;
			if(null == ab && null != info)
			{
				Swift.LogManager.Instance.Error("asset load failed and reload, path: "+info.assetBundleName);
			}
            abType = info.abType;
            main = info.main;
			Preload();
        }

        /// <summary>
        /// 通过AB创建AB
        /// </summary>
        /// <param name="ab"></param>
        /// <param name="info"></param>
        public AutoUnloadableAssetBundle(AssetBundle ab, AssetBundleInfo info)
        {
            dic = new Dictionary<string, Object>();
            this.ab = ab;
            abType = info.abType;
            main = info.main;
            Preload();
        }

        /// <summary>
        /// 通过Object加载AB资源
        /// </summary>
        /// <param name="ob"></param>
        /// <param name="info"></param>
        public AutoUnloadableAssetBundle(Object ob, AssetBundleInfo info)
        {
            dic = new Dictionary<string, Object>();
            ab = null;
            abType = info.abType;
            // No bundle exists here, so the main asset can only be served from the cache under the
            // name "main".
            main = "main";
            dic.Add(main, ob);
        }

        /// <summary>
        /// ab包释放的方法
        /// </summary>
		public void Dispose()
		{
			// Unload(false) releases the bundle, but assets already handed out stay valid even
			// after the cache is cleared.
			dic.Clear();
			if (ab != null)
			{
			    ab.Unload(false);
				ab = null;
			}
		}

        /// <summary>
        /// 资源预加载
        /// </summary>
		private void Preload()
		{
			// The low bit is masked off first, e.g. abType 3 gives 2 (keep bundle) and preloads
			// the main asset. Type 8 calls LoadAll, which throws unless bit 0 is set, so it needs
			// abType 9. Type 14 loads the main asset as a RuntimeAnimatorController. Types not
			// listed preload nothing.
			int ty = this.GetExplicitType();
			if (ty == 2)
			{
				this.Load(main, typeof(Object));
			}
			else if (ty == 8)
			{
				this.LoadAll();
			}
            else if (ty == 14)
            {
                this.Load(main, typeof(RuntimeAnimatorController));
            }
            else if (ty == 16)
            {
                this.Load(main, typeof(Object));
            }
        }

        /// <summary>
        /// AB是否允许自动释放
        /// </summary>
        /// <returns>The auto unload.</returns>
		private bool CanAutoUnload()
		{
			// Bit 0 clear means auto-unload is allowed, e.g. 8 gives true and 9 gives false.
			return (abType & 1) == 0;
		}

        /// <summary>
        /// 获得AB类型
        /// </summary>
		private int GetExplicitType()
		{
			// ~0x01 clears only bit 0, e.g. 15 becomes 14.
			return abType & (~0x01);
		}

        /// <summary>
        /// 加载AB包里面所有资源
        /// </summary>
        /// <returns>The all.</returns>
		public Object[] LoadAll()
		{
			if (CanAutoUnload())
			{
				// Only bundles marked to stay loaded may enumerate every asset.
				throw new System.Exception("类型为 DONT_UNLOAD 的AB才允许执行 LoadAll 操作。");
			}
			return this.ab.LoadAllAssets();
		}

        /// <summary>
        /// 加载AB包里mainasset资源
        /// </summary>
		public Object mainAsset
		{
			get
			{
				int ty = this.GetExplicitType();
				if (ty == 0)
				{
					return Load(this.main, typeof(Object));
				}
				else
				{
					return Load(this.main, typeof(Object));
				}
			}
		}

        /// <summary>
        /// 异步加载
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
		public AssetBundleRequest LoadAsync(string name, System.Type type)
		{
			return this.ab.LoadAssetAsync(name, type);
		}

        /// <summary>
        /// 根据资源名与资源类型加载资源
        /// 当AB类型未标记为不自动释放时，加载主资源后会自动释放AB包。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
		public Object Load(string name, System.Type type)
		{
			// A cached entry, including a null stored after a failed LoadAsset, is returned only
			// when it fits the requested type. Otherwise the result is null with no retry, e.g.
			// main cached as a Texture2D and requested as a GameObject gives null.
			if (this.dic.TryGetValue(name, out var ob))
			{
                if (ob != null && type.IsAssignableFrom(ob.GetType()))
                    return ob;
                else
                    return null;
			}
			// Uncached names are read from ab, so they need the bundle still held. After an
			// auto-unload, only cached names can be served.
			ob = this.ab.LoadAsset(name, type);
			// Add cannot collide, because TryGetValue has just missed; the result is cached even
			// when it is null.
			this.dic.Add(name, ob);
			// Loading the main asset of an auto-unload bundle releases the bundle at once;
			// Unload(false) keeps the asset just loaded alive.
			if (name == this.main && this.CanAutoUnload())
			{
				this.ab.Unload(false);
				this.ab = null;
			}
			return ob;
		}

        /// <summary>
        /// 实例化主资源object资源
        /// </summary>
		public GameObject InstantiateObject()
		{
            Object ob = mainAsset;
            // Returns a fresh clone of the main asset; a null or non-GameObject main asset throws
            // instead.
            if (ob != null && ob is GameObject)
            {
                return GameObject.Instantiate(ob) as GameObject;
            }
            throw new Exception(string.Format("mainAsset:{0}类型不是GameObject，不允许执行InstantiateObject操作", ob));
        }
    }
}
