/*
 * Fills one row of the PVP ranking list from a player Dbase and opens that player's info dialog
 * when the row's Button is clicked. SetData stores the Dbase that OnItemClick later hands to
 * PvpPlayerInfoDlg.
 */
using UnityEngine;
using UnityEngine.UI;
using Swift.Lib;

namespace MileTro
{
    public class PvpRankItemCtrl : MonoBehaviour
    {
        private Image rankImg;
        private Image portraitImg;
        private Text nameText;
        private Text rankText;
        private Text cupText;
        private Dbase data;

        void Awake()
        {
            UICtrlPair ctrlPair = GetComponent<UICtrlPair>();

            portraitImg = ctrlPair.GetCtrlComponent<Image>("Portrait");
            rankImg = ctrlPair.GetCtrlComponent<Image>("RankImg");
            nameText = ctrlPair.GetCtrlComponent<Text>("Name");
            rankText = ctrlPair.GetCtrlComponent<Text>("Rank");
            cupText = ctrlPair.GetCtrlComponent<Text>("Cup");
            GetComponent<Button>().onClick.AddListener(OnItemClick);
        }

        public void SetData(int rank, Dbase db)
        {
            data = db;
            nameText.text = db.QueryString("name");
            cupText.text = db.QueryInt("cup").ToString();
            portraitImg.sprite = CardSmallAtlas.Instance.GetSprite(db.QueryInt("portrait"));

            // SetNativeSize makes the image take each rank sprite's own size.
            rankImg.sprite = GetRankSprite(rank);
            rankImg.SetNativeSize();

            rankText.text = rank.ToString();
        }

        #region private method

        /// <summary>
        /// Ranks 1, 2 and 3 each get their own sprite; every other rank, including 0 or a negative
        /// number, gets the shared fallback sprite.
        /// </summary>
        private Sprite GetRankSprite(int rank)
        {
            switch (rank)
            {
                case 1: return UIPublicAtlas.Instance.GetSprite("排名_金");
                case 2: return UIPublicAtlas.Instance.GetSprite("排名_银");
                case 3: return UIPublicAtlas.Instance.GetSprite("排名_铜");
                default: return UIPublicAtlas.Instance.GetSprite("排名_无");
            }
        }

        // 查看玩家信息
        private void OnItemClick()
        {
            // The dialog opens in the top group and receives this row's stored Dbase. If the
            // dialog or its component is missing, nothing more happens.
            GameObject ob = DlgMgr.Instance.OpenDlg("PvpPlayerInfoDlg", DlgGroup.Top);
            if (null != ob)
            {
                PvpPlayerInfoDlg dlg = ob.GetComponent<PvpPlayerInfoDlg>();
                if (null != dlg)
                {
                    dlg.SetData(data);
                }
            }
            
        }

        #endregion
    }
}
