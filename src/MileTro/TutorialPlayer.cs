/*
 * Plays one tutorial drama step by step. Start opens the tutorial dialog and plays step 0. Each
 * entry in a step becomes an execution node chosen by its type field, and the nodes stay in
 * excuteNodes until the step changes. Nodes set IsFinish and ask TutorialMgr to advance; the
 * player only moves on once every node of the current step has finished. Running past the last
 * step, or reaching an empty step, calls Stop, which ends all nodes and closes the dialog.
 */
using Swift;
using Swift.Lib;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    public class TutorialPlayer
    {
        /// <summary>
        /// Index into tutorialInfo.step; Stop resets it to 0.
        /// </summary>
        int currentPlayStep;
        TutorialDlg showDlg;
        TutorailInfo tutorialInfo;
        /// <summary>
        /// Holds only the current step's nodes; a non-empty list is what IsPlaying reports as
        /// playing.
        /// </summary>
        List<TutorialExcuteNode> excuteNodes = new List<TutorialExcuteNode>();

        /// <summary>
        /// The config is looked up again by name; TutorialMgr only builds a player after its own
        /// lookup of the same name succeeded.
        /// </summary>
        public TutorialPlayer(string drama)
        {
            this.tutorialInfo = ConfigMgr.Instance.GetTutorial(drama);
        }

        /// <summary>
        /// The dialog is opened before Play so showDlg is already set when the nodes for step 0 are
        /// created.
        /// </summary>
        public void Start()
        {
            GameObject gb = DlgMgr.Instance.OpenDlg("TutorialDlg",DlgGroup.Top);
            showDlg = gb.GetComponent<TutorialDlg>();
            currentPlayStep = 0;
            Play();
        }

        public void Stop()
        {
            for (int i= 0; i < excuteNodes.Count; i++  )
            {
                excuteNodes[i].End();
            }

            excuteNodes.Clear();
            currentPlayStep = 0;
            DlgMgr.Instance.CloseDlg("TutorialDlg");
            showDlg = null;
        }

        /// <summary>
        /// A step whose nodes have all finished still counts as playing until the next step
        /// replaces them or Stop runs.
        /// </summary>
        public bool IsPlaying()
        {
            return this.excuteNodes.Count > 0;
        }

        /// <summary>
        /// Each finishing node may call this, but only the last one advances: with two waiting
        /// nodes, the first call returns early and the second moves to the next step.
        /// </summary>
        public void PlayNextStep()
        {
            if (!CanPlayNext())
                return;

            currentPlayStep++;
            Play();
        }

        /// <summary>
        /// Looks one step past currentPlayStep for an entry of type "Talk"; past the last step, or
        /// with no set, it returns false.
        /// </summary>
        public bool HaveTalkInNextStep()
        {
            var nextStep = currentPlayStep + 1;
            if (nextStep < this.tutorialInfo.step.Length 
                && this.tutorialInfo.step[nextStep].set != null)
            {
                for (int i = 0; i < this.tutorialInfo.step[nextStep].set.Length; ++i)
                {
                    var type = this.tutorialInfo.step[nextStep].set[i].QueryString("type");
                    if (type == "Talk")
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same look-ahead as HaveTalkInNextStep, matching type "Point".
        /// </summary>
        public bool HavePointInNextStep()
        {
            var nextStep = currentPlayStep + 1;
            if (nextStep < this.tutorialInfo.step.Length
                && this.tutorialInfo.step[nextStep].set != null)
            {
                for (int i = 0; i < this.tutorialInfo.step[nextStep].set.Length; ++i)
                {
                    var type = this.tutorialInfo.step[nextStep].set[i].QueryString("type");
                    if (type == "Point")
                        return true;
                }
            }
            return false;
        }

        public TutorialDlg GetShowDlg()
        {
            return this.showDlg;
        }

        //--是否可以进行播放下一步了

        bool CanPlayNext()
        {
            // An empty list counts as finished, so a player with no nodes can always advance.
            for (int i = 0; i < excuteNodes.Count; i++)
            {
                if (!excuteNodes[i].IsFinish)
                {
                    return false;
                }
            }

            return true;
        }

        bool Check()
        {
            return true;
        }

        void Play()
        {
            // With 3 steps, finishing step 2 raises the index to 3 and Stop ends playback.
            if (currentPlayStep >= this.tutorialInfo.step.Length)
            {
                //--播放完毕指引了
                this.Stop();
                return;
            }

            //--检测下当前的场景是否满足播放这个剧本步骤的条件
            if (!Check())
            {
                this.Stop();
                return;
            }

            //--播放第几段引导
            TutorialStepInfo step = this.tutorialInfo.step[currentPlayStep];
            // A null or empty step stops the whole tutorial rather than being skipped.
            if (null == step || step.set == null || step.set.Length == 0)
            {
                this.Stop();
                return;
            }
            //--清理当前正在运行的步骤
            for (int i = 0; i < excuteNodes.Count; i++)
			{
                excuteNodes[i].End();
			}
            excuteNodes.Clear();

            //--根据当前步骤中的内容，构建演出节点
            for (int dramaIdx = 0; dramaIdx < step.set.Length; ++dramaIdx)
            {
                var drama = step.set[dramaIdx];
                if (null == drama)
                    continue;

                // Enum.Parse throws on a name that is not a TutorialDramaType member, leaving Play
                // with the nodes built so far added but not run.
                var tutorialType = (TutorialDramaType)Enum.Parse(typeof(TutorialDramaType), drama.QueryString("type"));
                TutorialExcuteNode excuteNode = null;
                switch (tutorialType)
                {
                    case TutorialDramaType.Talk:
                        excuteNode = new TutorialTalkNode(drama, this);
                        break;
                    case TutorialDramaType.ClickUI:
                        excuteNode = new TutorialClickUINode(drama, this);
                        break;
                    case TutorialDramaType.ClickMapFlag:
                        excuteNode = new TutorialClickMapFlagNode(drama, this);
                        break;
                    case TutorialDramaType.Point:
                        excuteNode = new TutorialPointNode(drama, this);
                        break;
                    case TutorialDramaType.HandleMove:
                        excuteNode = new TutorialHandleMoveNode(drama, this);
                        break;
                    case TutorialDramaType.CombineDesc:
                        excuteNode = new TutorialCombineDescNode(drama, this);
                        break;
                    case TutorialDramaType.WaitTime:
                        excuteNode = new TutorialWaitTimeNode(drama, this);
                        break;
                    case TutorialDramaType.WaitDlg:
                        excuteNode = new TutorialWaitDlgNode(drama, this);
                        break;
                    case TutorialDramaType.WaitCtrl:
                        excuteNode = new TutorialWaitCtrlNode(drama, this);
                        break;
                    case TutorialDramaType.SetTop:
                        excuteNode = new TutorialSetTopNode(drama, this);
                        break;
                    case TutorialDramaType.CloseDlg:
                        excuteNode = new TutorialCloseDlgNode(drama, this);
                        break;
                    case TutorialDramaType.Hide:
                        excuteNode = new  TutorialHideNode(drama, this);
                        break;
                    case TutorialDramaType.Area:
                        excuteNode = new TutorialAreaNode(drama, this);
                        break;
                    case TutorialDramaType.SetUIPos:
                        excuteNode = new TutorialSetUIPosNode(drama, this);
                        break;
                    case TutorialDramaType.Scroll:
                        excuteNode = new TutorialScrollNode(drama, this);
                        break;
                        
                    default:
                        LogManager.Instance.Error("no support drama type: " + tutorialType.ToString());
                        break;
                }

                if (excuteNode != null)
                {
                    excuteNodes.Add(excuteNode);
                }
            }

            // Run is called only after every node of this step exists, so a node that finishes
            // immediately cannot move the step forward while others are still missing.
            var stepNodes = excuteNodes.ToArray();
            // The loop runs over a copy because a node that finishes during Run can advance the
            // step, which clears and rebuilds excuteNodes.
            for (int i = 0; i < stepNodes.Length; i++)
            {
                stepNodes[i].Run();
            }
        }
    }
   
}
