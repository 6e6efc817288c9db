/*
 * Ad reward prompt: SetData stores the offered bonus list and shows only its first entry as a coin
 * icon chosen by bonus type, a reward sprite, a name and an "x"-prefixed count. PlayBtn asks
 * TgsdkMgr to show an ad and then closes the dialog, while CloseBtn only closes it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;

namespace MileTro
{
    /// <summary>
    /// 广告弹窗
    /// </summary>
    public class AdvertisementDlg : MonoBehaviour
    {
        Image rewardIcon1;
        Image rewardIcon2;
        Text rewardNameTxt;
        Text rewardCountTxt;

        Dbase[] bonus;

        void Awake()
        {
            var ctrlPair = GetComponent<UICtrlPair>();

            rewardIcon1 = ctrlPair.GetCtrlComponent<Image>("RewardIcon1");
            rewardIcon2 = ctrlPair.GetCtrlComponent<Image>("RewardIcon2");

            rewardNameTxt = ctrlPair.GetCtrlComponent<Text>("RewardName");
            rewardCountTxt = ctrlPair.GetCtrlComponent<Text>("RewardCount");

            var playButton = ctrlPair.GetCtrlComponent<Button>("PlayBtn");
            playButton.onClick.AddListener(OnPlayBtn);

            var okButton = ctrlPair.GetCtrlComponent<Button>("CloseBtn");
            okButton.onClick.AddListener(OnCloseBtn);
        }

        public void SetData(Dbase[] bonus)
        {
            this.bonus = bonus;

            ShowRewards();
        }

        /// <summary>
        /// A null or empty array leaves the icons and texts as they were; the local bonus shadows
        /// the field and holds element 0.
        /// </summary>
        void ShowRewards()
        {
            if (bonus != null && bonus.Length > 0)
            {
                var bonus = this.bonus[0];
                var type = bonus.QueryInt("type");
                rewardIcon1.sprite = DlgUtil.GetSmallCoinIcon(type);
                rewardIcon1.SetNativeSize();

                rewardIcon2.sprite = DlgUtil.GetAdBonusSprite(bonus);
                rewardIcon2.SetNativeSize();

                rewardNameTxt.text = DlgUtil.GetBonusItemName(bonus);
                rewardCountTxt.text = "x" + bonus.QueryInt("num");
            }
        }

        /// <summary>
        /// The dialog closes right after ShowAd is called, without waiting for the ad to end.
        /// </summary>
        void OnPlayBtn()
        {
            TgsdkMgr.Instance.ShowAd();
            DlgMgr.Instance.CloseDlg("AdvertisementDlg");
        }

        void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("AdvertisementDlg");
        }
    }
}
