/*
 * Shows a banner for up to three achievements completed during combat, and hands its visibility to
 * an Animator driven by the integer parameter "state". Show fills and activates one item per
 * achievement, sizes the back panel to fit and sets state to 1. Clean and OnEffectPlayEnd set
 * state back to 0, and Clean also sets the CanvasGroup alpha to 0 and recentres the back panel.
 * Awake must run before Show, because Show uses the cached controls without null checks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace MileTro
{
    /// <summary>
    /// 战斗成就触发控制器：
    /// 战斗过程中完成了成就条件，在顶部显示一个横幅，然后淡出。
    /// </summary>
    /// 
    [Hotfix]
    public class CombatAchievementCtrl : MonoBehaviour
    {
        RectTransform backRt;
        Animator anim;
        CanvasGroup cg;            // 动画是通过设置CanvasGroup.alpha制作的

        GameObject item1;          // 第一个
        GameObject item2;          // 第二个
        GameObject item3;          // 第三个

        private void Awake()
        {
            // Controls are looked up by name through UICtrlPair, so these names must match the
            // controls registered on the prefab.
            UICtrlPair pair = GetComponent<UICtrlPair>();
            backRt = pair.GetCtrlComponent<RectTransform>("Back");
            item1 = pair.GetCtrl("Item1");
            item2 = pair.GetCtrl("Item2");
            item3 = pair.GetCtrl("Item3");

            anim = GetComponent<Animator>();
            cg = GetComponent<CanvasGroup>();
        }

        /// <summary>
        /// 清理
        /// </summary>
        public void Clean()
        {
            if (null != anim)
            {
                anim.SetInteger("state", 0);
            }

            if (null != cg)
            {
                cg.alpha = 0;
            }

            if (null != backRt)
            {
                backRt.anchoredPosition = Vector2.zero;
            }
        }

        /// <summary>
        /// 显示触发成就名称
        /// </summary>
        public void Show(List<Ixvera.Gs.AchievementBase> ls)
        {
            // Items past the list length are hidden and entries beyond the third are never shown;
            // an empty list hides all three items.
            item1.SetActive(ls.Count >= 1);
            item2.SetActive(ls.Count >= 2);
            item3.SetActive(ls.Count >= 3);

            if (ls.Count >= 1)
            {
                SetItemInfo(item1, ls[0]);
            }

            if (ls.Count >= 2)
            {
                SetItemInfo(item2, ls[1]);
            }

            if (ls.Count >= 3)
            {
                SetItemInfo(item3, ls[2]);
            }

            Vector2 size = backRt.sizeDelta;
            // Height is 50 per item plus 50, so one achievement gives 100 and three give 200; the
            // width is kept.
            size.y = ls.Count * 50 + 50;        // 横幅根据项目动态调整大小
            backRt.sizeDelta = size;
            backRt.anchoredPosition = Vector2.zero;

            if (null != anim)
            {
                anim.SetInteger("state", 1);
            }
        }

        // 设置成就信息
        private void SetItemInfo(GameObject go, Ixvera.Gs.AchievementBase ach)
        {
            UICtrlPair pair = go.GetComponent<UICtrlPair>();

            Text desc = pair.GetCtrlComponent<Text>("Desc");
            // The text is the achievement's own description, a space, then the localized "Done"
            // value.
            desc.text = ach.BuildDesc() + " " + LanguageMgr.Instance.GetValue("Done"); ;
        }

        // 播放结束
        void OnEffectPlayEnd()
        {
            // Setting state back to 0 means a later Show, which sets 1, changes the parameter
            // again.
            if (null != anim)
            {
                anim.SetInteger("state", 0);
            }
        }

    }

}
