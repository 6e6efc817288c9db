/*
 * Displays one lineup card in a PVP result view: Awake finds its child controls by name through
 * UICtrlPair, SetData fills the portrait, quality, energy icon and level from the card id, and
 * SetVisiable switches the panel. Opponent cards are filled but left hidden, so PvpPlayerCtrl can
 * reveal them later one at a time.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class PvpCardCtrlBhr : MonoBehaviour
    {
        private Image portraitImg;
        private Image qualityImg;
        private Image energyImg;
        private Text levelText;
        private GameObject panel;

        void Awake()
        {
            UICtrlPair ctrlPair = GetComponent<UICtrlPair>();

            portraitImg = ctrlPair.GetCtrlComponent<Image>("Portrait");
            qualityImg = ctrlPair.GetCtrlComponent<Image>("Quality");
            energyImg = ctrlPair.GetCtrlComponent<Image>("EnergyImg");
            levelText = ctrlPair.GetCtrlComponent<Text>("Level");
            panel = ctrlPair.GetCtrl("Panel");
        }

        public void SetData(int cardId, int cardLv, bool isMe)
        {
            Ixvera.Common.CardInfo cardInfo = ConfigMgr.Instance.GetCard(cardId);
            // The panel is shown only when the config knows this card id; for an unknown id it is
            // hidden and the earlier sprites are left as they were.
            panel.SetActive(null != cardInfo);
            if (cardInfo == null)
            {
                return;
            }
            if (null != portraitImg)
            {
                portraitImg.sprite = CardsAtlas.Instance.GetSprite(cardId);
            }
            if (null != qualityImg)
            {
                qualityImg.sprite = DlgUtil.GetCardQualitySprite(cardId);
            }
            energyImg.sprite = DlgUtil.GetCardPropSprite(cardId);
            if (null != levelText)
            {
                levelText.text = cardLv.ToString();
            }

            // For the opponent the filled panel is hidden again. ShowRoundResult later calls
            // SetVisiable(true) for the cards listed in a round record.
            if (!isMe)
            {
                panel.SetActive(false);
            }
        } 

        public void SetVisiable(bool visiable)
        {
            panel.SetActive(visiable);
        }
    }
}
