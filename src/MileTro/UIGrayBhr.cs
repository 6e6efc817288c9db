/*
 * Switches UI Images between CommonLoader's shared gray and normal materials, either on this
 * object's own Image or on every Image under it, as containChild chooses when Awake runs.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MileTro {

    public class UIGrayBhr:MonoBehaviour {

        public bool containChild;

        Image graphic = null;
        Image[] all;
        void Awake()
        {
            if (containChild)
            {
                // Children are collected only once here, so Images added later are not changed by
                // EnableGray.
                all = this.GetComponentsInChildren<Image>();
            }
            else
            {
                graphic = this.GetComponent<Image>();
            }

            // Every covered Image starts with the normal material.
            this.EnableGray(false);
        }

        /// <summary>
        /// 设置对象置灰
        /// </summary>
        public void EnableGray(bool enable)
        {
            if (containChild)
            {
                if (all != null)
                {
                    for (int i = 0; i < all.Length; i++)
                    {
                        all[i].material = enable ? CommonLoader.Instance.UIGrayImageMat : CommonLoader.Instance.UIImageMat;
                    }
                }
            }
            else
            {
                if (null != graphic)
                    graphic.material = enable? CommonLoader.Instance.UIGrayImageMat : CommonLoader.Instance.UIImageMat;
            }
        }
    }
}
