using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The dragon that flies over the main screen while an ad reward is on offer; clicking it
    /// offers the reward. AdvertisementMgr shows and hides it.
    /// </summary>
    public class ADDragon : MonoBehaviour
    {
        public static ADDragon Current { get; private set; }

        void Awake()
        {
            Current = this;
            ClickTriggerListener.Get(gameObject).onPointerClick.AddListener((data) =>
            {
                AdvertisementMgr.Instance.OnDragonClick();
            });
            // The screen may have asked for the dragon before it was made.
            AdvertisementMgr.Instance.ShowAdDragon();
        }

        void OnDestroy()
        {
            if (Current == this)
            {
                Current = null;
            }
        }

        public void SetVisible(bool visible)
        {
            gameObject.SetActive(visible);
        }
    }
}
