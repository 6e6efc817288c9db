/*
 * Drives a scene-change overlay. ShowAnimaiton slides the top view, bottom view and logo in, and
 * after 0.1 s it starts the side lights, the particles, the logo shake and a random tip, then
 * calls onComplete one second later. HideAnimaiton waits 0.2 s and plays the reverse, clears the
 * tip, resets the top view's scale tween and then calls onComplete. The bottom view has one
 * TweenPosition used in both directions, so each direction rewrites its curve and duration before
 * playing. ShowProgress swaps the loading object for a percentage text, and while that text is
 * visible no random tip is set.
 */
using System;
using UnityEngine;
using System.Collections;

namespace MileTro
{
    public class ChangeSceneDlg : MonoBehaviour
    {
        /// <summary>
        /// These curves are swapped into the bottom view's TweenPosition: the enter curve with a
        /// 0.3 s duration, the leave curve with 0.15 s.
        /// </summary>
        public AnimationCurve bottomView_EnterCurve;
        public AnimationCurve bottomView_LeaveCurve;

        private GameObject logo;
        private GameObject topView;
        private GameObject bottomView;
        private GameObject light_left;
        private GameObject light_right;
        private GameObject particleIce;
        private GameObject particleFire;
        private GameObject loadingOb;
        private GameObject progressOb;

        private UnityEngine.UI.Text progressText;
        private UnityEngine.UI.Text gameTipText;
        private TweenScale tipTweenScale;
        void Awake()
        {
            UICtrlPair pair = GetComponent<UICtrlPair>();
            logo = pair.GetCtrl("LOGO");
            topView = pair.GetCtrl("TopView");
            bottomView = pair.GetCtrl("BottomView");
            light_left = pair.GetCtrl("Ice");
            light_right = pair.GetCtrl("Fire");

            particleIce = pair.GetCtrl("ParticleIce");
            particleFire = pair.GetCtrl("ParticleFire");

            gameTipText = pair.GetCtrlComponent<UnityEngine.UI.Text>("GameTip");
            tipTweenScale = gameTipText.GetComponent<TweenScale>();

            loadingOb = pair.GetCtrl("Loading");
            progressOb = pair.GetCtrl("Progress");

            // The text is read from the Progress object; SetProgress skips the update when it is
            // missing.
            progressText = progressOb.GetComponent<UnityEngine.UI.Text>();
        }

        /// <summary>
        /// Callers must run this as a coroutine. It ends only after CreateParticle finishes, about
        /// 1.1 s of waits in total.
        /// </summary>
        public IEnumerator ShowAnimaiton(Action onComplete = null)
        {
            topView.GetComponent<TweenScale>().PlayForward();
            topView.GetComponent<TweenPosition>().PlayForward();
            bottomView.GetComponent<TweenPosition>().animationCurve = bottomView_EnterCurve;
            bottomView.GetComponent<TweenPosition>().duration = 0.3f;
            bottomView.GetComponent<TweenPosition>().PlayForward();
            logo.GetComponent<TweenPosition>().PlayForward();
            SoundMgr.Instance.PlayShot("in");

            yield return StartCoroutine(CreateParticle(onComplete));

            yield break;
        }

        IEnumerator CreateParticle(Action onComplete = null)
        {
            yield return new WaitForSeconds(0.1f);
            light_left.GetComponent<Animator>().Play("ChangeSceneLight");
            light_right.GetComponent<Animator>().Play("ChangeSceneLight");
            particleIce.SetActive(true);
            particleFire.SetActive(true);
            logo.GetComponent<Animator>().Play("ShakeLogo");

            // The tip is set together with the lights, so it appears about 0.1 s after the
            // slide-in starts.
            SetGameTip();
            yield return new WaitForSeconds(1.0f);
            if (onComplete != null)
            {
                onComplete();
            }
            yield break;
        }

        /// <summary>
        /// Starts its own coroutine, so the caller gets no handle and learns of completion only
        /// through onComplete.
        /// </summary>
        public void HideAnimaiton(Action onComplete = null)
        {
            StartCoroutine(hideLoadingView(onComplete));
        }

        IEnumerator hideLoadingView(Action onComplete = null)
        {
            // The 0.2 s delay comes before any reverse tween or sound.
            yield return new WaitForSeconds(0.2f);

            topView.GetComponent<TweenPosition>().PlayReverse();
            bottomView.GetComponent<TweenPosition>().animationCurve = bottomView_LeaveCurve;
            bottomView.GetComponent<TweenPosition>().duration = 0.15f;
            bottomView.GetComponent<TweenPosition>().PlayReverse();
            logo.GetComponent<TweenPosition>().PlayReverse();
            particleIce.SetActive(false);
            particleFire.SetActive(false);
            SoundMgr.Instance.PlayShot("out");

            CleanGameTip();

            yield return new WaitForSeconds(0.5f);
            // The reset comes after the 0.5 s wait, so the top view's scale snaps back only once
            // the slide-out has had time to play.
            topView.GetComponent<TweenScale>().ResetToBeginning();

            // Waits one more frame before calling onComplete.
            yield return 0;
            if (onComplete != null)
            {
                onComplete();
            }
            yield break;
        }

        void SetGameTip()
        {
            // While the percentage is visible, no random tip replaces the text.
            if (progressOb.activeSelf)
            {
                return;
            }

            var tips = ConfigMgr.Instance.GetGameTips();
            // The values are copied to an array so a random position can be indexed. Range with
            // int arguments excludes the upper bound, so the index stays below Length.
            var tipArray = new GameTipInfo[tips.Count];
            tips.Values.CopyTo(tipArray, 0);
            int index = UnityEngine.Random.Range(0, tipArray.Length);
            var info = tipArray[index];
            gameTipText.text = info == null ? string.Empty : LanguageMgr.Instance.GetValue(info.tip);
            tipTweenScale.RePlay(true);
        }

        public void SetGameTip(string tip)
        {
            gameTipText.text = tip;
            tipTweenScale.RePlay(true);
        }

        public void CleanGameTip()
        {
            gameTipText.text = string.Empty;
            tipTweenScale.PlayReverse();
        }

        /// <summary>
        /// show true hides the loading object and shows the percentage. Either way the text resets
        /// to "0%".
        /// </summary>
        public void ShowProgress(bool show)
        {
            loadingOb.gameObject.SetActive(!show);
            progressOb.gameObject.SetActive(show);
            SetProgress(0.0f);
        }

        public void SetProgress(float val)
        {
            if (null != progressText)
            {
                // The cast truncates: 0.456 gives "45%" and 1.0 gives "100%".
                progressText.text = string.Format("{0}%", (int)(val * 100));
            }
        }
    }
}
