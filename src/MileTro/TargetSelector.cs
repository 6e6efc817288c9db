/*
 * Lets the player pick board blocks for an action. Start highlights every block that passes the
 * filter, and Select toggles blocks until enough are picked, then reports their positions through
 * the finish callback. TryCancel ends the selection through the cancel callback when the selection
 * allows it. Every ending path goes through Clear, which removes highlights and drops the
 * callbacks.
 */
using System;
using System.Collections.Generic;
using Ixvera.Gs;
using UnityEngine;

namespace MileTro
{
    public class TargetSelector
    {
        private Action<int[]> onFinish;
        private Action onCancel;
        private SelectionInfo info;
        private bool started = false;
        private CFCombat cfCob;
        private List<CBlock> selected;
        private List<CBlock> allTargets;

        public TargetSelector(CFCombat cfCob)
        {
            this.cfCob = cfCob;
            selected = new List<CBlock>();
        }

        public bool IsSelecting
        {
            get { return started; }
        }

        public void Start(SelectionInfo info,Action<int[]> onFinish,Action onCancel = null)
        {
            // Ends any earlier selection first, so its highlights and callbacks do not linger.
            Clear();
            started = true;
            this.info = info;
            this.onFinish = onFinish;
            this.onCancel = onCancel;
            allTargets = cfCob.Map.GetCBlocks(info.Filter);
            cfCob.Map.ReplaceMask.HighlightBlock(true,allTargets);
            for (int i = 0; i < allTargets.Count; ++i)
            {
                allTargets[i].Highlight(true);
            }
        }

        public void Select(CBlock target)
        {
            if(!started) return;
            if (null != info.Filter)
            {
                // Blocks outside the filter are ignored; a null filter accepts any block.
                if (!info.Filter(target.Data))
                {
                    return;
                }
            }
            
            // Clicking a picked block again unpicks it and returns without checking for
            // completion.
            if (selected.Contains(target))
            {
                target.SetSelected(false);
                selected.Remove(target);
                return;
            }
            else
            {
                selected.Add(target);
                target.SetSelected(true);
            }

            // Finishes when the requested count is reached, or when every candidate is picked even
            // if fewer exist than were requested: with TargetCount 3 and two candidates, picking
            // both ends the selection.
            if ((selected.Count >= info.TargetCount) ||
                (selected.Count >= allTargets.Count))
            {
                if (null != onFinish)
                {
                    onFinish(BuildResult());
                }
                started = false;
                Clear();
            }
        }

        public bool TryCancel()
        {
            // Returns true when not selecting, since there is nothing to cancel.
            if (!started) return true;
            if (info.CanCancel)
            {
                if (null != onCancel)
                {
                    onCancel();
                }
                started = false;
                Clear();
                return true;
            }
            return false;
        }

        public void Dispose()
        {
            started = false;
            Clear();
        }

        private int[] BuildResult()
        {
            // Null when nothing is picked; each picked block becomes Row times 10 plus Col, so row
            // 3 column 4 gives 34.
            int[] targets = null;
            if (selected.Count > 0)
            {
                targets = new int[selected.Count];
                for (int i = 0; i < selected.Count; ++i)
                {
                    var t = selected[i];
                    if (null != t && null != t.Data)
                    {
                        targets[i] = t.Data.Row * 10 + t.Data.Col;
                    }
                }
            }
            return targets;
        }

        private void Clear()
        {
            info = null;
            onFinish = null;
            onCancel = null;
            // Picked blocks are unmarked before the list is emptied.
            for (int i = 0; i < selected.Count; ++i)
            {
                selected[i].SetSelected(false);
            }
            selected.Clear();
            if (null != allTargets)
            {
                cfCob.Map.ReplaceMask.HighlightBlock(false,allTargets);
                for (var i = 0; i < allTargets.Count; ++i)
                {
                    allTargets[i].Highlight(false);
                }
                allTargets = null;
            }
        }
    }
}
