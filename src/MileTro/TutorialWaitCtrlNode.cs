/*
 * Execution node that finishes once a scene object with the configured ctrl name exists, or after
 * about six seconds of waiting. In either case it then asks TutorialMgr to advance the tutorial.
 */
using Swift;
using Swift.Lib;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MileTro;
namespace MileTro
{
    public class TutorialWaitCtrlNode : TutorialExcuteNode
    {
        public TutorialWaitCtrlNode(Swift.Lib.Dbase db, TutorialPlayer player) : base(db, player)
        {
        }

        //--UI控件类型
        public override void Run()
        {
            var ctrl = Drama.QueryString("ctrl");
            Startup.Instance.StartCoroutine(this.WaitCtrl(ctrl));
        }

        IEnumerator WaitCtrl(string ctrl)
        {
            //--检测这个控件是否存在，如果不存在，在Update里面刚才
            //--如果最大等待时间6s内未找到，则报个警告，同时把引导设置完成。不要让剧本卡住。
            float time = 0;

            while (true)
            {
                // Time is summed from frame deltas, so the 6 s limit follows scaled game time. The
                // search runs every frame, including the first one before any yield.
                time += Time.deltaTime;
                if (time >= 6f) 
                {
                    LogManager.Instance.Warning("wait open ctrl is over time: " + ctrl);
                    break;
                }
                var gb = GameObject.Find(ctrl);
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
