/*
 * Shows every mail in a scrolling list with a tip comparing the mail count to the limit, and
 * offers delete-all, claim-all and close buttons. Awake looks up controls by name through
 * UICtrlPair and wires the buttons, the list callbacks and the mail manager's delete event; Start
 * then fills the view once. The list view calls OnCreateItem to build rows and OnRefreshItem to
 * bind each MailData. Every later change calls SetData to rebuild both the list and the tip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Swift;
using Ixvera.Gs;
using UnityEngine.UI;

namespace MileTro
{
    [XLua.Hotfix]
    [XLua.LuaCallCSharp]
    [Serializable]
    public class MailDlg : MonoBehaviour
    {
        private GameObject itemPrefab;
        private ListViewEx listView;
        private Text countLimitTip;

        void Awake()
        {
            UICtrlPair ctrls = GetComponent<UICtrlPair>();
            itemPrefab = ctrls.GetCtrl("Item");
            countLimitTip = ctrls.GetCtrlComponent<Text>("Tip");

            listView = ctrls.GetCtrlComponent<ListViewEx>("ScrollView");
            Button deleteAllBtn = ctrls.GetCtrlComponent<Button>("DeleteAllBtn");
            Button receiveAllBtn = ctrls.GetCtrlComponent<Button>("ReceiveAllBtn");
            Button closeBtn = ctrls.GetCtrlComponent<Button>("CloseBtn");

            deleteAllBtn.onClick.AddListener(OnDeleteAllBtn);
            receiveAllBtn.onClick.AddListener(OnReceiveAllBtn);
            closeBtn.onClick.AddListener(OnCloseBtn);

            listView.onCreateItem += OnCreateItem;
            listView.onRefreshItem += OnRefreshItem;

            // Every single deletion, whether made in this dialog or elsewhere, arrives here;
            // OnDestroy removes the handler so the singleton stops calling into a destroyed
            // dialog.
            MailMgr.Instance.onDeleteMail += OnDeleteMail;
        }

        void OnDestroy()
        {
            MailMgr.Instance.onDeleteMail -= OnDeleteMail;
        }

        void Start()
        {
            SetData();
        }

        /// <summary>
        /// Rebuilds the list and the count tip together, so both match the manager's current mail
        /// set after every change.
        /// </summary>
        void SetData()
        {
            ShowMails();
            ShowMailCounts();
        }

        void ShowMailCounts()
        {
            int mailCountLimit = Ixvera.Common.GlobalConst.MAIL_COUNT_LIMIT;
            int mailCount = MailMgr.Instance.AllMail.Count;

            // The limit is passed before the current count, e.g. a limit of 50 with 12 mails gives
            // the format arguments (50, 12).
            string tip = LanguageMgr.Instance.FormatValue("MailLimitTip", mailCountLimit, mailCount);
            countLimitTip.text = tip;
        }

        void ShowMails()
        {
            List<int> indexs = MailMgr.Instance.AllMailIndexs;
            // Orders indexes from largest to smallest, e.g. [3, 7, 5] becomes [7, 5, 3]; the rows
            // appear in this order.
            indexs.Sort((int one, int other) =>
            {
                int dis = one - other;
                return dis > 0 ? -1 : 1;
            });

            List<MailData> list = new List<MailData>();
            for (int i = 0; i < indexs.Count; i++)
            {
                list.Add(MailMgr.Instance.GetMail(indexs[i]));
            }
            listView.Data = list;
        }

        GameObject OnCreateItem()
        {
            // Each row is a new clone of the Item template, switched on before the list view
            // receives it.
            GameObject go = GameObject.Instantiate(itemPrefab) as GameObject;
            go.SetActive(true);
            GameObjectUtil.Normalize(go);
            return go;
        }

        void OnRefreshItem(GameObject go, object data)
        {
            MailItemCtrl item = go.GetComponent<MailItemCtrl>();
            item.SetData((MailData)data);
        }

        void OnDeleteMail(int index)
        {
            SetData();
        }

        void OnDeleteAllBtn()
        {
            // The view is refreshed only in the callback, after the manager reports that the bulk
            // deletion is done.
            MailMgr.Instance.DeleteAllMail(() => { SetData(); });
        }

        void OnReceiveAllBtn()
        {
            // Claim-all works the same way: the rows and tip are rebuilt only when the manager
            // calls back.
            MailMgr.Instance.ReadAllMailAttach(() => { SetData(); });
        }

        void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("MailDlg");
        }
    }

}
