/*
 * Passes when the stage id passed as args[0] belongs to one of the types listed from cfg[1]
 * onward, where a stage's type is its id divided by 1000.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;

using System.Collections.Generic;

namespace MileTro
{
	public class TriggerStageDiffculty : TriggerBase
	{
        List<int> typeLst;

        public override void Init(string[] cfg)
        {
            // With a null or one-element cfg the list stays null, and Run then always fails.
            if(cfg != null && cfg.Length > 1)
            {
                typeLst = new List<int>();

                for (int i = 1; i < cfg.Length; i++ )
                {
                    typeLst.Add(int.Parse(cfg[i]));
                }
            }
        }

        public override bool Run(params object[] args)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return false;
            }

            if(typeLst == null || typeLst.Count == 0)
            {
                return false;
            }


            int stage = (int)args[0];
            // Integer division drops the remainder, so stage 2015 gives type 2.
            int type = stage / 1000;
            return typeLst.Contains(type);
        }
    }
}
