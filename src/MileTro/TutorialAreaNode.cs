/*
 * Tutorial step that highlights an area around one or two named UI objects. Run converts their
 * positions into top-canvas UI space, starts the area guide and marks the step finished at once;
 * End removes the guide.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class TutorialAreaNode : TutorialExcuteNode
    {
        public TutorialAreaNode(Swift.Lib.Dbase db, TutorialPlayer player)
            : base(db, player)
        {
        }

        public override void Run()
        {
            string target1 = Drama.QueryString("target1");
            string target2 = Drama.QueryString("target2");
            float[] viewPortSize = Drama.QueryFloatArray("viewPortSize");

            GameObject go1 = GameObject.Find(target1);
            if (null == go1)
            {
                Swift.LogManager.Instance.Error("can not find ui object in tutorial: " + target1);
                TutorialMgr.Instance.Stop();
                // A missing first target logs an error and stops the whole tutorial without
                // marking this step finished.
                return;
            }

            // target2 is optional: if it is not found, the guide centres on target1 alone.
            GameObject go2 = GameObject.Find(target2);

            Canvas cvs = DlgUtil.GetUIBelongCanvas(go1);

            // Each object is converted with the camera of its own canvas, so objects on different
            // canvases still land in the same top-canvas coordinates.
            Vector2 point1 = DlgUtil.WorldToUIPoint(go1.transform.position, cvs.worldCamera,
                                       DlgMgr.Instance.TopCanvas.GetComponent<Canvas>());
            Vector2 point = point1;
            if (null != go2)
            {
                Canvas cvs2 = DlgUtil.GetUIBelongCanvas(go2);
                Vector2 point2 = DlgUtil.WorldToUIPoint(go2.transform.position, cvs2.worldCamera,
                                   DlgMgr.Instance.TopCanvas.GetComponent<Canvas>());
                // Midpoint of the two objects, e.g. points (100, 200) and (300, 400) give (200,
                // 300).
                point = (point1 + point2) / 2;
            }

            Player.GetShowDlg().StartAreaGuide(point, Vector2.zero, new Vector2(viewPortSize[0], viewPortSize[1]));

            IsFinish = true;
        }

        public override void End()
        {
            Player.GetShowDlg().EndAreaGuide();
        }
   
    }
}
