/*
 * Shows the player's daily tasks one after another in a single item slot during combat. SetData
 * starts a coroutine that waits one second. For each task it then fills the item's name,
 * description and progress, replays its fade tween and holds for 2.25 seconds. Hide stops the
 * sequence and makes the item invisible. The waits use real time, so Time.timeScale does not
 * affect them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using XLua;
using Ixvera.Gs;
using Ixvera;
using System.Collections.Generic;

namespace MileTro
{
    public class CombatTaskPanel : MonoBehaviour 
    {
        private GameObject item;
        private Text nameTxt;
        private Text descTxt;
        private Text progressTxt;
        private TweenAlpha ta;
        private CanvasGroup canvasGroup;

        private Coroutine _coroutine;

        private void Awake()
        {
            if(true)
            {
                var ctrl = GetComponent<UICtrlPair>();
                item = ctrl.GetCtrl("Item");
                var itemCtrl = item.GetComponent<UICtrlPair>();
                nameTxt = itemCtrl.GetCtrlComponent<Text>("Name");
                descTxt = itemCtrl.GetCtrlComponent<Text>("Desc");
                progressTxt = itemCtrl.GetCtrlComponent<Text>("Progress");
                ta = item.GetComponent<TweenAlpha>();
                canvasGroup = item.GetComponent<CanvasGroup>();
                canvasGroup.alpha = 0;
            }
        }

        public void Hide()
        {
            if(true)
            {
                if (_coroutine != null)
                    StopCoroutine(_coroutine);
                ta.alphaFactor = 0;
                canvasGroup.alpha = 0;
            }
        }

        public void SetData(List<DailyTaskData> list)
        {
            if(true)
            {
                // A second call stops the previous sequence before starting another; only the
                // latest is kept for Hide to stop.
                if (_coroutine != null)
                    StopCoroutine(_coroutine);
                _coroutine = StartCoroutine(Play(list));
            }
        }

        IEnumerator Play(List<DailyTaskData> list)
        {
            canvasGroup.alpha = 0;
            ta.alphaFactor = 1;
            yield return new WaitForSecondsRealtime(1);
            // Three tasks take 1 + 3 × 2.25 = 7.75 seconds. An empty list just waits one second
            // and shows nothing, and the item is not hidden after the last task.
            for(int i = 0; i < list.Count; i++)
            {
                var data = list [i];
                RefreshItem(data);
                ta.RePlay(true);
                yield return new WaitForSecondsRealtime(2.25f);
            }
        }

        private void RefreshItem(DailyTaskData data)
        {
            if(true)
            {
                // Progress is the count stored in TaskValue, or 0 when there is none, over the
                // configured para1; count 2 and para1 5 give 2/5.
                var count = data.TaskValue != null ? data.TaskValue.QueryInt("count") : 0;
                var max = data.Cfg.para1;
                nameTxt.text = LanguageMgr.Instance.GetValue(data.Cfg.name);
                progressTxt.text = string.Format("{0}/{1}", count, max);
                descTxt.text = TaskTriggerMgr.BuildDesc(data);
            }
        }
    }
}
