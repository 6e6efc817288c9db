/*
 * Tutorial step that makes the player click a flag on the map. Run locates the flag, starts a
 * click guide at its on-screen position, optionally hides the real flag and registers a callback
 * on the show dialog. The step finishes only when that callback runs, which restores the flag,
 * opens its stage view and advances the tutorial. End clears the callback and closes the guide.
 */
using UnityEngine;

namespace MileTro
{
    public class TutorialClickMapFlagNode : TutorialExcuteNode
    {
        public TutorialClickMapFlagNode(Swift.Lib.Dbase db, TutorialPlayer player)
            : base(db, player)
        {
        }

        public override void Run()
        {
            string target = Drama.QueryString("target");

            float[] viewPortSize = Drama.QueryFloatArray("viewPortSize");
            float[] flagOffset = Drama.QueryFloatArray("uiOffset");
            int dir = Drama.QueryInt("dir");

            GameObject go = GameObject.Find(target);
            if (null == go)
            {
                Swift.LogManager.Instance.Error("can not find map flag object in tutorial: " + target);
                // A missing flag logs an error and stops the whole tutorial without marking this
                // step finished.
                TutorialMgr.Instance.Stop();
                return;
            }

            // 坐标转换注意，dlg是添加到TopCanvas上， 相机使用 TopCanvas.UICamera
            // blockGO 是添加到了 MapMgr Map.cs上， 相机使用的是 MapMgr.Instance.Map.moveBhr.moveCamera
            Vector2 flagPos = DlgUtil.WorldToUIPoint(go.transform.position, MapMgr.Instance.Map.moveBhr.moveCamera,
                DlgMgr.Instance.TopCanvas.GetComponent<Canvas>());

            // uiOffset and viewPortSize must each hold at least two values, read as x and y.
            Player.GetShowDlg().StartClickGuide(go, flagPos, new Vector2(flagOffset[0], flagOffset[1]), new Vector3(87, 87, 1), new Vector2(viewPortSize[0], viewPortSize[1]), dir, Vector2.zero, null, null);

            ShowTargetPrefab(go, false);

             // 为什么这里不直接设置成点击旗子就完成，要多一个event，是因为旗子satge接口包括战斗结算也会调用，但是这里要满足新手场景下的特殊需求
             Player.GetShowDlg().onCloneClickEvent = () =>
             {
                 // The flag is restored before its stage view opens, so the view is not shown with
                 // the flag still hidden.
                 ShowTargetPrefab(go, true);
                 go.GetComponent<FlagScript>().OpenStageViewDlg();

                 IsFinish = true;
                 TutorialMgr.Instance.PlayNextStep();
             };
        }

        void ShowTargetPrefab(GameObject prefab, bool active)
        {
            // Hiding and showing happen only when the step's "hide" value is set and the object
            // carries a FlagScript; otherwise the flag is left as it is.
            if (Drama.QueryBoolean("hide"))
            {
                FlagScript flag = prefab.GetComponent<FlagScript>();
                if (null != flag)
                {
                    if (active)
                    {
                        flag.ShowFlag();
                    }
                    else
                    {
                        flag.HideFlag();
                    }
                }
            }
        }

        public override void End()
        {
            // Clearing the callback means a later click on the guide no longer opens the stage
            // view or advances the tutorial from this step.
            Player.GetShowDlg().onCloneClickEvent = null;

            Player.GetShowDlg().EndClickGuid();
        }
    }
}
