/*
 * Binds one daily task to a list row: name, description, progress, icon, rewards, and either a
 * claim button or a go button. SetData stores the task and calls Refresh, and Refresh can be
 * called again later to redraw the row from the same data object. The buttons pass this row to
 * onGet or onForward, so the owning list decides what happens. Order gives a sort key that groups
 * tasks by state, and TaskId and Data expose the bound task.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Swift.Lib;
using XLua;

namespace MileTro
{
    /// 描述：每日任务Item
    [Hotfix]
    public class DailyTaskItemCtrl : MonoBehaviour
    {
        /// <summary>
        /// Handlers receive the row itself and are not called while no task is bound.
        /// </summary>
        public Action<DailyTaskItemCtrl> onGet;        // 领取
        public Action<DailyTaskItemCtrl> onForward;    // 前往

        // 成员控件
        private Text nameTxt;              // 任务名称
        private Text descTxt;              // 任务描述
        private Text progressTxt;          // 任务进度

        private Image taskIcon;            // 任务Icon
        private GameObject getBtn;         // 领取奖励按钮
        private UIGrayBhr getBtnGray;      // 领取奖励按钮灰度
        private GameObject forwardBtn;     // 前往按钮

        private GameObject rewardItemPrefab;   // 奖励物件
        private Transform rewardListTrans;     // 奖励列表
        private Text rewardTxt;

        // 成员变量
        Ixvera.Gs.DailyTaskData data;
        const string txtColorNormal = "red";
        const string txtColorFinished = "green";

        private Transform _trans;
        public Ixvera.Gs.DailyTaskData Data { get { return data; } }
        public int Order
        {
            get
            {
                // The key is a state group times 10000 plus the config order. Finished but
                // unclaimed is 0, in progress 1, others 2 and rewarded 3. A rewarded task with
                // order 7 gives 30007, and an in-progress one gives 10007. Groups stay apart only
                // while the config order is below 10000.
                int flag = 0;       // 排序用的前缀
                if (null != data)
                {
                    // Rewarded is tested before IsFinished, so a task with both flags falls into
                    // group 3.
                    if (data.Rewarded)
                    {
                        flag = 3;
                    }
                    else if (data.IsFinished)
                    {
                        flag = 0;
                    }
                    else if (data.IsProcessing)
                    {
                        flag = 1;
                    }
                    else
                    {
                        flag = 2;
                    }
                }

                flag = flag * 10000 + data.Cfg.order;
                return flag;
            }
        }

        // 获得任务Id
        public int TaskId
        {
            get
            {
                if (null == data)
                {
                    // An unbound row reports task id 0.
                    return 0;
                }

                return data.Cfg.id;
            }
        }

        // 类缓存
        public Transform Trans
        {
            get
            {
                // Fetches the transform lazily, so Trans also works if read before Awake has
                // cached it.
                if (null == _trans)
                {
                    _trans = transform;
                }

                return _trans;
            }
        }

        /// <summary>
        /// 内部初始化
        /// </summary>
        private void Awake()
        {
            _trans = transform;
            UICtrlPair pair = GetComponent<UICtrlPair>();

            nameTxt = pair.GetCtrlComponent<Text>("Name");
            descTxt = pair.GetCtrlComponent<Text>("Desc");
            progressTxt = pair.GetCtrlComponent<Text>("Progress");

            taskIcon = pair.GetCtrlComponent<Image>("TaskIcon");
            rewardTxt = pair.GetCtrlComponent<Text>("RewardText");
            getBtn = pair.GetCtrl("GetBtn");
            forwardBtn = pair.GetCtrl("ForwardBtn");
            rewardItemPrefab = pair.GetCtrl("RewardItemPrefab");
            rewardListTrans = pair.GetCtrlComponent<Transform>("RewardList");

            // 领取按钮
            getBtnGray = getBtn.GetComponent<UIGrayBhr>();
            getBtn.GetComponent<Button>().onClick.AddListener(OnGetBtn);

            // 前往按钮
            forwardBtn.GetComponent<Button>().onClick.AddListener(OnForwardBtn);
        }

        /// <summary>
        /// 外部初始化
        /// </summary>
        /// <param name="data"></param>
        public void SetData(Ixvera.Gs.DailyTaskData data)
        {
            this.data = data;

            // 刷新界面
            Refresh();
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void Refresh()
        {
            if (null == data)
            {
                return;
            }

            // 刷新任务描述
            if (data.IsFinished || data.Rewarded)
            {
                getBtn.SetActive(true);
                forwardBtn.SetActive(false);
            }
            else
            {
                getBtn.SetActive(false);
                forwardBtn.SetActive(true);
            }

            // A claimed task keeps its button visible but grayed, with the localized "Rewarded"
            // text in place of "Claim".
            if (data.Rewarded)
            {
                rewardTxt.text = LanguageMgr.Instance.GetValue("Rewarded");
                getBtnGray.EnableGray(true);
            }
            else
            {
                rewardTxt.text = LanguageMgr.Instance.GetValue("Claim");
                getBtnGray.EnableGray(false);
            }

            // Missing task progress counts as 0. The target comes from config para1, so 3 of 10
            // shows as "3/10".
            int curCount = data.TaskValue != null ? data.TaskValue.QueryInt("count") : 0;
            int totalCount = data.Cfg.para1;

            // 刷新描述
            nameTxt.text = LanguageMgr.Instance.GetValue(data.Cfg.name);
            progressTxt.text = string.Format("{0}/{1}", curCount, totalCount);
            taskIcon.sprite = UIPublicAtlas.Instance.GetSprite(data.Cfg.icon);
            descTxt.text = Ixvera.Gs.TaskTriggerMgr.BuildDesc(data);

            Dbase[] rewardLst = Ixvera.Gs.BonusUtil.ParseBonusFromString(data.Cfg.reward);
            CreateRewards(rewardLst);
        }

        /// <summary>
        /// 创建奖励
        /// </summary>
        private void CreateRewards(Dbase[] rewardLst)
        {
            // A null reward list leaves the previous reward items in place. Otherwise the old
            // children are cleared first, so repeated Refresh calls do not stack duplicates.
            if (null == rewardLst)
            {
                return;
            }

            // 先清缓存
            GameObjectUtil.ClearChildren(rewardListTrans);

            for (int i = 0; i < rewardLst.Length; i++)
            {
                Dbase bonus = rewardLst[i];
                // Each reward gets its own new instance of the prefab under the list, showing the
                // bonus icon and its "num" value.
                GameObject rewardGo = Instantiate(rewardItemPrefab, rewardListTrans);
                rewardGo.SetActive(true);
                GameObjectUtil.Normalize(rewardGo);

                UICtrlPair pair = rewardGo.GetComponent<UICtrlPair>();

                // 设置Icon
                pair.GetCtrlComponent<Image>("Icon").sprite = DlgUtil.GetBonusIcon(bonus);

                // 设置数量
                Text num = pair.GetCtrlComponent<Text>("Num");
                int val = bonus.QueryInt("num");
                num.text = val.ToString();
            }
         }

        #region 响应

        // 响应按钮-领取
        private void OnGetBtn()
        {
            // Clicks before SetData are ignored.
            if (null == data)
            {
                return;
            }

            if (null != onGet)
            {
                onGet(this);
            }
        }

        // 响应按钮-前往
        private void OnForwardBtn()
        {
            // Clicks before SetData are ignored, as for the claim button.
            if (null == data)
            {
                return;
            }

            if (null != onForward)
            {
                onForward(this);
            }
        }

        #endregion
    }
}
