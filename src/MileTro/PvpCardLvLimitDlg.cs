/*
 * Shows the four card level limits of a PVP combat field, read from config by field id. The close
 * button or a click on the Back object closes the dialog through DlgMgr.
 */
using Ixvera.Common;
using Swift.Lib;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace MileTro
{
    public class PvpCardLvLimitDlg : MonoBehaviour
    {
        private Text cardLvText1;
        private Text cardLvText2;
        private Text cardLvText3;
        private Text cardLvText4;
        private void Awake()
        {
            UICtrlPair pair = GetComponent<UICtrlPair>();
            cardLvText1 = pair.GetCtrlComponent<Text>("CardLv1");
            cardLvText2 = pair.GetCtrlComponent<Text>("CardLv2");
            cardLvText3 = pair.GetCtrlComponent<Text>("CardLv3");
            cardLvText4 = pair.GetCtrlComponent<Text>("CardLv4");
            
            pair.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
            // A click on Back runs the same close path as the close button.
            ClickTriggerListener.Get(pair.GetCtrl("Back")).onPointerClick.AddListener((d =>
            {
                OnCloseBtn();
            }));
        }

        /// <summary>
        /// If the config lookup returns null, the four texts keep their previous values. Indexes 0
        /// to 3 are read directly, so cardLimits needs at least four entries.
        /// </summary>
        public void SetData(int fieldId)
        {
            PvpCombatFieldInfo info = ConfigMgr.Instance.GetPvpCombatField(fieldId);
            if (null != info)
            {
                cardLvText1.text = info.cardLimits[0].ToString();
                cardLvText2.text = info.cardLimits[1].ToString();
                cardLvText3.text = info.cardLimits[2].ToString();
                cardLvText4.text = info.cardLimits[3].ToString();
            }
        }

        private void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("PvpCardLvLimitDlg");
        }
    }
}
