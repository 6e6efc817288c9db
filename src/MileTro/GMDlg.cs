/*
 * Shows or hides a content panel each time one button is pressed. The panel starts hidden, because
 * Start turns it off.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class GMDlg : MonoBehaviour
    {
        private GameObject content;

        private void Awake()
        {
            UICtrlPair ctrls = GetComponent<UICtrlPair>();
            ctrls.GetCtrlComponent<Button>("OpenBtn").onClick.AddListener(OnOpenBtn);
            content = ctrls.GetCtrl("Content");
        }

        private void Start()
        {
            content.SetActive(false);
        }

        private void OnOpenBtn()
        {
            // activeInHierarchy is false whenever a parent is inactive, so in that case a press
            // always activates the content.
            if (content.activeInHierarchy)
            {
                content.SetActive(false);
            }
            else
            {
                content.SetActive(true);
            }
        }
    }
}
