/*
 * Steps the player through a fixed series of tutorial pages for one of two modes, one page at a
 * time. SetData picks the mode, shows that mode's root object and first page, and starts a
 * coroutine that reveals the next button. Each next click raises reviewIndex, and ShowReview swaps
 * the previous page for the following one. On the last page the next button gives way to the close
 * button, which closes the dialog and then runs the callback passed to SetData.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// 教学合成界面
    /// </summary>
    public class TutorialCombineDlg : MonoBehaviour
    {
        /// <summary>
        /// Zero-based page position within the current mode; only OnNextBtn raises it and
        /// ShowReview reads it.
        /// </summary>
        private int reviewIndex;
        private int model;
        private GameObject model1;
        private GameObject model2;
        private GameObject m1_attack_1_1;
        private GameObject m1_craft_1_2;
        private GameObject m1_craft_2_2;
        private GameObject m2_attack_1_2;
        private GameObject m2_attack_2_2;
        private GameObject m2_craft_1_2;
        private GameObject m2_craft_2_2;
        private GameObject nextBtn;
        private GameObject closeBtn;
        private Action onComplete;

        /// <summary>
        /// ShowReview and the handlers use these references without null checks, so every named
        /// control must exist on the UICtrlPair.
        /// </summary>
        private void Awake()
        {
            var ctrl = GetComponent<UICtrlPair>();
            model1 = ctrl.GetCtrl("Model1");
            model2 = ctrl.GetCtrl("Model2");
            m1_attack_1_1 = ctrl.GetCtrl("Model1_Attack_1/1");
            m1_craft_1_2 = ctrl.GetCtrl("Model1_Craft_1/2");
            m1_craft_2_2 = ctrl.GetCtrl("Model1_Craft_2/2");
            m2_attack_1_2 = ctrl.GetCtrl("Model2_Attack_1/2");
            m2_attack_2_2 = ctrl.GetCtrl("Model2_Attack_2/2");
            m2_craft_1_2 = ctrl.GetCtrl("Model2_Craft_1/2");
            m2_craft_2_2 = ctrl.GetCtrl("Model2_Craft_2/2");
            nextBtn = ctrl.GetCtrl("NextBtn");
            closeBtn = ctrl.GetCtrl("CloseBtn");
            nextBtn.GetComponent<Button>().onClick.AddListener(OnNextBtn);
            closeBtn.GetComponent<Button>().onClick.AddListener(OnCloseBtn);
        }

        private void Start()
        {
            // The field already defaults to 0, so page 0 is shown whether SetData runs before or
            // after Start.
            reviewIndex = 0;
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="model">1攻击模式 2防守模式</param>
        public void SetData(int model, Action onComplete)
        {
            this.model = model;
            this.onComplete = onComplete;
            // Only the chosen mode's root is active; a model other than 1 or 2 leaves both hidden,
            // and ShowReview then shows no page.
            model1.SetActive(1 == model);
            model2.SetActive(2 == model);
            ShowReview();

            // The button is activated only when the coroutine resumes after its yield, so it
            // appears after the first page rather than together with it.
            StartCoroutine(ShowNextBtn());
        }

        private IEnumerator ShowNextBtn()
        {
            yield return 0.2f;
            nextBtn.SetActive(true);
        }

        /// <summary>
        /// 点击下一步按钮
        /// </summary>
        private void OnNextBtn()
        {
            // The index can count past the last case, but the last page hides this button, so no
            // further click arrives.
            reviewIndex++;
            ShowReview();
        }

        private void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("TutorialCombineDlg");
            if (null != onComplete)
            {
                onComplete();
            }
        }

        private void ShowReview()
        {
            // Mode 1 has three pages (indices 0 to 2) and mode 2 has four (0 to 3); each case
            // hides the page the previous case showed, so one page stays active when steps run in
            // order.
            if (1 == model)
            {
                switch (reviewIndex)
                {
                    case 0:
                        //跳转到第一页
                        m1_attack_1_1.SetActive(true);
                        break;
                    case 1:
                        //跳转到第二页
                        m1_attack_1_1.SetActive(false);
                        m1_craft_1_2.SetActive(true);
                        break;
                    case 2:
                        //跳转到第三页
                        m1_craft_1_2.SetActive(false);
                        m1_craft_2_2.SetActive(true);
                        // On mode 1's last page the close button replaces the next button and ends
                        // the tutorial through OnCloseBtn.
                        nextBtn.SetActive(false);
                        closeBtn.SetActive(true);
                        break;
                }
            }
            else if (2 == model)
            {
                switch (reviewIndex)
                {
                    case 0:
                        //跳转到第一页
                        m2_attack_1_2.SetActive(true);
                        break;
                    case 1:
                        //跳转到第二页
                        m2_attack_1_2.SetActive(false);
                        m2_attack_2_2.SetActive(true);
                        break;
                    case 2:
                        //跳转到第三页
                        m2_attack_2_2.SetActive(false);
                        m2_craft_1_2.SetActive(true);
                        break;
                    case 3:
                        //跳转到第四页
                        m2_craft_1_2.SetActive(false);
                        m2_craft_2_2.SetActive(true);
                        nextBtn.SetActive(false);
                        closeBtn.SetActive(true);
                        break;
                }
            }
        }
    }
}
