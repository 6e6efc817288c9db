/*
 * Shows the result of a PvP match from a combat-result record. SetData fills the portrait, name
 * and cup texts from the current player's profile and the result's "record" sub-record, and plays
 * the result sounds. Half a second later it fills the task panel with any finished daily tasks.
 * The Back control closes the dialog and leaves combat, passing the stored result wrapped under
 * the "combat" key. Replay also leaves combat and, once that finishes, requests replay data and
 * starts a replay combat.
 */
using System.Collections.Generic;
using UnityEngine.EventSystems;
using Ixvera.Gs;
using Swift.Lib;
using Swift.Server;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class PvpCombatResultDlg : MonoBehaviour
    {
        Image portraitImg;
        Text nameText;
        Text lastCupText;
        Text getCupText;
        Text curCupText;
        CombatTaskPanel taskPanel;
        Dbase combatResult;

        void Awake()
        {
            UICtrlPair uiPair = this.GetComponent<UICtrlPair>();
            this.portraitImg = uiPair.GetCtrlComponent<Image>("Portrait");
            this.nameText = uiPair.GetCtrlComponent<Text>("NameText");
            this.lastCupText = uiPair.GetCtrlComponent<Text>("LastCupText");
            this.getCupText = uiPair.GetCtrlComponent<Text>("GetCupText");
            this.curCupText = uiPair.GetCtrlComponent<Text>("CurCupText");
            this.taskPanel = uiPair.GetCtrlComponent<CombatTaskPanel>("TaskPanel");
            // The Back control uses a pointer-click trigger listener instead of a Button, so the
            // close path runs on any pointer click on that control.
            ClickTriggerListener.Get(uiPair.GetCtrl("Back")).onPointerClick.AddListener((PointerEventData d) =>
            {
                OnCloseBtn();
            });
        }

        public void SetData(Dbase combatResult)
        {
            // The result is stored before the null checks, so the close and replay paths still
            // forward whatever was passed, even when display is skipped.
            this.combatResult = combatResult;

            // Each early return leaves the texts unchanged, plays no sound and never schedules the
            // task panel.
            if (combatResult == null)
            {
                return;
            }

            PlayerData player = PlayerMgr.Instance.Player;
            if (player == null)
            {
                return;
            }

            Dbase recordDbase = combatResult.QueryDbase("record");
            if (recordDbase == null)
            {
                return;
            }

            this.portraitImg.sprite = CardSmallAtlas.Instance.GetSprite(player.Profile.Portrait);
            this.nameText.text = player.Profile.Name.ToString();

            // The current cup count comes from the live profile, while the previous count comes
            // from the result's record.
            int curCup = player.Profile.Cup;
            this.curCupText.text = curCup.ToString();

            int lastCup = recordDbase.QueryInt("lastCup");
            this.lastCupText.text = lastCup.ToString();

            int getCup = combatResult.QueryInt("cup");
            // A positive gain is shown green with a leading plus: 15 becomes "+15". Zero or a loss
            // is shown red as is: 0 stays "0" and -8 stays "-8".
            this.getCupText.text = getCup > 0 ? "<color=#00FF00FF>+" + getCup + "</color>" : "<color=red>" + getCup + "</color>";

            SoundMgr.Instance.PlayShot("BorderRun");
            // A gain of exactly zero plays the "failed" sound, because only a positive gain counts
            // as victory.
            if (getCup > 0)
            {
                SoundMgr.Instance.PlayShot("victory");
            }
            else
            {
                SoundMgr.Instance.PlayShot("failed");
            }

            // The lambda captures the parameter rather than the field, so it shows the tasks of
            // this call's result.
            sTweenUtil.CallBackLater(base.gameObject, 0.5f, () =>
            {
                ShowTaskPanel(combatResult);
            });
        }

        void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("PvpCombatResultDlg");

            Dbase resultDbase = new Dbase(new object[] { "combat", combatResult });
            CombatMgr.Instance.LeaveCombat(resultDbase, null);
        }

        void ShowTaskPanel(Dbase result)
        {
            if (result == null)
            {
                return;
            }

            Dbase recordInfo = result.QueryDbase("record");
            if (recordInfo == null)
            {
                return;
            }

            List<DailyTaskData> finishedTaskList = recordInfo.QueryList<DailyTaskData>("finishedTask");
            // When the list is null or empty the panel is left as it is.
            if (finishedTaskList == null || finishedTaskList.Count == 0)
            {
                return;
            }

            taskPanel.SetData(finishedTaskList);
        }

        void Replay()
        {
            DlgMgr.Instance.CloseDlg("PvpCombatResultDlg");

            Dbase resultDbase = new Dbase(new object[] { "combat", combatResult });

            // The replay request is sent only from LeaveCombat's completion callback, after combat
            // has been left.
            CombatMgr.Instance.LeaveCombat(resultDbase, () =>
            {
                GameSession.Instance.SendAsyn(4031, null, (Dbase resp) =>
                {
                    if (RpcResponseUtil.IsSuccessAll(resp))
                    {
                        Dbase cDataDbase = resp.QueryDbase("cData");
                        Dbase pDataDbase = resp.QueryDbase("pData");
                        // The replay starts only when the response succeeds and contains "cData".
                        // "pData", when present, is attached to the server operations under
                        // "myData" before the replay is created.
                        if (cDataDbase != null)
                        {
                            var cOperDbase = cDataDbase.QueryDbase("cOper");
                            var sOperDbase = cDataDbase.QueryDbase("sOper");
                            if (pDataDbase != null)
                            {
                                sOperDbase["myData"] = pDataDbase;
                            }

                            ReplayCombatMgr.Instance.CreateReplayCombat(cOperDbase, sOperDbase);
                        }
                    }
                }, true, 4000L, false);
            });
        }
    }

}
