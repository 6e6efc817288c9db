/*
 * Shows a stage ranking list received as a Dbase. Prepare schedules a wait indicator to appear
 * after half a second. SetData cancels that indicator, hides it, stamps each entry with a 1-based
 * rank and the stage, and hands the array to ListViewEx. The list view calls OnCreateItem and
 * OnRefreshItem to build and bind the rows. Closing also resets the bottom state of StageViewDlg
 * if that dialog exists.
 */
using UnityEngine;
using UnityEngine.UI;
using Swift.Lib;

namespace MileTro
{
    public class StageRankDlg : MonoBehaviour
    {
        GameObject waitOb;

        GameObject itemPrefab;

        Transform contentTrans;

        ListViewEx listView;

        public int Stage { get; set; }

        private void Awake()
        {
            var com = GetComponent<UICtrlPair>();
            waitOb = com.GetCtrl("Wait");
            itemPrefab = com.GetCtrl("Item");
            contentTrans = com.GetCtrlComponent<Transform>("Content");
            listView = com.GetCtrlComponent<ListViewEx>("ScrollView");

            var closeBtn = com.GetCtrlComponent<Button>("CloseBtn");
            closeBtn.onClick.AddListener(OnCloseBtn);

            listView.onCreateItem += OnCreateItem;
            listView.onRefreshItem += OnRefreshItem;
        }

        public void Prepare()
        {
            // The indicator appears only if SetData has not run within 0.5 seconds.
            Invoke("_OpenWait", 0.5f);
        }

        void _OpenWait()
        {
            waitOb.SetActive(true);
        }

        public void SetData(Dbase db)
        {
            CancelInvoke("_OpenWait");
            waitOb.SetActive(false);

            var dbAry = db.QueryDbaseArray("ls");
            // With no "ls" array, the indicator is hidden and the list keeps its previous data.
            if (dbAry == null)
                return;
            var stage = db.QueryInt("stage");
            for (int i = 0; i < dbAry.Length; i++)
            {
                // Rank follows array order: index 0 becomes rank 1, index 4 becomes rank 5.
                dbAry[i].Add("rank", i + 1);
                dbAry[i].Add("stage", stage);
            }
            listView.Data = dbAry;
        }

        private GameObject OnCreateItem()
        {
            GameObject go = GameObject.Instantiate(itemPrefab) as GameObject;
            go.SetActive(true);
            go.transform.SetParent(contentTrans);
            go.Normalize();
            return go;
        }

        private void OnRefreshItem(GameObject go, object data)
        {
            SetItemInfo(go, (Dbase)data);
        }

        private void SetItemInfo(GameObject go, Dbase db)
        {
            var ctrl = go.GetComponent<StageRankItemCtrl>();
            // Rows without a StageRankItemCtrl are left unbound.
            if (null != ctrl)
                ctrl.SetData(db.QueryInt("stage"), db.QueryInt("rank"), db);
        }

        private void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("StageRankDlg");

            var dlg = DlgMgr.Instance.FindDlg("StageViewDlg");
            if (null != dlg)
            {
                dlg.GetComponent<StageViewDlg>().SetBottomState(false);
            }
        }
    }
}
