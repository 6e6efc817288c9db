/*
 * Builds the daily task list from the player's DailyTask entries, ordering the rows by Order, and
 * handles reward claims for single tasks and for the overall progress item. Show rebuilds every
 * row from pooled item objects and then updates the progress item. It also runs whenever
 * DailyRefreshMgr raises its daily refresh while the panel is enabled. Row callbacks route back
 * into this class. A claim sends a request through GameSession, and after the reward box closes
 * the panel refreshes the row, re-sorts the list and updates progress.
 */
using System;
using System.Collections.Generic;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.Server;
using UnityEngine;

namespace MileTro
{
    public class DailyTaskPanel : MonoBehaviour
    {
        private Transform grid;
        private GameObject itemPrefab;
        private Transform poolTrans;
        /// <summary>
        /// Row controllers in display order; the controller at index i sits at grid sibling index i
        /// + 1.
        /// </summary>
        private List<DailyTaskItemCtrl> itemList;
        /// <summary>
        /// Inactive rows parked under poolTrans, reused first-in first-out before any new instance
        /// is made.
        /// </summary>
        private Queue<GameObject> itemPool;
        private DailyTaskProgressCtrl progressCtrl;

        private void Awake()
        {
            itemList = new List<DailyTaskItemCtrl>();
            itemPool = new Queue<GameObject>();
            var uiCtrlPair = GetComponent<UICtrlPair>();
            grid = uiCtrlPair.GetCtrlComponent<Transform>("Grid");
            itemPrefab = uiCtrlPair.GetCtrl("ItemPrefab");
            poolTrans = uiCtrlPair.GetCtrlComponent<Transform>("ItemPool");
            progressCtrl = uiCtrlPair.GetCtrlComponent<DailyTaskProgressCtrl>("ProgressItem");
            // The progress item only raises the event; the eligibility check and the server call
            // live in OnProgressReward.
            progressCtrl.onRewardBtn = OnProgressReward;
        }

        private void OnEnable()
        {
            // Paired with the removal in OnDisable, so a disabled panel isn't rebuilt by the
            // singleton's event and re-enabling never adds the handler twice.
            DailyRefreshMgr.Instance.onDailyRefresh += OnDailyRefresh;
        }

        private void OnDisable()
        {
            DailyRefreshMgr.Instance.onDailyRefresh -= OnDailyRefresh;
        }

        private void OnDailyRefresh()
        {
            Show();
        }

        public void Show()
        {
            CreateAllTask();
            progressCtrl.UpdateProgress();
        }

        private void CreateAllTask()
        {
            var player = MileTro.PlayerMgr.Instance.Player;
            if (null == player)
            {
                // Without a player the existing rows are left as they are, not cleared.
                return;
            }
            itemList.Clear();
            // Grid child 0 is kept. RecycleItem reparents each row to the pool, so the next row
            // shifts into index 1 until only child 0 remains.
            while (grid.childCount > 1)
            {
                RecycleItem(grid.GetChild(1).gameObject);
            }
            foreach (var data in player.DailyTask.Values)
            {
                var item = GetItem();
                var ctrl = item.GetComponent<DailyTaskItemCtrl>();
                // Plain assignment replaces any handlers left on a reused row, so a pooled row
                // never calls back twice per click.
                ctrl.onGet = OnGetReward;
                ctrl.onForward = OnForward;
                ctrl.SetData(data);
                itemList.Add(ctrl);

            }
            ReSortItemList();
        }

        private void ReSortItemList()
        {
            // Sorts ascending by Order. For example, orders 3, 1, 2 become 1, 2, 3 and are placed
            // at sibling indices 1, 2, 3, below the fixed first child.
            SortUtil.BubbleSort(itemList, (a, b) =>
            {
                if (a.Order < b.Order)
                {
                    return -1;
                }
                if (a.Order > b.Order)
                {
                    return 1;
                }
                return 0;
            });
            for (int i = 0; i < itemList.Count; ++i)
            {
                itemList[i].Trans.SetSiblingIndex(i + 1);
            }
        }

