/*
 * Drives a defeat dialog that offers ways to get stronger, or to retry or leave the fight. Awake
 * finds the named controls through UICtrlPair and hooks up the click handlers. SetData then stores
 * the stage and picks which exit buttons show, so it relies on Awake having run first. Each item
 * click, and both the return and give-up buttons, close the dialog and cancel the combat through
 * Cancel, while retry restarts the stored stage.
 */
using Ixvera.Common;
using Spine.Unity;
using Swift.Lib;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace MileTro
{
    public class CombatUpgradeDlg : MonoBehaviour
    {
        private SkeletonAnimation loseSpine;
        private GameObject loseParticle;
        private GameObject closeBtn;
        private GameObject retryBtn;
        private GameObject giveupBtn;

        private int stage;

        private void Awake()
        {
            UICtrlPair _UiComp = GetComponent<UICtrlPair>();
            loseSpine = _UiComp.GetCtrlComponent<SkeletonAnimation>("LoseSpine");
            loseParticle = _UiComp.GetCtrl("LoseParticle");
            ClickTriggerListener.Get(_UiComp.GetCtrl("Item1")).onPointerClick.AddListener(d => { OnItemClick1(); });
            ClickTriggerListener.Get(_UiComp.GetCtrl("Item2")).onPointerClick.AddListener(d => { OnItemClick2(); });
            ClickTriggerListener.Get(_UiComp.GetCtrl("Item3")).onPointerClick.AddListener(d => { OnItemClick3(); });
            ClickTriggerListener.Get(_UiComp.GetCtrl("Item4")).onPointerClick.AddListener(d => { OnItemClick4(); });
            closeBtn = _UiComp.GetCtrl("ReturnBtn");
            retryBtn = _UiComp.GetCtrl("RetryBtn");
            giveupBtn = _UiComp.GetCtrl("GiveUpBtn");
            closeBtn.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(OnReturnBtn);
            // Give-up shares the return handler, so both cancel the combat with no reason
            // attached.
            giveupBtn.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(OnReturnBtn);
            retryBtn.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(OnRetryBtn);
        }

        public void SetData(int stage)
        {
            this.stage = stage;
            int difficulty = GlobalConst.GetStageDifficulty(stage);
            // Only difficulty 5 shows retry and give-up; any other value, such as 3, shows just
            // the return button.
            if (difficulty == 5)
            {
                retryBtn.SetActive(true);
                giveupBtn.SetActive(true);
                closeBtn.SetActive(false);
            }
            else
            {
                retryBtn.SetActive(false);
                giveupBtn.SetActive(false);
                closeBtn.SetActive(true);
            }
        }

        #region Call-back

        private void Start()
        {
            SwitchSpineState();
        }


        void SwitchSpineState()
        {
            StartCoroutine(_SwitchSpineState());
        }


        IEnumerator _SwitchSpineState()
        {
            loseParticle.SetActive(false);
            // The particle stays hidden for 1.5 seconds, then the spine switches to its "keep"
            // animation if it exists and the particle appears.
            yield return new WaitForSeconds(1.5f);
            if (null != loseSpine)
            {
                loseSpine.AnimationName = "keep";
            }
            loseParticle.SetActive(true);
        }

        private void OnItemClick1()
        {
            // Pairs the "cancelReason" key with the chosen enum, so CancelCombat learns what the
            // player picked to improve.
            var info = new Dbase(new object[] { "cancelReason", CombatCancelReason.needUpgradeSword });
            Cancel(info);
        }

        private void OnItemClick2()
        {
            var info = new Dbase(new object[] { "cancelReason", CombatCancelReason.needUpgradeCard });
            Cancel(info);
        }

        private void OnItemClick3()
        {
            var info = new Dbase(new object[] { "cancelReason", CombatCancelReason.needSlot });
            Cancel(info);
        }

        private void OnItemClick4()
        {
            var info = new Dbase(new object[] { "cancelReason", CombatCancelReason.needDraw });
            Cancel(info);
        }

        private void OnReturnBtn()
        {
            Cancel(null);
        }

        private void OnRetryBtn()
        {
            // Cleans up the current combat, if any, before starting the stored stage again; stage
            // stays 0 if SetData never ran.
            if (null != CombatMgr.Instance.CFCombat)
            {
                CombatMgr.Instance.CFCombat.Clean();
            }   
            CombatMgr.Instance.StartGuess(stage, null);
        }

        #endregion

        void Cancel(Dbase db)
        {
            // Db is null when the player leaves without choosing an item.
            DlgMgr.Instance.CloseDlg("CombatUpgradeDlg");
            CombatMgr.Instance.CancelCombat(true, db);
        }
    }
}
