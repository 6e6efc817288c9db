/*
 * Shows a pooled life-number object: Load takes a named instance from CFCob.Pool, parents it under
 * this object and links its LifeNumberBhr so its end of play reaches onPlayEnd. The setters pass
 * color, value and property on to that behaviour, and Clean gives the instance back to the pool
 * under the same name. Awake must run before Load, because Load parents onto the transform Awake
 * caches.
 */
namespace MileTro
{
    using System;
    using Ixvera.Common;
    using Swift;
    using UnityEngine;

    public class CLifeNumber : CObject
    {
        public Action<CLifeNumber> onPlayEnd;
        private string numberName;
        private GameObject numberObj;
        private LifeNumberBhr lifeNumberBhr;
        private Transform transCache;

        public CLifeNumber()
        {
            this.numberName = string.Empty;
        }

        private void Awake()
        {
            this.transCache = base.transform;
        }

        public override void Clean()
        {
            if (null != CFCob.Pool)
            {
                CFCob.Pool.ReleaseObject(this.numberName, this.numberObj);
            }
        }

        public void Load(string name)
        {
            string objName = name;
            // The name is kept because Clean must release the object under the same key it was
            // taken with.
            this.numberName = objName;
            this.numberObj = CFCob.Pool.GetObject(objName);
            if (null == this.numberObj)
            {
                LogManager.Instance.Error("can not get lifeNumber in pools: " + this.numberName);
                // With no pooled object, PlayEnd is raised at once, so the owner hears the same
                // end signal as after a normal play.
                this.PlayEnd();
            }
            else
            {
                this.numberObj.SetActive(true);
                Transform tr = this.numberObj.transform;
                tr.SetParent(this.transCache);
                GameObjectUtil.Normalize(tr);
                this.lifeNumberBhr = this.numberObj.GetComponent<LifeNumberBhr>();
                if (!(null != this.lifeNumberBhr))
                {
                    LogManager.Instance.Error(string.Format("lifebar {0} must add component: LifeBarBhr", this.numberName));
                    this.PlayEnd();
                }
                else
                {
                    // Finishing the effect calls back through this wrapper, so listeners get this
                    // CLifeNumber rather than the behaviour.
                    this.lifeNumberBhr.onPlayEnd = () => this.PlayEnd();
                }
            }
        }

        public void SetColor(Color c)
        {
            // Each setter does nothing while no behaviour is held.
            if (null != this.lifeNumberBhr)
            {
                this.lifeNumberBhr.SetColor(c);
            }
        }

        public void SetValue(long value)
        {
            if (null != this.lifeNumberBhr)
            {
                this.lifeNumberBhr.SetNumber(value);
            }
        }

        public void SetProperty(bool isCritical, PropertyType property)
        {
            if (null != this.lifeNumberBhr)
            {
                this.lifeNumberBhr.SetProperty(isCritical, property);
            }
        }

        private void PlayEnd()
        {
            if (null != this.onPlayEnd)
            {
                // Passing this lets one handler serve many instances.
                this.onPlayEnd(this);
            }
        }
    }
}
