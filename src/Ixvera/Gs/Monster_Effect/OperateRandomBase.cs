/*
 * Supplies randomly chosen single cells as targets. OnInit fixes how many cells, capped at the
 * whole board or forced to it by the isAll arg. GetCandidates draws that many flat cell indices
 * and converts each one to a (row, col) pair.
 */
using System;
using System.Collections.Generic;
namespace Ixvera.Gs.Monster_Effect
{
    public abstract class OperateRandomBase : OperateBlockBase
    {
        /// <summary>
        /// Number of cells on the square board, mapSize squared.
        /// </summary>
        private int maxCount;
        private bool isAll;
        protected OperateRandomBase()
        {

        }
        protected override void OnInit()
        {
            // 全图范围内操作的格子数量
            isAll = GetArg<bool>("isAll");
            maxCount = mapSize * mapSize;
            if (activeCount < 0)
            {
                activeCount = 0;
            }
            if (activeCount > maxCount)
            {
                activeCount = maxCount;
            }
            // isAll takes precedence over the configured count, so every cell becomes a candidate.
            if (isAll)
            {
                activeCount = maxCount;
            }
        }
        protected override List<KeyValuePair<int, int>> GetCandidates()
        {
            List<KeyValuePair<int, int>> ret = new List<KeyValuePair<int, int>>();
            // Flat index i maps to row i / mapSize and column i % mapSize. Example: with mapSize
            // 6, index 14 gives row 2, column 2, and index 35 gives row 5, column 5.
            int[] selected = cob.Random.SelectNFromM(maxCount, activeCount);
            if (null != selected && selected.Length > 0)
            {
                int row = 0;
                int col = 0;
                for (int i = 0; i < selected.Length; i++)
                {
                    row = selected[i] / mapSize;
                    col = selected[i] % mapSize;
                    ret.Add(new KeyValuePair<int, int>(row, col));
                }
            }
            return ret;
        }
    }
}
