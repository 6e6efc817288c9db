/*
 * Execution node that finishes after the configured number of seconds, then asks TutorialMgr to
 * advance.
 */
using Swift;
using Swift.Lib;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    public class TutorialWaitTimeNode : TutorialExcuteNode
    {
        public TutorialWaitTimeNode(Swift.Lib.Dbase db, TutorialPlayer player) : base(db, player)
        {

        }

        public override void Run()
        {
            //--创建个协程，进行等待
            float time = Drama.QueryFloat("time");
            Startup.Instance.StartCoroutine(this.WaitTime(time));
        }

        IEnumerator WaitTime(float time)
        {
            // WaitForSeconds uses scaled time, so with timeScale 0 the node stays here.
            yield return new WaitForSeconds(time);
            this.IsFinish = true;
            TutorialMgr.Instance.PlayNextStep();
        }

        public override void End()
        {
            
        }
    }
}
