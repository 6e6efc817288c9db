/*
 * PVP round overlay built on DlgScript. SetData fills both player panels for PVP combats only.
 * SetRoundResult shows win or lose visuals from the sign of winCup and schedules the round display
 * through coroutine delays. Close plays the exit animation and, 1.2 s later, either resumes the
 * combat, finishes it, or notifies the replay dialog. The closing flag blocks repeated closes, and
 * onClose fires at most once per close.
 */
using System;
using System.Collections;
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;
using UnityEngine.EventSystems;

namespace MileTro
{
    public class PvpCombatDlg : DlgScript
    {
        CFCombat cfCob;
        PvpPlayerCtrl myCtrl;
        PvpPlayerCtrl opponentCtrl;
        Animator anim;
        Animator flashLightAnim;
        GameObject weWinAnimOb;
        GameObject weLoseImgOb;
        GameObject enemyWinAnimOb;
        GameObject enemyLoseImgOb;
        GameObject clickMaskOb;
        int round;
        int winCup;
        /// <summary>
        /// Stays true from the first Close until its delayed callback resets it, so clicks in
        /// between are ignored. Clean and SetRoundResult reset it as well.
        /// </summary>
        bool closing;
        Action onClose;

        protected override void Awake()
        {
            base.Awake();
            UICtrlPair pair = GetComponent<UICtrlPair>();
            myCtrl = pair.GetCtrlComponent<PvpPlayerCtrl>("MyInfo");
            opponentCtrl = pair.GetCtrlComponent<PvpPlayerCtrl>("OpponentInfo");
            anim = pair.GetCtrlComponent<Animator>("PK");
            flashLightAnim = pair.GetCtrlComponent<Animator>("FlashLight");
            weWinAnimOb = pair.GetCtrl("WeWinAnim");
            weLoseImgOb = pair.GetCtrl("WeLoseImg");
            enemyWinAnimOb = pair.GetCtrl("EnemyWinAnim");
            enemyLoseImgOb = pair.GetCtrl("EnemyLoseImg");
            clickMaskOb = pair.GetCtrl("ClickMask");
            EventTriggerListener.Get(pair.GetCtrl("Back")).onPointerClick.AddListener((d =>
            {
                Close();
            }));
        }

        protected override void OnSetActiveByStyle(bool active)
        {
            // Animator State 1 plays the entry animation. The click mask blocks input, and the
            // looping "dizzy" sound plays until deactivation or Close's delayed callback stops it.
            if (active)
            {
                anim.SetInteger("State", 1);
                flashLightAnim.SetInteger("State", 1);
                clickMaskOb.SetActive(true);
                SoundMgr.Instance.PlayShot("in");
                SoundMgr.Instance.PlayLoopShot("dizzy");
            }
            else
            {
                SoundMgr.Instance.StopShot("dizzy");
            }
        }

        public void SetData(CFCombat cfCob)
        {
            // A non-PVP combat returns early and leaves cfCob and both panels untouched.
            if (cfCob.Cob.Input.Type != (int)CombatType.PVP)
                return;
            this.cfCob = cfCob;
            PlayerData myData = PlayerMgr.Instance.Player;
            Dbase myInfo = cfCob.Cob.Input.serverArgs.QueryDbase("myData");
            // When the server args carry no "myData", the panel data is built from the local
            // profile. In either case, records and cardsInfo are written afterwards. The PvpCombat
            // cast relies on the type check above.
            if (myInfo == null)
            {
                myInfo = new Dbase();
                myInfo["name"] = myData.Profile.Name;
                myInfo["level"] = myData.Profile.Level;
                myInfo["portrait"] = myData.Profile.Portrait;
                myInfo["cup"] = myData.Profile.Cup;
            }
            myInfo["records"] = ((PvpCombat)cfCob.Cob).GetPvpRecords();
            myInfo["cardsInfo"] = cfCob.Cob.Input.CardsInfo;
            myCtrl.SetData(myInfo, true);
            Dbase opponentData = cfCob.Cob.Input.OpponentData;
            opponentCtrl.SetData(opponentData, false);
        }

        public void Clean()
        {
            if (null != myCtrl)
                myCtrl.Clean();
            if (null != opponentCtrl)
                opponentCtrl.Clean();
            closing = false;
            onClose = null;
        }

        public void SetRoundResult(int round, int winCup, Action onClose = null)
        {
            closing = false;
            this.onClose = onClose;
            clickMaskOb.SetActive(true);
            this.round = round;
            this.winCup = winCup;
            // The sign of winCup picks the visuals. Positive shows weWinAnim and enemyLoseImg;
            // negative shows weLoseImg and enemyWinAnim. For example, winCup = -3 shows our loss,
            // and 0 hides all four.
            bool we = winCup > 0;
            bool he = winCup < 0;
            weWinAnimOb.SetActive(we);
            weLoseImgOb.SetActive(he);
            enemyWinAnimOb.SetActive(he);
            enemyLoseImgOb.SetActive(we);
            // Results appear on the player panels one second later, while the click mask is still
            // up.
            CallLater(1, OnAnimationPlayEnd);
        }

        private void OnAnimationPlayEnd()
        {
            myCtrl.ShowRoundResult(round, winCup);
            opponentCtrl.ShowRoundResult(round, winCup);
            // Round 0 removes the mask at once, and other rounds wait 0.25 s. In replay the dialog
            // closes by itself 2 s after that.
            float delay = round == 0 ? 0 : 0.25f;
            CallLater(delay, () =>
            {
                clickMaskOb.SetActive(false);
                if (cfCob.Cob.Input.IsInReplay)
                    CallLater(2, Close);
            });
        }

        private void Close()
        {
            if (closing)
                return;
            closing = true;
            // State 2 plays the exit animation on both animators.
            anim.SetInteger("State", 2);
            flashLightAnim.SetInteger("State", 2);
            CallLater(0.1f, () =>
            {
                SoundMgr.Instance.PlayShot("in");
            });
            // Order inside this callback: onClose runs and is cleared, the dialog is disabled,
            // then exactly one branch runs. An unfinished combat is refreshed and unsuspended, an
            // ended live combat is finished, and an ended replay notifies CombatReplayDlg if it is
            // found.
            CallLater(1.2f, () =>
            {
                closing = false;
                if (onClose != null)
                {
                    onClose();
                    onClose = null;
                }
                SoundMgr.Instance.StopShot("dizzy");
                DlgMgr.Instance.EnableDlg("PvpCombatDlg", false);
                if (!cfCob.Cob.IsEnd)
                {
                    cfCob.staticCanvas.RefreshPvpRelative();
                    cfCob.Suspend(false);
                }
                else if (!cfCob.Cob.Input.IsInReplay)
                {
                    CombatMgr.Instance.FinishCombat(cfCob);
                }
                else
                {
                    GameObject combatReplayDlg = DlgMgr.Instance.FindDlg("CombatReplayDlg");
                    if (null != combatReplayDlg)
                    {
                        combatReplayDlg.GetComponent<CombatReplayDlg>().OnEnd();
                    }
                }
            });
        }

        private void CallLater(float secs, Action action)
        {
            StartCoroutine(_CallLater(secs, action));
        }

        /// <summary>
        /// WaitForSeconds uses scaled time, so Time.timeScale stretches or shrinks every delay in
        /// this dialog.
        /// </summary>
        private IEnumerator _CallLater(float secs, Action action)
        {
            yield return new WaitForSeconds(secs);
            action();
        }
    }
}
