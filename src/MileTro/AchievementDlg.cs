/*
 * Shows a stage's achievement list by cloning the Item template under Items once per achievement
 * entry in the stage config and filling each clone through SetItemInfo. A row's finished mark
 * comes from the player's saved stage data, or, when that says unfinished, from the optional
 * triggers map of live achievement objects. Awake must run before SetData, since it resolves the
 * controls and template that CreateItem and SetItemInfo use. The Back area and CloseBtn both close
 * through the same animated DlgUtil call.
 */
using Ixvera.Common;
using Ixvera.Gs;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace MileTro
{
    public class AchievementDlg : MonoBehaviour
    {
        GameObject back;
        GameObject panel;

        Transform itemContent;
        GameObject itemPrefab;

        /// <summary>
        /// Optional live achievement state from the caller, keyed by achievement name (info.ach);
        /// when null, only saved stage data decides the finished marks.
        /// </summary>
        Dictionary<string, List<AchievementBase>> triggers;

        private void Awake()
        {
            var ctrlPair = GetComponent<UICtrlPair>();

            panel = ctrlPair.GetCtrl("Panel");

            back = ctrlPair.GetCtrl("Back");
            itemPrefab = ctrlPair.GetCtrl("Item");
            itemContent = ctrlPair.GetCtrlComponent<Transform>("Items");

            ClickTriggerListener.Get(back).onPointerClick.AddListener((data) =>
            {
                OnCloseBtn();
            });

            var okButton = ctrlPair.GetCtrlComponent<Button>("CloseBtn");
            okButton.onClick.AddListener(OnCloseBtn);
        }

        /// <summary>
        /// Rows are appended under itemContent and nothing here removes earlier ones, so each call
        /// adds one row per entry in stageInfo.achLs; triggers is stored first because SetItemInfo
        /// reads the field.
        /// </summary>
        public void SetData(int stageId, Dictionary<string, List<AchievementBase>> triggers = null)
        {
            this.triggers = triggers;

            var stageData = CommonLayerExtra.GetStageData(PlayerMgr.Instance.Player, stageId);
            var stageInfo = ConfigMgr.Instance.GetStage(stageId);
            for (int i = 0; i < stageInfo.achLs.Count; ++i)
            {
                var go = CreateItem();
                SetItemInfo(go, stageData, stageInfo.achLs[i]);
            }
        }

        /// <summary>
        /// Fills a row that CreateItem has already parented; on a null entry or an achievement
        /// AchievementMgr cannot create, it returns early and the row keeps the template's content.
        /// </summary>
        void SetItemInfo(GameObject go, StageData data, StageAchievementInfo info)
        {
            if (info == null)
            {
                return;
            }

            var ach = AchievementMgr.Instance.CreateArchievement(info.ach);
            if (ach == null)
            {
                return;
            }

            ach.Init(info.id, info.args);

            var ctrlPair = go.GetComponent<UICtrlPair>();
            var desc = ctrlPair.GetCtrlComponent<Text>("Desc");
            desc.text = ach.BuildDesc();

            var caption = ctrlPair.GetCtrlComponent<Text>("Caption");
            caption.text = LanguageMgr.Instance.GetValue(info.ach + "Ach");

            // Only the first parsed bonus is shown; with none, the icon and count keep the
            // template's values.
            var rewards = BonusUtil.ParseBonusFromString(info.reward, string.Empty);
            if (rewards != null && rewards.Length > 0)
            {
                var icon = ctrlPair.GetCtrlComponent<Image>("RewardIcon");
                icon.sprite = DlgUtil.GetBonusIcon(rewards[0]);

                var count = ctrlPair.GetCtrlComponent<Text>("RewardCount");
                count.text = rewards[0].QueryInt("num").ToString();
            }

            var key = CommonLayerExtra.BuildAchievementKey(info.ach, info.id);
            var isFinish = data != null && data.IsFinishAchievement(key);
            // The triggers list is consulted only when saved data does not already mark the
            // achievement finished, and the loop does not stop at a hit, so the last entry with a
            // matching Id decides, e.g. matches finished then unfinished give false.
            if (!isFinish && triggers != null)
            {
                List<AchievementBase> achs = null;
                triggers.TryGetValue(info.ach, out achs);
                if (achs != null)
                {
                    for (int i = 0; i < achs.Count; ++i)
                    {
                        var ch = achs[i];
                        if (ch.Id == info.id)
                        {
                            isFinish = ch.IsFinish;
                        }
                    }
                }
            }
            var finishGo = ctrlPair.GetCtrl("Finish");
            finishGo.SetActive(isFinish);
        }

        GameObject CreateItem()
        {
            var go = UnityEngine.Object.Instantiate<GameObject>(itemPrefab);
            go.SetActive(true);
            go.transform.SetParent(itemContent);
            GameObjectUtil.Normalize(go);

            return go;
        }

        void OnCloseBtn()
        {
            DlgUtil.PlayCloseDlg("AchievementDlg", back, panel, null, false);
        }
    }
}
