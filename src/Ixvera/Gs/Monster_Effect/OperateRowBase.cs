/*
 * Row counterpart of OperateColumnBase. OnInit clamps the row count to 0..mapSize, and
 * GetCandidates picks that many rows at random and lists every cell of each. Subclass CheckTarget
 * and ProcessTarget overrides decide what happens to those cells.
 */
using System;
using System.Collections.Generic;
namespace Ixvera.Gs.Monster_Effect
{
    public abstract class OperateRowBase : OperateBlockBase
    {
        protected OperateRowBase()
        {

        }
        protected override void OnInit()
        {
            base.OnInit();
            if (activeCount < 0)
            {
                activeCount = 0;
            }
            if (activeCount > mapSize)
            {
                activeCount = mapSize;
            }
        }
        protected override List<KeyValuePair<int, int>> GetCandidates()
        {
            List<KeyValuePair<int, int>> ret = new List<KeyValuePair<int, int>>();
            // Draws from the stage's MapSize, the same value OnCreate copied into mapSize.
            // Example: with mapSize 4 and row 2 chosen, this adds (2,0), (2,1), (2,2) and (2,3).
            int[] selected = cob.Random.SelectNFromM(cob.StageInfo.MapSize, activeCount);
            if (null != selected && selected.Length > 0)
            {
                for (int i = 0; i < selected.Length; i++)
                {
                    int row = selected[i];
                    for (int j = 0; j < mapSize; j++)
                    {
                        ret.Add(new KeyValuePair<int, int>(row, j));
                    }
                }
            }
            return ret;
        }
    }
}
