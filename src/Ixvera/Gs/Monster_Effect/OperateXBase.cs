/*
 * Targets the cells on both diagonals of the board; the set is computed once in OnInit and copied
 * out on each request.
 */
using System.Collections.Generic;
namespace Ixvera.Gs.Monster_Effect
{
    public abstract class OperateXBase : OperateBlockBase
    {
        private List<KeyValuePair<int, int>> temp;
        protected OperateXBase()
        {

        }
        protected override void OnInit()
        {
            temp = new List<KeyValuePair<int, int>>();
            for (int i = 0; i < mapSize; i++)
            {
                for (int j = 0; j < mapSize; j++)
                {
                    // 正对角线
                    // 反对角线
                    if (i == j || (i + j == mapSize - 1))
                    {
                        temp.Add(new KeyValuePair<int, int>(i, j));
                    }
                }
            }
        }
        protected override List<KeyValuePair<int, int>> GetCandidates()
        {
            // Returns a copy, so the receiver can change the list without altering the cached
            // diagonals.
            return new List<KeyValuePair<int, int>>(temp);
        }
    }
}
