/*
 * Shows or hides a dialog either by toggling its GameObject or, in CanvasGroup style, by making it
 * invisible while keeping it active and cutting off its input. Awake caches the components, so
 * SetActiveByStyle must not be called before it.
 */
using DG.Tweening;
using Ixvera.Gs;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace MileTro
{
    [RequireComponent(typeof(UICtrlPair))]
    public class DlgScript : MonoBehaviour
    {
        [Comment("Dlg做出其它隐藏类型")]
        public DlgActiveStyle activeStyle = DlgActiveStyle.SetActive;

        #region MonoBehaviour
        private CanvasGroup cg;      // 画布组
        private GameObject go;       // 本身
        private GraphicRaycaster grahicRayCaster;   // 射线检测，由于禁止掉canvasgroup后还可以射线检测，所以需要阻止一下输入
        protected virtual void Awake()
        {
            go = gameObject;

            cg = go.GetComponent<CanvasGroup>();
            grahicRayCaster = go.GetComponent<GraphicRaycaster>();
        }

        // 设置通过动作方式，如果需要手动编辑每一个动作的效果，可以实现此接口
        protected virtual void OnSetActiveByStyle(bool active)
        {
        }
        #endregion

        #region for General
        public void SetActiveByStyle(bool active)
        {
            switch (activeStyle)
            {
                case DlgActiveStyle.SetActive:
                    go.SetActive(active);
                    break;
                // Alpha alone leaves the dialog clickable, so raycast blocking and the
                // GraphicRaycaster are switched together with it.
                case DlgActiveStyle.CanvasGroup:
                    if (null != cg)
                    {
                        if (active)
                        {
                            cg.alpha = 1.0f;
                            cg.blocksRaycasts = true;
                            grahicRayCaster.enabled = true;
                        }
                        else
                        {
                            cg.alpha = 0.0f;
                            cg.blocksRaycasts = false;
                            grahicRayCaster.enabled = false;
                        }

                        // The subclass hook runs only in this branch and only when a CanvasGroup
                        // was found; SetActive style never calls it.
                        OnSetActiveByStyle(active);
                    }
                    break;
                // Any other style leaves the dialog unchanged.
                default:
                    break;
            }
        }
        #endregion
    }
}
