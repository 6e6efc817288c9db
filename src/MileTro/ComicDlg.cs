/*
 * Plays a comic made of the page objects assigned in pageObs. Each page's ComicPageCtrl gets its
 * index at Start, and ComicMgr's onPageComplete event moves the dialog on to the next page.
 * Clicking the back or finishing past the last page closes it once: a scene change covers the
 * screen, the dialog is made invisible, the world is entered, game music starts and the dialog is
 * closed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Swift.Lib;

namespace MileTro
{
    public class ComicDlg : MonoBehaviour
    {
        public GameObject[] pageObs;
        private GameObject backOb;
        private GameObject clickTip;
        /// <summary>
        /// Set on the first close so a click and the end of the last page can't both start
        /// EnterWorld.
        /// </summary>
        private bool closing;

        void Awake()
        {
            UICtrlPair ctrls = this.GetComponent<UICtrlPair>();
            clickTip = ctrls.GetCtrl("ClickTip");

            backOb = ctrls.GetCtrl("Back");
            ClickTriggerListener.Get(backOb).onPointerClick.AddListener((d) => { this.OnClose(); });

            // Every page completion now reaches OpenNextPage until OnClose or OnDestroy removes
            // it.
            ComicMgr.Instance.onPageComplete += this.OpenNextPage;
        }

        void OnDestroy()
        {
            // OnClose may already have removed the handler; removing a delegate that isn't
            // attached does nothing.
            ComicMgr.Instance.onPageComplete -= this.OpenNextPage;
        }

        // Use this for initialization
        void Start()
        {
            this.SetData();
        }

        void SetData()
        {
            if (pageObs == null)
            {
                return;
            }
            for (int i = 0; i < pageObs.Length; i++)
            {
                if (null != pageObs[i])
                {
                    ComicPageCtrl ctrl = pageObs[i].GetComponent<ComicPageCtrl>();
                    if (null != ctrl)
                    {
                        // The page's index in pageObs, which OpenNextPage later receives back as
                        // lastPage.
                        ctrl.SetData(i);
                    }
                }
            }
        }

        void OpenNextPage(int lastPage)
        {
            int curPage = lastPage + 1;
            this.OpenPage(curPage);
        }

        void OpenPage(int page)
        {
            // Past the last page, e.g. page 3 with three pages, the comic closes instead of
            // showing a page.
            if (pageObs == null || page >= pageObs.Length)
            {
                this.OnClose();
                return;
            }
            for (int i = 0; i < pageObs.Length; i++)
            {
                if (null != pageObs[i])
                {
                    if (i == page)
                    {
                        pageObs[i].SetActive(true);
                        // The sound name comes from the page index, e.g. page 2 plays "comic2-0".
                        SoundMgr.Instance.PlayShot(string.Format("comic{0}-0", page));
                    }
                    else
                    {
                        pageObs[i].SetActive(false);
                    }
                }
            }
        }

        void OnClose()
        {
            if (closing)
            {
                return;
            }
            closing = true;
            // Unsubscribed at once so page events during the scene change can't open more pages.
            ComicMgr.Instance.onPageComplete -= this.OpenNextPage;
            clickTip.SetActive(false);
            StartCoroutine(this.EnterWorld());
        }

        IEnumerator EnterWorld()
        {
            yield return StartCoroutine(StageMgr.Instance.OpenChangeSceneDlg());

            // Hidden by alpha while the change-scene dialog covers the screen, so the comic
            // doesn't show again when that dialog closes.
            CanvasGroup cg = this.GetComponent<CanvasGroup>();
            if (null != cg)
            {
                cg.alpha = 0;
            }
            yield return StartCoroutine(StageMgr.Instance.CloseChangeSceneDlg(null));

            TriggerInterfaceMgr.Instance.EnterWorld(false, true);
            SoundMgr.Instance.PlayBackGroundMusic("game");
            DlgMgr.Instance.CloseDlg("ComicDlg");
        }

    }
}
