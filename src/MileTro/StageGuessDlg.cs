/*
 * Lists every stage of difficulty 5 in a recycled list view and scrolls to the first of these
 * stages that has no StageGuess record. When the dialog is activated by style, the scale tween
 * replays and ShowActive rebuilds the data. ListViewEx calls OnCreateItem to clone the row
 * template under Content, and OnRefreshItem to bind a StageInfo together with the cached star
 * total. RefreshData updates that star total and rebinds the rows. Closing hides the dialog and
 * can reopen a return dialog set through SetGoBackDlg.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    public class StageGuessDlg : DlgScript
    {

        private GameObject itemPrefab;

        private Transform contentTrans;

        private ScrollRect scroll;

        private ListViewEx listView;

        private TweenScale ts;

        /// <summary>
        /// The star total from GetStagesStars(player, 1), captured on show and on refresh and
        /// passed to every row.
        /// </summary>
        private int stars;

        /// <summary>
        /// The dialog to reopen on close; it is cleared after use, so it opens only once.
        /// </summary>
        private string gobackDlg;

        protected override void Awake()
        {
            base.Awake();

            var com = base.GetComponent<UICtrlPair>();
            itemPrefab = com.GetCtrl("Item");
            contentTrans = com.GetCtrlComponent<Transform>("Content");
            scroll = com.GetCtrlComponent<ScrollRect>("ScrollView");
            listView = scroll.GetComponent<ListViewEx>();
            ts = com.GetCtrlComponent<TweenScale>("Panel");

            var closeBtn = com.GetCtrlComponent<Button>("CloseBtn");
            closeBtn.onClick.AddListener(OnCloseBtn);
            listView.onCreateItem += OnCreateItem;
            listView.onRefreshItem += OnRefreshItem;
        }

        protected override void OnSetActiveByStyle(bool active)
        {
            if (active)
            {
                if (null != ts)
                {
                    ts.RePlay(true);
                }
                ShowActive();
            }
        }

        private void ShowActive()
        {
            
            stars = this.stars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, 1);
            var playerSuccued = false;
            var number = 0;
            var datas = new List<StageInfo>();

            var stages = ConfigMgr.Instance.GetStages();
            foreach (var kvp in stages)
            {
                var difficulty = GlobalConst.GetStageDifficulty(kvp.Key);
                if (difficulty != 5)
                {
                    continue;
                }

                // Only the first listed stage with no StageGuess entry sets number, and
                // playerSuccued stops any further lookups. If every stage has an entry, number
                // stays 0.
                if (!playerSuccued)
                {
                    var item = PlayerMgr.Instance.Player.StageGuess.Query(kvp.Value.id.ToString());
                    if (item == null && number == 0)
                    {
                        number = kvp.Value.StageNumber;
                        playerSuccued = true;
                    }
                }
                
                // Every difficulty 5 stage is listed, guessed or not.
                datas.Add(kvp.Value);
            }
           
            listView.Data = datas;
            StartCoroutine(ScrollToUnPassStage(number, datas.Count));
        }

        public void SetGoBackDlg(string dlg)
        {
            gobackDlg = dlg;
        }

        private IEnumerator ScrollToUnPassStage(int number, int count)
        {
            // Waits one frame after Data is assigned before setting the scroll position.
            yield return null;
            if (number > 0)
            {
                number = number - 1;
            }
            // 1 is the top of the list. Example: number 11 with count 40 becomes 10, giving 1 -
            // 10/40 = 0.75. A number of 0 gives 1, the top.
            float i = 1f - 1f * number / count;
            scroll.verticalNormalizedPosition = i;
        }

        public void RefreshData()
        {
            this.stars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, 1);
            listView.RefreshData();
        }

        private void OnCloseBtn()
        {
            DlgMgr.Instance.EnableDlg("StageGuessDlg", false);

            if (!string.IsNullOrEmpty(gobackDlg))
            {
                DlgMgr.Instance.OpenDlg(gobackDlg, DlgGroup.Normal);
                gobackDlg = null;
            }
            // While DifficultySelectDlg is active, MainTopDlg is kept disabled after this dialog
            // closes.
            var dlg = DlgMgr.Instance.FindDlg("DifficultySelectDlg");
            if (null != dlg && dlg.activeInHierarchy)
            {
                DlgMgr.Instance.EnableDlg("MainTopDlg", false);
            }
        }

        private GameObject OnCreateItem()
        {
            // Rows are parented directly under Content and activated, because the template itself
            // may be inactive.
            GameObject go = GameObject.Instantiate<GameObject>(itemPrefab, contentTrans);
            go.Normalize();
            go.SetActive(true);
            return go;
        }

        private void OnRefreshItem(GameObject go, object data)
        {
            var ctrl = go.GetComponent<StageGuessItemCtrl>();
            // Every row is bound with the star total held at the last show or refresh.
            ctrl.SetData((StageInfo)data, stars);
        }
    }
}
