/*
 * Runs the legend card claim book. Activating the dialog resets the book camera, hides the main
 * dialogs, speeds up time and starts two coroutines: one plays sounds, the other fades in the page
 * panel after a delay. SetDefaultData copies the collect-star reward keys into allKeys and starts
 * at the player's saved key. The last and next buttons step curIndex through these keys and pass
 * each key to the card panel. Page buttons and claiming stay disabled until the delayed reveal;
 * deactivating restores time scale and frame rate and stops tweens and coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace MileTro
{
    public class ClaimLegendCardDlg : DlgScript
    {
        GameObject bookAnimOb;
        Animator bookAnim;
        Transform bookCameraTrans;
        GameObject back;
        GameObject bookPanel;
        CanvasGroup bookPanelCg;
        BookCardPanel cardPanel;
        Button lastPageBtn;
        Button nextPageBtn;
        GraphicRaycaster closeBtnGr;
        Text pageTxt;
        int[] allKeys;
        int curIndex = 0;
        /// <summary>
        /// This camera pose is restored on every activation and deactivation, so the book animation
        /// always starts from the same view.
        /// </summary>
        Vector3 bookCameradefaultPos = new Vector3(0, 7.109191f, 8.074286f);
        Vector3 bookCameradefaultRot = new Vector3(-41.363f, 0f, 0f);
        protected override void Awake()
        {
            base.Awake();
            var ctrl = GetComponent<UICtrlPair>();
            bookAnimOb = ctrl.GetCtrl("BookAnim");
            bookAnim = bookAnimOb.GetComponent<Animator>();
            bookCameraTrans = ctrl.GetCtrlComponent<Transform>("BookCamera");
            bookPanel = ctrl.GetCtrl("BookPanel");
            bookPanelCg = bookPanel.GetComponent<CanvasGroup>();
            cardPanel = ctrl.GetCtrlComponent<BookCardPanel>("CardPanel");
            lastPageBtn = ctrl.GetCtrlComponent<Button>("LastBtn");
            ctrl.GetCtrlComponent<Button>("LastBtn").onClick.AddListener(OnLastPageBtn);
            nextPageBtn = ctrl.GetCtrlComponent<Button>("NextBtn");
            ctrl.GetCtrlComponent<Button>("NextBtn").onClick.AddListener(OnNextPageBtn);
            ctrl.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
            closeBtnGr = ctrl.GetCtrlComponent<GraphicRaycaster>("CloseBtn");
            pageTxt = ctrl.GetCtrlComponent<Text>("Page");
        }

        /// <summary>
        /// Called both for showing (true) and hiding (false); the main dialogs are always switched
        /// to the opposite state.
        /// </summary>
        protected override void OnSetActiveByStyle(bool active)
        {
            ResetBookCamera();
            bookAnimOb.SetActive(active);
            closeBtnGr.enabled = active;
            if (null != bookPanelCg)
            {
                // Alpha is zeroed on both paths, so the panel stays invisible until OnBackClick
                // fades it in.
                bookPanelCg.alpha = 0f;
            }
            DlgMgr.Instance.EnableDlg("MainTopDlg", !active);
            DlgMgr.Instance.EnableDlg("MainDlg", !active);
            if (active)
            {
                // WaitForSeconds uses scaled time, so at 1.1 the 2.5 s wait in DelayDeactive lasts
                // about 2.27 real seconds.
                Time.timeScale = 1.1f;
                MileTroUtils.ApplicationUtil.SetFastFrame();
                bookAnim.enabled = true;
                cardPanel.SetCanGet(false);
                // Disabling the Button components blocks clicks during the animation;
                // RefreshPageState separately controls whether they are visible.
                lastPageBtn.enabled = false;
                nextPageBtn.enabled = false;
                SetDefaultData();
                StartCoroutine(DelayDeactive());
                StartCoroutine(DelayFirstSound());
            }
            else
            {
                Time.timeScale = 1f;
                MileTroUtils.ApplicationUtil.SetNormalFrame();
                ItweenUtils.StopTween(gameObject);
                // Stops DelayDeactive and DelayFirstSound, so a hidden dialog never runs the
                // reveal or resets time later.
                StopAllCoroutines();
            }
        }



        /// <summary>
        /// Keys follow dictionary enumeration order. For example, keys {10, 20, 30} with saved key
        /// 20 give curIndex 1 and page text "2/3"; with no player, or a saved key not in the list,
        /// curIndex stays 0.
        /// </summary>
        void SetDefaultData()
        {
            var rewardsDict = ConfigMgr.Instance.GetCollectStarRewards();
            allKeys = new int[rewardsDict.Count];
            rewardsDict.Keys.CopyTo(allKeys, 0);
            curIndex = 0;
            if (PlayerMgr.Instance.Player != null)
            {
                var playerSaveKey = PlayerMgr.Instance.Player.Profile.CollectStarRewardKey;
                for (int i = 0; i < allKeys.Length; i++)
                {
                    if (playerSaveKey == allKeys[i])
                    {
                        curIndex = i;
                        break;
                    }
                }
            }
        }

        void ResetBookCamera()
        {
            bookCameraTrans.localEulerAngles = bookCameradefaultRot;
            bookCameraTrans.localPosition = bookCameradefaultPos;
        }


        IEnumerator DelayFirstSound()
        {
            yield return new WaitForSeconds(1.35f);
            SoundMgr.Instance.PlayShot("book");
        }

        /// <summary>
        /// After the wait it reveals the page, then returns time scale and frame rate to normal
        /// while the dialog stays open.
        /// </summary>
        IEnumerator DelayDeactive()
        {
            SoundMgr.Instance.PlayShot("BookRun");
            yield return new WaitForSeconds(2.5f);
            OnBackClick();
            Time.timeScale = 1f;
            MileTroUtils.ApplicationUtil.SetNormalFrame();
        }

        void OnLastPageBtn()
        {
            // Stops at the first page; paging does not wrap around.
            if (curIndex > 0)
            {
                curIndex--;
                cardPanel.SetData(GetKeyByIndex(curIndex));
                RefreshPageState();
            }
        }
        /// <summary>
        /// Public way to step forward from outside the dialog, using the same bounds as the next
        /// button.
        /// </summary>
        public void OpenNextPage()
        {
            OnNextPageBtn();
        }

        public void ShowBookAnimOb()
        {
            bookAnimOb.SetActive(true);
        }

        /// <summary>
        /// The Animator is disabled before its object is hidden.
        /// </summary>
        public void HideBookAnimOb()
        {
            bookAnim.enabled = false;
            bookAnimOb.SetActive(false);
        }

        void OnNextPageBtn()
        {
            // With three keys the last valid index is 2, so a click there does nothing.
            if (curIndex < allKeys.Length - 1)
            {
                curIndex++;
                cardPanel.SetData(GetKeyByIndex(curIndex));
                RefreshPageState();
            }
        }

        /// <summary>
        /// At either end the buttons are hidden rather than disabled; for example, curIndex 0 of 3
        /// hides Last, shows Next and prints "1/3".
        /// </summary>
        void RefreshPageState()
        {
            lastPageBtn.gameObject.SetActive(curIndex > 0);
            nextPageBtn.gameObject.SetActive(curIndex < allKeys.Length - 1);
            pageTxt.text = string.Format("{0}/{1}", curIndex + 1, allKeys.Length);
        }

        void OnBackClick()
        {
            // Fades the panel alpha from 0 to 1 over 0.5 seconds, while the page data, claim state
            // and buttons are set at once.
            ItweenUtils.Value0To1(gameObject, 0.5f, (v) =>
             {
                 if (null != bookPanelCg)
                 {
                     bookPanelCg.alpha = v;
                 }
             }).Start();
            cardPanel.SetData(GetKeyByIndex(curIndex));
            cardPanel.SetCanGet(true);
            lastPageBtn.enabled = true;
            nextPageBtn.enabled = true;
            RefreshPageState();
            SoundMgr.Instance.PlayShot("book");
        }

        /// <summary>
        /// An index out of range falls back to the first key.
        /// </summary>
        int GetKeyByIndex(int index)
        {
            if (index >= 0 && index < allKeys.Length)
            {
                return allKeys[index];
            }
            return allKeys[0];
        }

        /// <summary>
        /// Hides the dialog by name through DlgMgr instead of destroying it.
        /// </summary>
        void OnCloseBtn()
        {
            DlgMgr.Instance.EnableDlg("ClaimLegendCardDlg", false);
        }
    }
}
