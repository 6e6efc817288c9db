/*
 * A thin facade that forwards world entry, combat entry, stage-view and card-draw events to the
 * tutorial manager.
 */
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;

namespace MileTro
{
    public class TriggerInterfaceMgr
    {
        public static TriggerInterfaceMgr Instance = new TriggerInterfaceMgr();

        /// <summary>
        /// Outside combat, the sign-in dialog is tried only when no tutorial began and needSign is
        /// true.
        /// </summary>
        public void EnterWorld(bool fromCombat, bool needSign = true)
        {
           bool isBegin = TutorialMgr.Instance.EnterWorld(fromCombat);
           if (!fromCombat && !isBegin)
           {
               if (needSign)
               {
                   DlgUtil.TryOpenSignDlg();
               }
           }
        }

        /// <summary>
        /// Returns the tutorial manager's result unchanged.
        /// </summary>
        public bool EnterCombat(Dbase args)
        {
            return TutorialMgr.Instance.EnterCombat(args);
        }

        public void OpenStageView(int stageNumber)
        {
            TutorialMgr.Instance.OpenStageView(stageNumber);
        }

        public void DrawCardFinish(bool fristDrawCard)
        {
            TutorialMgr.Instance.DrawCardFinish(fristDrawCard);
        }
    }
}
