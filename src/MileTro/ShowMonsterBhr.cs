using Ixvera.Common;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// The banner shown as a card's skill is cast: the card's portrait over its property's colour.
    /// </summary>
    public class ShowMonsterBhr : MonoBehaviour
    {
        public Image cardImg;
        public GameObject fireBack;
        public GameObject iceBack;

        public void Init(int cardId, PropertyType property)
        {
            if (null != cardImg)
            {
                cardImg.sprite = CardsAtlas.Instance.GetSprite(cardId);
            }
            if (null != fireBack)
            {
                fireBack.SetActive(property == PropertyType.Fire);
            }
            if (null != iceBack)
            {
                iceBack.SetActive(property == PropertyType.Ice);
            }
        }
    }
}
