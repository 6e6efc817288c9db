using Ixvera.Common;
using Ixvera.Gs;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// A stage's flag on the world map: its number, the stars won on it, whether it is open yet
    /// (the stage after the last one passed is the newest open one) and its monster, shown when
    /// the player asks to see the enemies. A tap on an open flag opens the stage's view. index is
    /// the flag's place in its chapter, from 1.
    /// </summary>
    public class FlagScript : MapObject
    {
        public int index;
        public GameObject flagOb;
        public Text stageText;
        public GameObject[] stars;
        public GameObject lockOb;
        public GameObject monsterView;

        private int stageNumber;
        private int latestStage;
        private StageData data;

        public int StageNumber
        {
            get { return stageNumber; }
        }

        public StageData Data
        {
            get { return data; }
        }

        /// <summary>
        /// The stage this flag stands for, numbered on the map (set as its chapter loads).
        /// </summary>
        internal void SetStage(int stageNumber)
        {
            this.stageNumber = stageNumber;
            if (null != stageText)
            {
                stageText.text = stageNumber.ToString();
            }
        }

        /// <summary>
        /// data is the player's record of the stage (null while it was never passed) and
        /// latestStage the number of the newest stage passed: the flag is open up to the one after
        /// it.
        /// </summary>
        public void SetData(StageData data, int latestStage)
        {
            this.data = data;
            this.latestStage = latestStage;
            SetStars(null != data ? data.BestStar : 0);
            if (null != lockOb)
            {
                lockOb.SetActive(!IsOpen());
            }
        }

        public void SetStars(int count)
        {
            if (null == stars)
            {
                return;
            }
            for (int i = 0; i < stars.Length; i++)
            {
                if (null != stars[i])
                {
                    stars[i].SetActive(i < count);
                }
            }
        }

        /// <summary>
        /// Passed already, or the next one to play.
        /// </summary>
        public bool IsOpen()
        {
            return null != data || stageNumber <= latestStage + 1;
        }

        public void ShowMonster(bool show)
        {
            if (null != monsterView)
            {
                monsterView.SetActive(show && IsOpen());
            }
        }

        public void HideFlag()
        {
            if (null != flagOb)
            {
                flagOb.SetActive(false);
            }
        }

        public void ShowFlag()
        {
            if (null != flagOb)
            {
                flagOb.SetActive(true);
            }
        }

        public void OpenStageViewDlg()
        {
            if (!IsOpen())
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("StageLocked"));
                return;
            }
            var go = DlgMgr.Instance.OpenDlg("StageViewDlg", DlgGroup.Normal);
            if (null == go)
            {
                return;
            }
            var dlg = go.GetComponent<StageViewDlg>();
            if (null != dlg)
            {
                dlg.SetData(stageNumber);
            }
            MapMgr.Instance.LerpToStage(transform.position, null);
            SoundMgr.Instance.PlayShot("click");
        }

        protected override void OnTouchUpEvt()
        {
            OpenStageViewDlg();
        }
    }
}