        private void OnProgressReward()
        {
            // This request carries no fields, unlike the single-task claim, which adds taskId.
            if (!progressCtrl.RewardEnable)
            {
                return;
            }
            var request = new Dbase();
            GameSession.Instance.SendAsyn(4022, request, response =>
            {
                if (RpcResponseUtil.IsSuccessAll(response))
                {
                    var rewards = response.QueryDbaseArray("bonus");
                    BonusMgr.Instance.DoBonus(PlayerMgr.Instance.Player, rewards, string.Empty);
                    var tipType = 4;
                    // When the response has no bonus array, no box opens and the progress item is
                    // not updated.
                    if (null != rewards)
                    {
                        DlgUtil.OpenBoxDlg(rewards, tipType, () =>
                        {
                            progressCtrl.UpdateProgress();
                        });
                    }
                }
                else
                {
                    WarningMgr.Instance.WarningTip(response);
                }
            }, true, 4000);
        }

        private void OnGetReward(DailyTaskItemCtrl ctrl)
        {
            if (null == ctrl || null == ctrl.Data)
            {
                return;
            }
            // Only a finished task that is not yet rewarded can be claimed; any other state
            // returns before a request is sent.
            if (ctrl.Data.Rewarded || !ctrl.Data.IsFinished)
            {
                return;
            }
            var request = new Dbase();
            request.Add("taskId", ctrl.Data.TaskId);


            GameSession.Instance.SendAsyn(4022, request, response =>
            {
                if (RpcResponseUtil.IsSuccessAll(response))
                {
                    var rewards = response.QueryDbaseArray("bonus");
                    BonusMgr.Instance.DoBonus(PlayerMgr.Instance.Player, rewards, string.Empty);
                    var tipType = DlgUtil.GetBoxType(rewards);
                    if (null != rewards)
                    {
                        // Refresh, re-sort and progress update wait until the reward box closes.
                        // Re-sorting is needed because Order is read again from the refreshed row.
                        DlgUtil.OpenBoxDlg(rewards, tipType, () =>
                        {
                            ctrl.Refresh();
                            ReSortItemList();
                            progressCtrl.UpdateProgress();
                        });
                    }
                }
                else
                {
                    WarningMgr.Instance.WarningTip(response);
                }
            }, true, 4000);
        }


        void OnForward(DailyTaskItemCtrl ctrl)
        {
            if (null == ctrl || null == ctrl.Data)
            {
                return;
            }
            var forward = ctrl.Data.Cfg.forward;
            // An empty forward opens nothing, but TaskSignDlg is still disabled below.
            if (!string.IsNullOrEmpty(forward))
            {
                // SurviveDlg alone goes through OpenDlgEx; every other target opens in the Normal
                // group.
                if (forward == "SurviveDlg")
                {
                    DlgMgr.Instance.OpenDlgEx(forward);
                }
                else
                {
                    DlgMgr.Instance.OpenDlg(forward, DlgGroup.Normal);
                }
            }
            DlgMgr.Instance.EnableDlg("TaskSignDlg", false);
        }

        private GameObject GetItem()
        {
            GameObject item = null;
            // A new row is instantiated only when the pool is empty.
            if (itemPool.Count > 0)
            {
                item = itemPool.Dequeue();
            }
            else
            {
                item = Instantiate(itemPrefab);
            }
            item.transform.SetParent(grid);
            item.Normalize();
            item.SetActive(true);
            return item;
        }

        private void RecycleItem(GameObject item)
        {
            // Deactivated and moved under poolTrans, so it drops out of the grid's child count
            // that CreateAllTask loops on.
            item.SetActive(false);
            item.transform.SetParent(poolTrans);
            itemPool.Enqueue(item);
        }
    }
}
