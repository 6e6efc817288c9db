/*
 * A round-limit dialog, built on DlgScript, that fills one child view from a StageInfo. It
 * animates on show and hides after a short delay. Awake caches the controls and tweens and routes
 * both a background click and the back button to CloseDlg. Showing replays the scale and alpha
 * tweens. Closing reverses the fade, waits, and then disables the dialog through DlgMgr rather
 * than closing it.
 */
using Ixvera.Common;
using Swift.Lib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    public class RoundLimitDlg : DlgScript
    {
        #region UI Variables

        GameObject contentBack;
        GameObject backOb;

        Button backBtn;
        GameObject roundLimitItem;

        TweenScale contentBackTweenScale;
        TweenAlpha backTweenAlpha;

        #endregion

        protected override void Awake()
        {
            base.Awake();

            var mTweenPair = GetComponent<UICtrlPair>();

            contentBack = mTweenPair.GetCtrl("ContentBack");
            roundLimitItem = mTweenPair.GetCtrl("RoundLimitItem");
            backOb = mTweenPair.GetCtrl("Back");

            // A click anywhere on the background layer closes the dialog, just like the back
            // button.
            ClickTriggerListener.Get(backOb).onPointerClick.AddListener(d => { CloseDlg(); });

            backBtn = mTweenPair.GetCtrlComponent<Button>("BackBtn");
            backBtn.onClick.AddListener(CloseDlg);

            backTweenAlpha = backOb.GetComponent<TweenAlpha>();
            contentBackTweenScale = contentBack.GetComponent<TweenScale>();
        }

        protected override void OnSetActiveByStyle(bool active)
        {
            if (active)
            {
                PlayEffect();
            }
        }

        void PlayEffect()
        {
            // Reactivating here undoes CloseDlg, which hides contentBack, so the content reappears
            // each time the dialog is shown again.
            contentBack.SetActive(true);
            contentBackTweenScale.RePlay(true);
            backTweenAlpha.RePlay(true);
        }

        public void SetData(StageInfo info)
        {
            ShowRoundLimitItem(info);
        }

        void ShowRoundLimitItem(StageInfo info)
        {
            var ctrBhr = roundLimitItem.GetComponent<RoundLimitCtrlBhr>();
            // If RoundLimitItem has no RoundLimitCtrlBhr, SetData does nothing.
            if (null != ctrBhr)
            {
                ctrBhr.SetData(info);
            }
        }

        void CloseDlg()
        {
            contentBack.SetActive(false);
            backTweenAlpha.PlayReverse();
            // The empty value tween only serves as a 0.2 second timer, so the reversed background
            // fade can run before the dialog is disabled.
            ItweenUtils.Value0To1(gameObject, 0.2f, v =>
            {
            }).OnComplete(() =>
            {
                // The dialog is only disabled, not closed, so the instance and its cached controls
                // stay for the next show.
                DlgMgr.Instance.EnableDlg("RoundLimitDlg", false);
            }).Start();
        }
    }
}
