/*
 * Shows the combat-lost prompt: SetData fills the tip and gem cost, stores the buy and return
 * callbacks and plays the failure sound, and each button just invokes its callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class CombatLostDlg : MonoBehaviour
    {
        Action onBuy;
        Action onReturn;
        GameObject buyBtn;
        Text gemCost;
        Text content;

        void Awake()
        {
            var ctrlScript = GetComponent<UICtrlPair>();
            buyBtn = ctrlScript.GetCtrl("BuyBtn");
            ctrlScript.GetCtrlComponent<Button>("BuyBtn").onClick.AddListener(OnBuyBtn);
            ctrlScript.GetCtrlComponent<Button>("ReturnBtn").onClick.AddListener(OnReturnBtn);
            gemCost = ctrlScript.GetCtrlComponent<Text>("GemCost");
            content = ctrlScript.GetCtrlComponent<Text>("Content");
        }

        /// <summary>
        /// The buy button only shows when leftTimes is above zero, so 0 hides it; neither button
        /// closes the dialog here.
        /// </summary>
        public void SetData(string tip,  int cost, int leftTimes, Action onBuy, Action onReturn)
        {
            if(null!=content)
            {
                content.text = tip;
            }
            if(null!=gemCost)
            {
                gemCost.text = cost.ToString();
            }
            this.onBuy = onBuy;
            this.onReturn = onReturn;
            buyBtn.SetActive(leftTimes > 0);
            SoundMgr.Instance.PlayShot("failed");
        }

        /// <summary>
        /// If no callback was given, the button does nothing.
        /// </summary>
        void OnBuyBtn()
        {
            if (onBuy != null)
            {
                onBuy();
            }
        }

        void OnReturnBtn()
        {
            if (onReturn != null)
            {
                onReturn();
            }
        }
    }
}
