/*
 * Puts an effect prefab under this object and passes its play-end and play-step callbacks on to
 * listeners. LoadEffect takes the instance from the shared pool, or else creates it synchronously
 * through a resource request. It then sets effectOb, effectBhr and Loaded. Clean undoes all of
 * this: it destroys a created instance or returns a pooled one, clears the listeners and restores
 * the holder's transform. A failure in LoadEffect calls PlayEnd, so a listener still hears that
 * the effect is over.
 */
using System;
using Swift;
using UnityEngine;

namespace MileTro
{
    public class CEffect
        : CObject
    {
        [NonSerialized]
        LoadRequest loadRequest;

        [NonSerialized]
        GameObject effectOb;

        [NonSerialized]
        string effectKey;

        [NonSerialized]
        EffectBhr effectBhr;

        // 变换缓存
        Transform transCache;

        // The holder's scale before modifyParentScale changed it, restored by Clean.
        Vector3 scaleBeforeParentScale;
        bool parentScaleModified;

        public CEffect()
        {
            // An empty key means no effect; Clean sets it back to this.
            effectKey = string.Empty;
        }

        public GameObject EffectOb
        {
            get
            {
                return this.effectOb;
            }
        }

        public bool Loaded { get; private set; }

        public string EffectKey
        {
            get
            {
                return this.effectKey;
            }
        }

        void Awake()
        {
            // Clean and LoadEffect use transCache, so they depend on Awake having run first.
            this.transCache = this.transform;
        }

        public override void Clean()
        {
            // A non-null request means effectOb came from Instantiate rather than from the pool,
            // so it is destroyed instead of released.
            if (this.loadRequest != null)
            {
                this.loadRequest.Dispose();
                this.loadRequest = null;

                if (null != this.effectOb)
                {
                    Destroy(this.effectOb);
                    this.effectOb = null;
                }
            }
            else
            {
                // 归还对象
                if (CFCob.Pool != null)
                    CFCob.Pool.ReleaseObject(this.effectKey, this.effectOb);
                this.effectOb = null;
            }

            // Clearing the listeners stops a previous owner from being called during the next use.
            this.onPlayEnd = null;
            this.onPlayStep = null;

            this.effectKey = string.Empty;
            this.effectBhr = null;

            // 状态复位
            this.Loaded = false;
            // Rotation is reset, and a parent scale changed by modifyParentScale is restored.
            this.transCache.localEulerAngles = Vector3.zero;
            if (this.parentScaleModified)
            {
                this.transCache.localScale = this.scaleBeforeParentScale;
                this.parentScaleModified = false;
            }
        }

        /// <summary>
        /// 加载特效
        /// </summary>
        /// <param name="key"></param>
        public void LoadEffect(string key)
        {
            this.effectKey = key;
            // A null or empty key ends the effect at once, and nothing is loaded.
            if (string.IsNullOrEmpty(this.effectKey))
            {
                this.PlayEnd();
                return;
            }

            // The pool is tried first; null means no cached instance for this key.
            var go = CFCob.Pool.GetObject(this.effectKey);
            if (null == go)
            {
                // 同步创建资源
                ResourceMgr.Instance.CreateRequestSyn(key, (req) =>
                {
                    this.loadRequest = req;
                }, (req) =>
                {
                    var asset = req.Load();
                    if (null == asset)
                    {
                        LogManager.Instance.Error("failed to load effect: " + effectKey);
                        return;
                    }
                    go = Instantiate(asset) as GameObject;
                }, null);
            }

            if (null == go)
            {
                LogManager.Instance.Error("can not get effect: " + effectKey);
                this.PlayEnd();
                return;
            }

            this.effectOb = go;
            go.SetActive(true);
            var trans = go.transform;

            // The effect is parented before it is normalized, so the reset applies relative to the
            // holder.
            trans.SetParent(this.transCache);
            GameObjectUtil.Normalize(trans);

            var ElementEffectBhr = go.GetComponent<EffectBhr>();
            if (null == ElementEffectBhr)
            {
                LogManager.Instance.Error(
                    string.Format("Effect {0} must add component: {1}", effectKey, "ElementEffectBhr"));
                this.PlayEnd();
                return;
            }
            this.effectBhr = ElementEffectBhr;

            trans.localScale = ElementEffectBhr.scale;
            // Some effects also rescale their holder. Clean restores that scale later.
            if (ElementEffectBhr.modifyParentScale)
            {
                // This guard keeps the first saved scale when LoadEffect runs twice without Clean.
                // For example, with a holder at (1,1,1), a first effect sets (2,2,2) and a second
                // effect changes it again, but Clean still restores (1,1,1).
                if (!parentScaleModified)
                {
                    scaleBeforeParentScale = transCache.localScale;
                    parentScaleModified = true;
                }
                transCache.localScale = ElementEffectBhr.parentScale;
            }

            // 设置加载完成
            this.Loaded = true;

            // The callbacks are set only on success, so a failed load never calls PlayStep.
            ElementEffectBhr.onPlayEnd = () =>
            {
                this.PlayEnd();
            };
            ElementEffectBhr.onPlayStep = () =>
            {
                this.PlayStep();
            };
        }

        public void SetColor(Color c)
        {
            if (null != this.effectBhr)
                this.effectBhr.SetColor(c);
        }

        /// <summary>
        /// The handler receives this effect, so one shared handler can tell which effect ended.
        /// </summary>
        public Action<CEffect> onPlayEnd;

        public void PlayEnd()
        {
            if (null != this.onPlayEnd)
                this.onPlayEnd(this);
        }

        public Action<CEffect> onPlayStep;
        void PlayStep()
        {
            if (null != this.onPlayStep)
                this.onPlayStep(this);
        }

        public void Shake(float time, float offset)
        {
            if (null != this.effectBhr)
                this.effectBhr.Shake(time, offset);
        }
    }
}
