using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// The daily dialog with two tabs: the week's sign-in rewards (SignPanel) and the daily tasks
    /// (DailyTaskPanel). It opens on the sign-in tab; a tab's panel is filled each time it shows.
    /// </summary>
    [RequireComponent(typeof(UICtrlPair))]
    public class TaskSignDlg : MonoBehaviour
    {
        private Toggle signTg;
        private Toggle taskTg;
        private SignPanel signPanel;
        private DailyTaskPanel taskPanel;
        // Set while ShowTab turns the toggles, whose own events would show the tab again.
        private bool switching;

        void Awake()
        {
            UICtrlPair ctrls = GetComponent<UICtrlPair>();
            signTg = ctrls.GetCtrlComponent<Toggle>("SignTg");
            taskTg = ctrls.GetCtrlComponent<Toggle>("TaskTg");
            signPanel = ctrls.GetCtrlComponent<SignPanel>("SignPanel");
            taskPanel = ctrls.GetCtrlComponent<DailyTaskPanel>("DailyTaskPanel");
            ctrls.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
            ClickTriggerListener.Get(ctrls.GetCtrl("Back")).onPointerClick.AddListener((data) => { OnCloseBtn(); });

            signTg.onValueChanged.AddListener((isOn) => { if (isOn) ShowTab(true); });
            taskTg.onValueChanged.AddListener((isOn) => { if (isOn) ShowTab(false); });
        }

        void OnEnable()
        {
            ShowTab(true);
        }

        void ShowTab(bool sign)
        {
            if (switching)
            {
                return;
            }
            switching = true;
            signTg.isOn = sign;
            taskTg.isOn = !sign;
            switching = false;
            signPanel.gameObject.SetActive(sign);
            taskPanel.gameObject.SetActive(!sign);
            if (sign)
            {
                signPanel.Show();
            }
            else
            {
                taskPanel.Show();
            }
        }

        void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("TaskSignDlg");
        }
    }
}
