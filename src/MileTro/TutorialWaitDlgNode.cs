/*
 * Execution node that waits until DlgMgr finds a dialog with the configured dlg name, and gives up
 * with a warning after four seconds. It then marks itself finished and asks TutorialMgr for the
 * next step.
 */
using Swift;
using Swift.Lib;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    public class TutorialWaitDlgNode : TutorialExcuteNode
    {
        public TutorialWaitDlgNode(Swift.Lib.Dbase db, TutorialPlayer player)  : base(db, player)
        {
        }

        public override void Run()
        {
            //--弹出对话框dlg
            var dlg = Drama.QueryString("dlg");
            Startup.Instance.StartCoroutine(this.WaitDlg(dlg));
        }

        IEnumerator WaitDlg(string dlg)
        {
            //--检测对话框dlg是否打开
            //--检测这个dlg是否存在，如果不存在，在Update里面刚才
            //--最大等待时间
            float time = 0;

            while (true)
            {
                // Both exit paths finish the node, so a dialog that never opens delays the
                // tutorial by 4 s but cannot stall it.
                time += Time.deltaTime;
                if (time >= 4f)
                {
                    LogManager.Instance.Warning("wait open dlg is over time: " + dlg);
                    break;
                }
                var gb = DlgMgr.Instance.FindDlg(dlg);
                if (null != gb)
                {
                    break;
                }
                
                yield return null;
            }

            this.IsFinish = true;
            TutorialMgr.Instance.PlayNextStep();
        }

        public override void End()
        {
            
        }
    }
}
