/*
 * Runs the mode-selection dialog. Awake looks up its controls by name through UICtrlPair and wires
 * each mode button to a handler. Start hides MainTopDlg and fills in per-mode info panels, clear
 * badges and the guess-mode progress bar. Most mode handlers share one gate: read the mode's
 * DifficultyInfo from ConfigMgr, compare its lockStarts with the player's star total from
 * GetStagesStars(player, 1), and show a NeedMoreStar warning with the shortfall when that total is
 * short. A mode that passes either opens another dialog or switches difficulty through PlayerMgr
 * and a scene-change coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class DifficultySelectDlg : MonoBehaviour
    {
        private GameObject bottomBar;
        private GameObject panel;
        private GameObject infoPrefab;
        private GameObject normalBtn;
        private GameObject guessBtn;
        private GameObject challengeBtn;
        private GameObject surviveBtn;
        private GameObject pvpBtn;
        private GameObject normalStageClear;
        private GameObject hardStageClear;
        private GameObject guessStageClear;
        private TweenAlpha back1Ta;
        private TweenAlpha back2Ta;
        private Image guessProgressImg;
        private Image guessProgressBackImg;
        private Text unpassStageGuessTxt;

        /// <summary>
        /// Everything OnEnable and the handlers read is cached here. Unity calls Awake, then
        /// OnEnable, then Start, so the fade tweens must already be assigned when OnEnable first
        /// runs.
        /// </summary>
        private void Awake()
        {
            UICtrlPair ctrls = GetComponent<UICtrlPair>();
            panel = ctrls.GetCtrl("Panel");
            bottomBar = ctrls.GetCtrl("Bottom");
            infoPrefab = ctrls.GetCtrl("InfoPanel");
            ctrls.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
            normalBtn = ctrls.GetCtrl("NormalBtn");
            normalBtn.GetComponent<Button>().onClick.AddListener(OnNormalBtn);
            guessBtn = ctrls.GetCtrl("GuessBtn");
            guessBtn.GetComponent<Button>().onClick.AddListener(OnGuessBtn);
            challengeBtn = ctrls.GetCtrl("ChallengeBtn");
            challengeBtn.GetComponent<Button>().onClick.AddListener(OnChallengeBtn);
            surviveBtn = ctrls.GetCtrl("SurviveBtn");
            surviveBtn.GetComponent<Button>().onClick.AddListener(OnSurviveBtn);
            pvpBtn = ctrls.GetCtrl("PvpBtn");
            pvpBtn.GetComponent<Button>().onClick.AddListener(OnPvpBtn);
            normalStageClear = ctrls.GetCtrl("NormalStageClear");
            hardStageClear = ctrls.GetCtrl("HardStageClear");
            guessStageClear = ctrls.GetCtrl("GuessStageClear");
            back1Ta = ctrls.GetCtrlComponent<TweenAlpha>("Back1");
            back2Ta = ctrls.GetCtrlComponent<TweenAlpha>("Back2");
            guessProgressImg = ctrls.GetCtrlComponent<Image>("Progress");
            guessProgressBackImg = ctrls.GetCtrlComponent<Image>("ProgressBack");
            unpassStageGuessTxt = ctrls.GetCtrlComponent<Text>("UnpassStageGuess");
        }

        /// <summary>
        /// Start runs once per component, so the info panels are instantiated only once even when
        /// the dialog is hidden and shown again.
        /// </summary>
        private void Start()
        {
            DlgMgr.Instance.EnableDlg("MainTopDlg", false);
            SetData();
        }

        /// <summary>
        /// Replays the background fades each time the dialog is shown, including the first time.
        /// </summary>
        private void OnEnable()
        {
            PlayActiveEffect();
        }

        private void PlayActiveEffect()
        {
            back1Ta.RePlay(true);
            back2Ta.RePlay(true);
        }

        /// <summary>
        /// Mode ids are 1 normal, 3 challenge, 4 survive, 5 guess and 6 pvp. Id 2 gets no info
        /// panel but still has a clear badge in ShowStageClearImg.
        /// </summary>
        private void SetData()
        {
            SetDifficultyItemInfo(1, normalBtn);
            SetDifficultyItemInfo(3, challengeBtn);
            SetDifficultyItemInfo(4, surviveBtn);
            SetDifficultyItemInfo(5, guessBtn);
            SetDifficultyItemInfo(6, pvpBtn);
            ShowStageClearImg();
            ShowStageGuessProgress();
        }

        /// <summary>
        /// Clones infoPrefab as a new child of the button, so each call adds another panel. That is
        /// why only the one-time SetData path calls it.
        /// </summary>
        private void SetDifficultyItemInfo(int type, GameObject btn)
        {
            GameObject item = Instantiate<GameObject>(infoPrefab);
            item.SetActive(true);
            item.transform.SetParent(btn.transform);
            GameObjectUtil.Normalize(item);
            DifficultyInfoCtrl infoCtrl = item.GetComponent<DifficultyInfoCtrl>();
            infoCtrl.SetData(type);
        }

        /// <summary>
        /// Reverses the fades, brings MainTopDlg back, runs the shared close animation on the panel
        /// and bottom bar, then returns to the world view.
        /// </summary>
        private void OnCloseBtn()
        {
            back1Ta.PlayReverse();
            back2Ta.PlayReverse();
            DlgMgr.Instance.EnableDlg("MainTopDlg", true);
            DlgUtil.PlayCloseDlg("DifficultySelectDlg", null, panel, bottomBar, false);
            TriggerInterfaceMgr.Instance.EnterWorld(false, false);
        }

        private void ShowStageClearImg()
        {
            normalStageClear.SetActive(DlgUtil.IsPassDifficulty(1));
            hardStageClear.SetActive(DlgUtil.IsPassDifficulty(2));
            guessStageClear.SetActive(DlgUtil.IsPassDifficulty(5));
        }

        /// <summary>
        /// The bar and its background show only once the star total reaches guess mode's
        /// lockStarts. For example, with lockStarts 30 and 25 stars, both images are hidden and the
        /// label is left untouched.
        /// </summary>
        private void ShowStageGuessProgress()
        {
            Ixvera.Common.DifficultyInfo info = ConfigMgr.Instance.GetDifficultyInfo(5);
            if (info == null)
            {
                return;
            }
            int stars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, 1);
            bool unlocked = stars >= info.lockStarts;
            if (null != guessProgressImg)
            {
                guessProgressImg.gameObject.SetActive(unlocked);
            }
            if (null != guessProgressBackImg)
            {
                guessProgressBackImg.gameObject.SetActive(unlocked);
            }
            if (!unlocked)
            {
                return;
            }
            // Progress is the count of StageGuess entries against a global maximum. For example, 3
            // entries with a maximum of 10 gives a fill of 0.3 and a label ending in "3/10". The
            // maxCount check avoids dividing by zero.
            int maxCount = Ixvera.Common.GlobalConst.Max_Guess_Stage_Count;
            int count = PlayerMgr.Instance.Player.StageGuess.Values.Count;
            if (null != guessProgressImg && maxCount > 0)
            {
                guessProgressImg.fillAmount = count * 1f / maxCount;
            }
            string progress = string.Format("{0}/{1}", count, maxCount);
            if (null != unpassStageGuessTxt)
            {
                unpassStageGuessTxt.text = LanguageMgr.Instance.GetValue("StageProgress") + progress;
            }
        }

        private void OnNormalBtn()
        {
            ChangeDiffculty(1);
        }

        /// <summary>
        /// Unlike the other modes, guess mode opens StageGuessDlg on top and leaves this dialog
        /// open. It also re-enables MainTopDlg and refreshes the guess dialog if FindDlg returns
        /// it.
        /// </summary>
        private void OnGuessBtn()
        {
            Ixvera.Common.DifficultyInfo info = ConfigMgr.Instance.GetDifficultyInfo(5);
            if (info == null)
            {
                return;
            }
            // A lockStarts of zero or less skips the star lookup entirely. For example, with
            // lockStarts 20 and 12 stars, the warning is formatted with 8.
            if (info.lockStarts > 0)
            {
                int stars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, 1);
                if (stars < info.lockStarts)
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.FormatValue("NeedMoreStar", new object[] { info.lockStarts - stars }));
                    return;
                }
            }
            DlgMgr.Instance.OpenDlg("StageGuessDlg", DlgGroup.Normal);
            DlgMgr.Instance.EnableDlg("MainTopDlg", true);
            GameObject dlg = DlgMgr.Instance.FindDlg("StageGuessDlg");
            if (null != dlg)
            {
                StageGuessDlg guessDlg = dlg.GetComponent<StageGuessDlg>();
                guessDlg.RefreshData();
            }
        }

        /// <summary>
        /// Uses the same star gate for difficulty 2, then switches difficulty in place through
        /// ChangeDiffculty instead of opening another dialog.
        /// </summary>
        private void OnHardBtn()
        {
            Ixvera.Common.DifficultyInfo info = ConfigMgr.Instance.GetDifficultyInfo(2);
            if (info == null)
            {
                return;
            }
            if (info.lockStarts > 0)
            {
                int stars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, 1);
                if (stars < info.lockStarts)
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.FormatValue("NeedMoreStar", new object[] { info.lockStarts - stars }));
                    return;
                }
            }
            ChangeDiffculty(2);
        }

        /// <summary>
        /// Challenge, survive and pvp all share the star gate. On success each opens its own dialog
        /// through OpenDlgEx and then closes this one.
        /// </summary>
        private void OnChallengeBtn()
        {
            Ixvera.Common.DifficultyInfo info = ConfigMgr.Instance.GetDifficultyInfo(3);
            if (info == null)
            {
                return;
            }
            if (info.lockStarts > 0)
            {
                int stars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, 1);
                if (stars < info.lockStarts)
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.FormatValue("NeedMoreStar", new object[] { info.lockStarts - stars }));
                    return;
                }
            }
            DlgMgr.Instance.OpenDlgEx("ChallengeDlg", null);
            DlgMgr.Instance.CloseDlg("DifficultySelectDlg");
        }

        private void OnSurviveBtn()
        {
            Ixvera.Common.DifficultyInfo info = ConfigMgr.Instance.GetDifficultyInfo(4);
            if (info == null)
            {
                return;
            }
            if (info.lockStarts > 0)
            {
                int stars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, 1);
                if (stars < info.lockStarts)
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.FormatValue("NeedMoreStar", new object[] { info.lockStarts - stars }));
                    return;
                }
            }
            DlgMgr.Instance.OpenDlgEx("SurviveDlg", null);
            DlgMgr.Instance.CloseDlg("DifficultySelectDlg");
        }

        private void OnPvpBtn()
        {
            Ixvera.Common.DifficultyInfo info = ConfigMgr.Instance.GetDifficultyInfo(6);
            if (info == null)
            {
                return;
            }
            if (info.lockStarts > 0)
            {
                int stars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, 1);
                if (stars < info.lockStarts)
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.FormatValue("NeedMoreStar", new object[] { info.lockStarts - stars }));
                    return;
                }
            }
            DlgMgr.Instance.OpenDlgEx("PvpViewDlg", null);
            DlgMgr.Instance.CloseDlg("DifficultySelectDlg");
        }

        /// <summary>
        /// The difficulty is changed synchronously before the coroutine starts, so it is already in
        /// effect when RefreshMapData runs behind the scene-change dialog.
        /// </summary>
        private void ChangeDiffculty(int diffculty)
        {
            PlayerMgr.Instance.ChangeDiffculty(diffculty);
            StartCoroutine(_ChangeDiffculty());
        }

        /// <summary>
        /// Waits for the change-scene dialog to open, refreshes the map while it covers the screen,
        /// restores MainTopDlg and closes this dialog. The last step is started on Startup.Instance
        /// because coroutines owned by this component stop if closing deactivates or destroys its
        /// object.
        /// </summary>
        private IEnumerator _ChangeDiffculty()
        {
            yield return StartCoroutine(StageMgr.Instance.OpenChangeSceneDlg());
            MapMgr.Instance.RefreshMapData();
            DlgMgr.Instance.EnableDlg("MainTopDlg", true);
            DlgMgr.Instance.CloseDlg("DifficultySelectDlg");
            yield return Startup.Instance.StartCoroutine(StageMgr.Instance.CloseChangeSceneDlg(null));
        }
    }
}
