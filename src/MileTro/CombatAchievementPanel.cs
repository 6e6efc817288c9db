/*
 * Shows a stage's achievements with a staged entrance animation and calls back when the player
 * dismisses the panel. Awake creates three item instances from the prefab once and wires the back
 * control. SetData fills as many items as the stage config lists, up to three, hides the rest and
 * starts PlayEffect. PlayEffect plays the panel animation and then each visible item's move tween
 * in turn. Only when it finishes does it set playEnd, and only then does a back click invoke
 * onComplete. ReserverEffect runs the items in reverse, deactivates the panel and invokes
 * onComplete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Swift.Lib;
using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    /// <summary>
    /// 战斗成就界面
    /// </summary>
    [Hotfix]
    public class CombatAchievementPanel : MonoBehaviour
    {
        GameObject back;
        Animator anim;
        Transform itemContent;
        GameObject itemPrefab;

        /// <summary>
        /// This one cap sizes the cache and bounds the fill loop in SetData and both animation
        /// loops.
        /// </summary>
        private const int MaxItem = 3;
        GameObject[] itemCaches;         // 进入时就把三个准备好

        bool playEnd;                    // 动画播放完成
        Action onComplete;               // 完成后的回调

        // 内部初始化
        private void Awake()
        {
            UICtrlPair pair = GetComponent<UICtrlPair>();

            // 注册返回控件的点击事件
            back = pair.GetCtrl("Back");
            itemPrefab = pair.GetCtrl("Item");

            itemContent = pair.GetCtrlComponent<Transform>("Items");
            anim = pair.GetCtrlComponent<Animator>("Anim");

            // 返回按钮
            ClickTriggerListener trigger = ClickTriggerListener.Get(back);
            trigger.onPointerClick.AddListener(data => OnBackClick());

            // 创建所有的Item
            itemCaches = new GameObject[MaxItem];
            // Items are created once here and reused on every SetData instead of being
            // instantiated per call.
            for (int i = 0; i < MaxItem; i++)
            {
                itemCaches[i] = CreateItem();
            }
        }

        // 下面是功能代码**************************************************
        #region 
        
        public void SetData(int stageId, Action onComplete = null)
        {
            // Replaces any earlier callback; with null, a back click after the animation only
            // clears playEnd.
            this.onComplete = onComplete;

            // 填充逻辑层数据
            StageData stageData = PlayerMgr.Instance.Player.GetStageData(stageId);      // 获取关卡数据
            StageInfo stageCfg = ConfigMgr.Instance.GetStage(stageId);

            // i keeps its value after the loop, so the hiding loop below starts at the first
            // unused slot. With 5 configured achievements items 0 to 2 are filled and none are
            // hidden; with 2, items 0 and 1 are filled and item 2 is hidden.
            int i = 0;
            // 设置成就
            for (; i < stageCfg.achLs.Count && i < MaxItem; i++)
            {
                GameObject go = itemCaches[i];
                if (!go.activeInHierarchy)
                {
                    go.SetActive(true);
                }

                // 重置效果
                ResetItemEffect(go);
                SetItemInfo(go, stageData, stageCfg.achLs[i]);
            }

            // 剩余的
            for (int j = i; j < MaxItem; j++)
            {
                itemCaches[j].SetActive(false);
            }

            // 开始播放效果
            playEnd = false;
            // playEnd is cleared first so that back clicks during the entrance animation are
            // ignored.
            StartCoroutine(PlayEffect());
        }

        // 回退
        void OnBackClick()
        {
            // Clearing playEnd before the callback makes further clicks do nothing until another
            // PlayEffect completes, so onComplete runs once per showing.
            if (playEnd)
            {
                playEnd = false;
                if (null != onComplete)
                {
                    onComplete();
                }
            }
        }

        //播放打开面板时的效果
        IEnumerator PlayEffect()
        {
            if (null != anim)
            {
                anim.Play("CAAnim");
            }

            // Gives the panel animation 0.7 s before the first item moves. The whole entrance
            // takes 0.7 s plus 0.3 s per visible item, which is 1.6 s for three items.
            yield return new WaitForSeconds(0.7f);

            for (int i = 0; i < MaxItem; i++)
            {
                GameObject go = itemCaches[i];
                // Items hidden by SetData are skipped and add no delay.
                if (!go.activeInHierarchy)
                {       // 如果隐藏
                    continue;
                }

                _PlayItemEffect(go);
                yield return new WaitForSeconds(0.3f);
            }

            playEnd = true;
        }

        // 播放回退动画
        IEnumerator ReserverEffect()
        {
            playEnd = false;

            // Runs from the last slot down, so the item that entered last leaves first.
            for (int i = MaxItem - 1; i >= 0; i--)
            {
                GameObject go = itemCaches[i];
                if (!go.activeInHierarchy)
                {       // 如果隐藏
                    continue;
                }

                _ReserverItemEffect(go);
                yield return new WaitForSeconds(0.3f);
            }

            if (null != anim)
            {
                anim.Play("cauanim");
            }

            yield return new WaitForSeconds(0.5f);

            // The panel is deactivated before onComplete runs, so the callback sees it already
            // hidden.
            gameObject.SetActive(false);
            if (null != onComplete)
            {
                onComplete();
            }
        }

        // 播放Item动效
        private void _PlayItemEffect(GameObject go)
        {
            UICtrlPair pair = go.GetComponent<UICtrlPair>();
            TweenPosition tp = pair.GetCtrlComponent<TweenPosition>("Move");
            tp.RePlay(true);

            // 声音效果
            SoundMgr.Instance.PlayShot("BorderRun");
        }

        // 播放回退动画
        private void _ReserverItemEffect(GameObject go)
        {
            UICtrlPair pair = go.GetComponent<UICtrlPair>();
            TweenPosition tp = pair.GetCtrlComponent<TweenPosition>("Move");
            tp.PlayReverse();

            // 声音效果
            SoundMgr.Instance.PlayShot("BorderRun");
        }

        // 重置为初始位置
        private void ResetItemEffect(GameObject go)
        {
            UICtrlPair pair = go.GetComponent<UICtrlPair>();
            TweenPosition tp = pair.GetCtrlComponent<TweenPosition>("Move");
            tp.ResetToBeginning();
        }

        // 设置Item的信息
        private void SetItemInfo(GameObject go, StageData data, StageAchievementInfo info)
        {
            if (null == info)
            {
                // A null info or an achievement type the manager cannot create leaves this item
                // showing whatever it was last filled with.
                return;
            }

            AchievementBase ach = null;

            // A fresh achievement object is built from the type in info.ach and initialised with
            // the entry's id and args, only to produce its description.
            ach = AchievementMgr.Instance.CreateArchievement(info.ach);

            if (null == ach)
            {
                return;
            }

            // 初始化
            ach.Init(info.id, info.args);

            UICtrlPair pair = go.GetComponent<UICtrlPair>();

            // 动态获取Key
            string key = CommonLayerExtra.BuildAchievementKey(info.ach, info.id);
            // Without saved stage data, every achievement shows as unfinished.
            bool bFinish = null != data && data.IsFinishAchievement(key);

            pair.GetCtrl("Finish").SetActive(bFinish);

            Text txt = pair.GetCtrlComponent<Text>("Desc");
            txt.text = ach.BuildDesc();     // 描述

            txt = pair.GetCtrlComponent<Text>("Caption");
            // The caption's language key is the achievement type with "Ach" appended.
            txt.text = LanguageMgr.Instance.GetValue(info.ach + "Ach");     // 获取成就描述

            // 绑定奖励
            Dbase[] rewards = BonusUtil.ParseBonusFromString(info.reward);
            // Only the first reward is shown; if there are no rewards, the icon and count keep
            // their earlier values.
            if (null != rewards && rewards.Length > 0)
            {
                pair.GetCtrlComponent<Image>("RewardIcon").sprite = DlgUtil.GetBonusIcon(rewards[0]);

                Text val = pair.GetCtrlComponent<Text>("RewardCount");
                int num = rewards[0].QueryInt("num");
                val.text = num.ToString();
            }
        }

        // 创建横幅
        private GameObject CreateItem()
        {
            GameObject go = GameObject.Instantiate(itemPrefab);
            go.SetActive(true);
            go.transform.SetParent(itemContent);

            GameObjectUtil.Normalize(go);
            return go;
        }

        #endregion
    }

}
