/*
 * Drives the overlay label over one map block: Awake caches its child controls once, then callers
 * pass BlockData to ShowAmp, ShowLevel and RefreshLife to update the label text, level badge and
 * terrain countdown. The life badge's active flag doubles as its state, so its icon and lava fade
 * are set up only on the call that turns it on, and Clean or ClearLife resets that state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Ixvera.Gs;

namespace MileTro
{
    public class CBlockLabel : CObject
    {
        #region 组件
        public Transform parent;
        private TweenAlpha labelTween;

        private Text labelTxt;
        private RectTransform labelRect;
        private Text debugTxt;

        private GameObject lifeOb;
        private CanvasGroup lifeObCg;
        private Text lifeTxt;
        private Image lifeIcon;

        private GameObject levelOb;
        private Text levelTxt;
        #endregion
        #region 字段
        /// <summary>
        /// Size and scale pairs picked by SetSize: 150 at full scale, or 120 shrunk to 0.95.
        /// </summary>
        private Vector2 bigSize = new Vector2(150, 150);
        private Vector2 smallSize = new Vector2(120, 120);
        private Vector3 bigScale = Vector3.one;
        private Vector3 smallScale = new Vector3(0.95f, 0.95f, 0.95f);
        #endregion //字段

        #region 方法

        public CBlockLabel()
        { }

        /// <summary>
        /// Finds each child by control name through UICtrlPair; most later methods use these caches
        /// without null checks. The parent field must be set before Awake runs, since reparenting
        /// happens here.
        /// </summary>
        private void Awake()
        {
            var ctrl = GetComponent<UICtrlPair>();
            this.labelRect = ctrl.GetCtrlComponent<RectTransform>("Label");
            this.labelTween = ctrl.GetCtrlComponent<TweenAlpha>("AmpOb");

            this.lifeOb = ctrl.GetCtrl("LifeOb");
            this.lifeObCg = lifeOb.GetComponent<CanvasGroup>();

            this.labelTxt = ctrl.GetCtrlComponent<Text>("LabelText");
            this.debugTxt = ctrl.GetCtrlComponent<Text>("DebugText");

            this.lifeTxt = ctrl.GetCtrlComponent<Text>("LifeText");
            this.lifeIcon = ctrl.GetCtrlComponent<Image>("LifeIcon");

            this.levelOb = ctrl.GetCtrl("LevelOb");
            this.levelTxt = ctrl.GetCtrlComponent<Text>("LevelText");

            this.transform.SetParent(parent);
        }

        /// <summary>
        /// Hiding lifeOb here makes the next RefreshLife redo the icon setup.
        /// </summary>
        public override void Clean()
        {
            base.Clean();

            this.debugTxt.text = string.Empty;

            this.lifeTxt.text = string.Empty;
            this.lifeOb.SetActive(false);

            this.levelTxt.text = string.Empty;
            this.levelOb.SetActive(false);
        }

        public void SetSize(int mapSize)
        {
            // Only a map size of exactly 5 takes the small box; any other value, such as 4 or 6,
            // takes the big one.
            if (5 == mapSize)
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

        public void SetDebugInfo(string txt)
        {
            this.debugTxt.text = txt;
        }

        public void SetName(string name)
        {
            this.name = name;
        }

        public void SetPos(Vector3 pos)
        {
            this.transform.localPosition = pos;
        }

        public void ShowAmp(BlockData data)
        {
            // An empty block only blanks the text and leaves the fade where it is.
            if (data.IsEmpty)
            {
                this.labelTxt.text = string.Empty;
                return;
            }

            var str = CFCob.GetBlockLabel(data);
            this.labelTxt.text = str;

            this.labelTween.PlayForward();
        }

        public void HideAmp()
        {
            this.labelTween.PlayReverse();
        }

        public void ShowLevel(BlockData data)
        {
            if (data.IsEmpty)
            {
                this.levelTxt.text = string.Empty;
                this.levelOb.SetActive(false);
                return;
            }

            // A block with a sword shows the sword's level instead of its own.
            var lv = (data.HasSword) ? data.SwordLv : data.Level;

            this.levelTxt.text = LanguageMgr.Instance.FormatValue("BlockLv", lv);
            this.levelOb.SetActive(true);
        }

        public void HideLevel()
        {
            this.levelOb.SetActive(false);
        }

        public void ClearLife()
        {
            this.lifeOb.SetActive(false);
            this.lifeTxt.text = string.Empty;
        }

        public void RefreshLife(BlockData data)
        {
            // For example, LifeTime 3 shows "3"; once it reaches 0, or the terrain is disabled or
            // hides its life, the badge is hidden and blanked.
            if (data.Terrain.Enable && !data.Terrain.HideLife && data.Terrain.LifeTime > 0)
            {
                // Setup runs only when the badge turns on, so later refreshes change just the
                // number.
                if (!this.lifeOb.activeSelf)
                {
                    this.lifeOb.SetActive(true);

                    var ter = data.Terrain.Model;
                    if ("Lava" == ter)
                    {
                        StartCoroutine(ShowLavaLife());
                    }

                    var icon = data.Terrain.Info.baseProp.QueryString("lifeIcon");
                    // Terrain without a lifeIcon property falls back to a fixed default sprite
                    // name.
                    if (string.IsNullOrEmpty(icon))
                    {
                        icon = "时钟倒计时";
                    }

                    this.lifeIcon.sprite = UIPublicAtlas.Instance.GetSprite(icon);
                }

                this.lifeTxt.text = data.Terrain.LifeTime.ToString();
            }
            else if (this.lifeOb.activeSelf)
            {
                this.lifeOb.SetActive(false);
                this.lifeTxt.text = string.Empty;
            }
        }

        /// <summary>
        /// Keeps the lava badge invisible for a quarter second after it turns on, then shows it
        /// fully; a badge without a CanvasGroup skips the fade.
        /// </summary>
        private IEnumerator ShowLavaLife()
        {
            if (null != this.lifeObCg)
            {
                this.lifeObCg.alpha = 0f;
            }

            yield return new WaitForSeconds(0.25f);

            if (null != this.lifeObCg)
            {
                this.lifeObCg.alpha = 1f;
            }
        }
        #endregion //方法
    }
}
