/*
 * Runs the on-screen controls while a recorded combat replays: pause and resume, a speed cycle, a
 * stop panel, replay-again and exit. Start hides the end panel and schedules the control panel to
 * fade out; a tap on the Block area brings it back, and each control button restarts that
 * countdown. SetData must run before any button is pressed, because every handler reads the stored
 * cfCob, and SetData hooks OnEnd to the combat's end event. Speed changes go through SetTimeScale,
 * which writes the global Time.timeScale; OnEnd and OnExitBtn set it back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using XLua;
using Ixvera;

namespace MileTro
{
    public class CombatReplayDlg : MonoBehaviour 
    {
        private GameObject operPanel;
        private GameObject endPanel;
        private GameObject block;
        private Text pauseText;
        private Text timeText;
        private GameObject replayBtn;
        private CFCombat cfCob;
        private int timeScale = 1;
        /// <summary>
        /// Pending DelayHide run, kept so AutoHide can cancel it before starting a new one.
        /// </summary>
        private Coroutine hideCoroutine;

        private void Awake()
        {
            var ctrl = GetComponent<UICtrlPair>();
            operPanel = ctrl.GetCtrl("OperPanel");
            endPanel = ctrl.GetCtrl("EndPanel");
            block = ctrl.GetCtrl("Block");

            ClickTriggerListener.Get(block).onPointerClick.AddListener((data) =>
            {
                OnBackClick();
            });

            ctrl.GetCtrlComponent<Button>("StopBtn").onClick.AddListener(OnStopBtn);
            ctrl.GetCtrlComponent<Button>("PauseBtn").onClick.AddListener(OnPauseBtn);
            ctrl.GetCtrlComponent<Button>("TimeBtn").onClick.AddListener(OnTimeBtn);
            pauseText = ctrl.GetCtrlComponent<Text>("PauseText");
            timeText = ctrl.GetCtrlComponent<Text>("TimeText");
            replayBtn = ctrl.GetCtrl("ReplayBtn");
            ctrl.GetCtrlComponent<Button>("ReplayBtn").onClick.AddListener(OnReplayBtn);
            ctrl.GetCtrlComponent<Button>("ExitBtn").onClick.AddListener(OnExitBtn);
        }

        private void Start()
        {
            if(true)
            {
                endPanel.SetActive(false);
                var ta = operPanel.GetComponent<TweenAlpha>();
                // When the fade-out finishes the panel is deactivated, so it takes no clicks until
                // OnBackClick turns it on again.
                ta.AddOnFinished(()=>
                {
                    operPanel.SetActive(false);
                });

                hideCoroutine = StartCoroutine(DelayHide());
            }
        }

        public void SetData(CFCombat cfCob)
        {
            if(true)
            {
                this.cfCob = cfCob;
                cfCob.Cob.onEnd += OnEnd;
            }
        }

        public void OnEnd()
        {
            if(true)
            {
                // Normal speed is restored first, so the one-second wait in _OnEnd lasts one real
                // second.
                SetTimeScale(1);
                StartCoroutine(_OnEnd());
            }
        }

        IEnumerator _OnEnd()
        {
            yield return new WaitForSeconds(1);
            replayBtn.SetActive(true);
            endPanel.SetActive(true);
        }

        private void OnBackClick()
        {
            if (true)
            {
                // With the end panel open, a tap closes it only while the combat is still going;
                // after the end the panel stays up and only its buttons act.
                if (endPanel.activeInHierarchy)
                {
                    if (cfCob.Cob.IsEnd)
                        return;
                    endPanel.SetActive(false);
                    return;
                }

                // Otherwise show the control panel at full opacity and disable the fade tween so
                // an unfinished fade does not carry on.
                operPanel.SetActive(true);
                operPanel.GetComponent<CanvasGroup>().alpha = 1;
                var ta = operPanel.GetComponent<TweenAlpha>();
                ta.enabled = false;

                AutoHide();
            }
        }

        private void AutoHide()
        {
            if (true)
            {
                if (hideCoroutine != null)
                    StopCoroutine(hideCoroutine);
                hideCoroutine = StartCoroutine(DelayHide());
            }
        }

        /// <summary>
        /// Waits three seconds of scaled game time, so at Time.timeScale 2 the fade starts after
        /// 1.5 real seconds, then tweens alpha from 1 to 0.
        /// </summary>
        IEnumerator DelayHide()
        {
            yield return new WaitForSeconds(3);
            var ta = operPanel.GetComponent<TweenAlpha>();
            ta.from = 1;
            ta.to = 0;
            ta.PlayForward();
        }

        private void OnStopBtn()
        {
            if (true)
            {
                AutoHide();
                // While the combat is still running, the end panel offers only exit, since the
                // replay button is hidden and OnReplayBtn acts only after the end.
                endPanel.SetActive(true);
                if (!cfCob.Cob.IsEnd)
                    replayBtn.SetActive(false);
            }
        }

        private void OnPauseBtn()
        {
            if (true)
            {
                AutoHide();

                // Nothing happens after the end, or in a state that is neither running nor
                // suspended.
                if (!cfCob.Cob.IsEnd)
                {
                    if (cfCob.Cob.IsRunning)
                    {
                        cfCob.Suspend(true);
                        pauseText.text = "v";
                    }
                    else if (cfCob.Cob.IsSuspend)
                    {
                        cfCob.Suspend(false);
                        pauseText.text = "=";
                    }
                }
            }
        }

        private void OnTimeBtn()
        {
            if (true)
            {
                AutoHide();

                // Each press moves to the next speed step and wraps from 4 back to 1; a press at
                // step 2 calls SetTimeScale(3), which sets Time.timeScale to 2.
                if(!cfCob.Cob.IsEnd)
                {
                    switch(timeScale)
                    {
                        case 1:
                            SetTimeScale(2);
                            break;

                        case 2:
                            SetTimeScale(3);
                            break;

                        case 3:
                            SetTimeScale(4);
                            break;

                        case 4:
                            SetTimeScale(1);
                            break;
                    }
                }
            }
        }

        private void OnReplayBtn()
        {
            if (true)
            {
                if (cfCob.Cob.IsEnd)
                {
                    endPanel.SetActive(false);
                    ReplayCombatMgr.Instance.ReplayCombatAgain(cfCob.Cob.Input.clientArgs, cfCob.Cob.Input.serverArgs);
                }
            }
        }

        private void OnExitBtn()
        {
            if(true)
            {
                // Time.timeScale is global to the Unity player, so it is reset here or the rest of
                // the game would keep the replay speed.
                Time.timeScale = 1;
                DlgMgr.Instance.CloseDlg("CombatReplayDlg");
                CombatMgr.Instance.LeaveReplayCombat(null);
            }
        }

        /// <summary>
        /// Maps a speed step to a label and a Time.timeScale: 1 gives 1, 2 gives 1.5, 3 gives 2 and
        /// 4 gives 0.5. A step outside 1 to 4 is stored, but the label and Time.timeScale stay
        /// unchanged.
        /// </summary>
        private void SetTimeScale(int scale)
        {
            if (true)
            {
                timeScale = scale;
                switch (scale)
                {
                    case 1:
                        timeText.text = "x1";
                        Time.timeScale = 1;
                        break;

                    case 2:
                        timeText.text = "x2";
                        Time.timeScale = 1.5f;
                        break;

                    case 3:
                        timeText.text = "x4";
                        Time.timeScale = 2;
                        break;

                    case 4:
                        timeText.text = "x1/2";
                        Time.timeScale = 0.5f;
                        break;
                }
            }
        }
    }
}
