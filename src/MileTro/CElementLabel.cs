/*
 * Shows a countdown number and icon over a board element and keeps the label at the element's
 * position. SetData binds an element, copies its local position and calls Refresh. After that,
 * LateUpdate keeps the label following the element every frame. Refresh picks which lifetime to
 * show from the element's block data, and ShowInfo draws it with the icon and the optional
 * animation. Awake must run before any other method, since every field it fills is used by them.
 */
namespace MileTro
{
    using UnityEngine;
    using UnityEngine.UI;

    public class CElementLabel : CObject
    {
        private Text labelTxt;
        private UnityEngine.UI.Image lifeIcon;
        private RectTransform lifeIconTrans;
        private GameObject animOb;
        private CElement element;
        private Transform elementTrans;
        private Transform transCache;
        private RectTransform labelRect;
        private Vector2 bigSize = new Vector2(150f, 150f);
        private Vector2 smallSize = new Vector2(120f, 120f);
        private Vector3 bigScale = Vector3.one;
        private Vector3 smallScale = new Vector3(0.95f, 0.95f, 0.95f);
        private Vector2 bombIconPos = new Vector2(20f, 25f);
        private Vector2 normalIconPos = new Vector2(20f, 20f);

        /// <summary>
        /// Looks up the child controls by name through UICtrlPair. Until this runs, the fields are
        /// null and every other method would fail.
        /// </summary>
        private void Awake()
        {
            UICtrlPair component = base.GetComponent<UICtrlPair>();
            this.labelTxt = component.GetCtrlComponent<Text>("LabelText");
            this.labelRect = component.GetCtrlComponent<RectTransform>("Label");
            this.lifeIcon = component.GetCtrlComponent<UnityEngine.UI.Image>("Icon");
            this.lifeIconTrans = this.lifeIcon.GetComponent<RectTransform>();
            this.animOb = component.GetCtrl("Anim");
            this.transCache = base.transform;
        }

        /// <summary>
        /// Hides the text, icon and animation, then deactivates the object. The bound element and
        /// its transform are not cleared here.
        /// </summary>
        public override void Clean()
        {
            base.Clean();
            this.HideLabel();
            base.gameObject.SetActive(false);
        }

        private void HideLabel()
        {
            this.labelTxt.text = string.Empty;
            this.lifeIcon.enabled = false;
            this.animOb.SetActive(false);
        }

        /// <summary>
        /// Copies only the local position, and skips the assignment when the element has not moved.
        /// LateUpdate runs after Update, so moves made during Update this frame are already
        /// applied.
        /// </summary>
        private void LateUpdate()
        {
            if ((null != this.elementTrans) && (this.transCache.localPosition != this.elementTrans.localPosition))
            {
                this.transCache.localPosition = this.elementTrans.localPosition;
            }
        }

        /// <summary>
        /// Checks in priority order: the block's own LifeTime first, then an enabled ExtraData with
        /// a positive LifeTime, otherwise the label is hidden. For example, LifeTime 0 with
        /// ExtraData.LifeTime 4 shows "4" with the prop's icon.
        /// </summary>
        public void Refresh()
        {
            if ((this.element == null) || (this.element.Block == null))
            {
                this.HideLabel();
            }
            else
            {
                Ixvera.Gs.BlockData data = this.element.Block.Data;
                if ((data == null) || data.IsEmpty)
                {
                    this.HideLabel();
                }
                else if (data.LifeTime > 0)
                {
                    this.ShowInfo(data.LifeTime, "时钟倒计时", false);
                }
                else if (data.ExtraData.Enable && (data.ExtraData.LifeTime > 0))
                {
                    // The icon name comes from a table indexed by PropType. PropType 3 also
                    // selects the bomb icon offset and turns on the animation.
                    string iconName = CCombatUtil.ExtraPropLifeIcon[data.ExtraData.PropType];
                    bool isBomb = data.ExtraData.PropType == 3;
                    this.ShowInfo(data.ExtraData.LifeTime, iconName, isBomb);
                }
                else
                {
                    this.HideLabel();
                }
            }
        }

        /// <summary>
        /// A null element or block leaves any earlier binding unchanged. The position is copied
        /// right away so the label is placed before the next LateUpdate.
        /// </summary>
        public void SetData(CElement element)
        {
            if ((null != element) && (null != element.Block))
            {
                this.element = element;
                this.name = element.name;
                this.elementTrans = element.transform;
                this.transCache.localPosition = this.elementTrans.localPosition;
                this.Refresh();
            }
        }

        /// <summary>
        /// A size of 5 selects a 120x120 rect at scale 0.95. Any other value gives 150x150 at scale
        /// 1.
        /// </summary>
        public void SetSize(int size)
        {
            if (size == 5)
            {
                this.labelRect.sizeDelta = this.smallSize;
                this.labelRect.localScale = this.smallScale;
            }
            else
            {
                this.labelRect.sizeDelta = this.bigSize;
                this.labelRect.localScale = this.bigScale;
            }
        }

        private void ShowInfo(int lifeTime, string IconName, bool isBomb)
        {
            this.labelTxt.text = lifeTime.ToString();
            // The sprite is set only when the icon goes from hidden to shown. While the icon stays
            // enabled, later calls update only the text, the position and the animation.
            if (!this.lifeIcon.enabled)
            {
                this.lifeIcon.sprite = UIPublicAtlas.Instance.GetSprite(IconName);
                this.lifeIcon.enabled = true;
                this.lifeIcon.SetNativeSize();
            }
            if (isBomb)
            {
                this.lifeIconTrans.anchoredPosition = this.bombIconPos;
                // The activeSelf checks skip redundant SetActive calls.
                if (!this.animOb.activeSelf)
                {
                    this.animOb.SetActive(true);
                }
            }
            else
            {
                this.lifeIconTrans.anchoredPosition = this.normalIconPos;
                if (this.animOb.activeSelf)
                {
                    this.animOb.SetActive(false);
                }
            }
        }
    }
}
