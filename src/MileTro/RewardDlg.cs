/*
 * Shows a list of rewards under a caption with a close button. Awake looks up the caption, content
 * container, item template and close button by name through UICtrlPair. SetData then writes the
 * caption, keeps the close callback and clones the template once for each reward it shows. Closing
 * asks DlgMgr to close "RewardDlg" first and then runs the stored callback.
 */
using Swift.Lib;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// 奖励窗口
    /// </summary>
    public class RewardDlg : MonoBehaviour
    {

        #region UI Variables

        Text captionText;

        Transform rewardContent;

        GameObject rewardItem;

        #endregion

        /// <summary>
        /// Replaced on every SetData call; when it is null, the close button only closes the
        /// dialog.
        /// </summary>
        Action onClose;

        // Use this for initialization
        void Awake()
        {
            var ctrlPair = GetComponent<UICtrlPair>();
            captionText = ctrlPair.GetCtrlComponent<Text>("Caption");
            rewardContent = ctrlPair.GetCtrlComponent<Transform>("Content");
            rewardItem = ctrlPair.GetCtrl("Item");
            var closeBtn = ctrlPair.GetCtrlComponent<Button>("CloseBtn");
            closeBtn.onClick.AddListener(OnCloseBtn);
        }

        public void SetData(string caption, Dbase[] rewards, Action onClose = null)
        {
            captionText.text = caption;
            this.onClose = onClose;
            SetReward(rewards);
        }

        public void SetData(string caption, Dbase reward, Action onClose)
        {
            captionText.text = caption;
            this.onClose = onClose;
            // Wraps the single reward so both overloads share SetReward; a null reward becomes a
            // one-element array whose entry SetReward skips.
            SetReward(new Dbase[] { reward });
        }

        void SetReward(Dbase[] rewards)
        {
            if (rewards == null) return;

            for (int i = 0; i < rewards.Length; i++)
            {
                Dbase db = rewards[i];
                if (db == null) continue;
                int type = db.QueryInt("type");
                // Entries whose "type" is 3 get no item, so rewards of types 1, 3 and 2 produce
                // two items.
                if (type == 3) continue;
                CreateItem(db);
            }
        }

        void CreateItem(Dbase db)
        {
            // Each call adds one more child under rewardContent; clones made by earlier SetData
            // calls are not removed here.
            GameObject ob = Instantiate(rewardItem);
            ob.SetActive(true);
            Transform tran = ob.transform;
            tran.SetParent(rewardContent);
            // Normalizing runs after SetParent, so the clone's transform is reset relative to the
            // new parent.
            GameObjectUtil.Normalize(tran);
            var rewardItemCtrlBhr = ob.GetComponent<RewardItemCtrlBhr>();
            rewardItemCtrlBhr.SetData(db);
        }

        void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("RewardDlg");
            if (onClose != null) onClose();
        }
    }
}
