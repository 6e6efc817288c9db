/*
 * Shows the PvP leaderboard in a recycling list view. Prepare schedules a waiting indicator, and
 * SetData cancels and hides it before handing the rank records to the list. The list then creates
 * rows through OnCreateItem and fills them through OnRefreshItem. Closing also resets the bottom
 * state of an open PvpViewDlg.
 */
using System;
using Swift;
using Swift.Lib;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class PvpRankDlg : MonoBehaviour
    {
        int stage;
        public int Stage
        {
            get { return stage; }
            set { stage = value; }
        }

        GameObject waitOb;

        GameObject itemPrefab;
        Transform contentTrans;

        ListViewEx listView;

        void Awake()
        {
            var uiPair = this.GetComponent<UICtrlPair>();
            this.waitOb = uiPair.GetCtrl("Wait");
            this.itemPrefab = uiPair.GetCtrl("Item");
            this.contentTrans = uiPair.GetCtrlComponent<Transform>("Content");

            this.listView = uiPair.GetCtrlComponent<ListViewEx>("ScrollView");

            uiPair.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);

            // The list view calls these handlers to create rows and to bind a record to a row.
            listView.onCreateItem += OnCreateItem;
            listView.onRefreshItem += OnRefreshItem;
        }

        public void Prepare()
        {
            // The indicator appears only if SetData has not arrived within 0.5 seconds, so quick
            // responses show no flicker.
            this.Invoke("_OpenWait", 0.5f);
        }

        void _OpenWait()
        {
            waitOb.SetActive(true);
        }

        public void SetData(Dbase[] rankList)
        {
            // Cancelling first stops a still-pending invoke from reopening the indicator after it
            // has been hidden.
            base.CancelInvoke("_OpenWait");
            waitOb.SetActive(false);

            // A null list hides the indicator but keeps whatever data the list already has.
            if (rankList == null)
            {
                return;
            }

            this.listView.Data = rankList;
        }

        GameObject OnCreateItem()
        {
            GameObject ob = GameObject.Instantiate(itemPrefab);
            ob.SetActive(true);
            ob.transform.SetParent(contentTrans);
            GameObjectUtil.Normalize(ob);

            return ob;
        }

        void OnRefreshItem(GameObject go, System.Object data)
        {
            // Each item passed in is one element of the array given to SetData, so the cast to
            // Dbase holds for data set here.
            SetItemInfo(go, (Dbase)data);
        }

        void SetItemInfo(GameObject go, Dbase db)
        {
            PvpRankItemCtrl itemCtrl = go.GetComponent<PvpRankItemCtrl>();
            if (null != itemCtrl)
            {
                // The rank number is read from the record's "rank" key and passed along with the
                // whole record.
                itemCtrl.SetData(db.QueryInt("rank"), db);
            }
        }

        void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("PvpRankDlg");
            GameObject dlg = DlgMgr.Instance.FindDlg("PvpViewDlg");
            if (null != dlg)
            {
                dlg.GetComponent<PvpViewDlg>().SetBottomState(false);
            }
        }
    }

}
