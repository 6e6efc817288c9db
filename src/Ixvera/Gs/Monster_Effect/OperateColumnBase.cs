/*
 * Supplies whole board columns as targets for block-operating effects. OnInit clamps the column
 * count, and GetCandidates picks that many columns at random and expands each into its cells.
 * Subclass CheckTarget and ProcessTarget overrides decide what happens to those cells.
 */
using System;
using System.Collections.Generic;
namespace Ixvera.Gs.Monster_Effect
{
    public abstract class OperateColumnBase : OperateBlockBase
    {
        protected OperateColumnBase()
        {

        }
        protected override void OnInit()
        {
            base.OnInit();
            if (activeCount < 0)
            {
                activeCount = 0;
            }
            // Bounds activeCount to 0..mapSize so SelectNFromM is never asked for more columns
            // than the board has.
            if (activeCount > mapSize)
            {
                activeCount = mapSize;
            }
        }
        protected override List<KeyValuePair<int, int>> GetCandidates()
        {
            List<KeyValuePair<int, int>> ret = new List<KeyValuePair<int, int>>();
            // Example: with mapSize 5 and activeCount 2, a selection of columns 1 and 4 yields
            // (0,1) to (4,1) and then (0,4) to (4,4), ten (row, col) pairs in all.
            int[] selected = cob.Random.SelectNFromM(mapSize, activeCount);
            if (null != selected && selected.Length > 0)
            {
                for (int i = 0; i < selected.Length; i++)
                {
                    int col = selected[i];
                    for (int j = 0; j < mapSize; j++)
                    {
                        ret.Add(new KeyValuePair<int, int>(j, col));
                    }
                }
            }
            return ret;
        }
    }
}
