/*
 * Darkens board cells while a replacement target is being chosen, leaving only the target cells
 * uncovered. Awake collects the Image children under blockMaskGroup, with one mask per cell
 * numbered row by row. SetBlockMask sizes and places one mask. HighlightBlock and Clean switch
 * masks on and off.
 */
using Ixvera.Gs;
using System.Collections.Generic;
using Swift.Lib;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace MileTro
{
    /// <summary>
    /// 战斗遮罩控制器
    /// </summary>

    [Hotfix]
    public class CombatReplaceMaskCtrl : CObject
    {
        // 目标区域面板
        [SerializeField]
        public GameObject blockMaskGroup;       // Body面板
        Image[] blockMask;
        RectTransform[] blockMaskRt;

        /// <summary>
        /// Unity回调-初始化
        /// </summary>
        private void Awake()
        {
            // 遮罩相关
            blockMask = blockMaskGroup.GetComponentsInChildren<Image>();

            // 初始化遮罩Rt
            blockMaskRt = new RectTransform[blockMask.Length];
            for (int i = 0; i < blockMask.Length; i++)
            {
                blockMaskRt[i] = blockMask[i].GetComponent<RectTransform>();
            }
        }

        /// <summary>
        /// 清理面板
        /// </summary>
        public override void Clean()
        {
            // 关闭遮罩
            for (int i = 0; i < blockMask.Length; i++)
            {
                blockMask[i].enabled = false;
            }
        }

        /// <summary>
        /// 设置等待替换
        /// </summary>
        /// <param name="show"></param>
        /// <param name="allTargets"></param>
        public void HighlightBlock(bool show, List<CBlock> allTargets)
        {
            // 初始化
            int mapSize = CFCob.Map.mapSize;
            int index = 0;

            if (show)
            {
                // 打开所有
                for (int i = 0; i < blockMask.Length && i < mapSize * mapSize; i++)
                {
                    blockMask[i].enabled = true;
                }

                // 关闭有目标的区域
                for (int i = 0; i < allTargets.Count; i++)
                {
                    // Cells are numbered row by row: on a 5x5 map, row 2 column 3 maps to 2*5+3 =
                    // 13.
                    index = allTargets[i].Data.Row * mapSize + allTargets[i].Data.Col;
                    blockMask[index].enabled = false;
                }
            }
            else
            {
                // 关闭所有的遮罩
                for (int i = 0; i < blockMask.Length; i++)
                {
                    blockMask[i].enabled = false;
                }
            }
        }

        // 设置遮罩区域
        public void SetBlockMask(int index, Vector2 size, Vector3 pos)
        {
            // The index uses the same row-by-row numbering as HighlightBlock.
            RectTransform blockMaskRT = blockMaskRt[index];

            // 设置显示大小
            blockMaskRT.sizeDelta = size;
            blockMaskRT.localPosition = pos;
        }
    }

}
