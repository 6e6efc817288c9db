/*
 * A terrain effect that moves a piece one cell, either in a fixed direction or in the terrain's
 * own direction, but only into an existing empty cell.
 */
namespace Ixvera.Gs
{
    /// <summary>
    /// Carries the piece one cell on, towards args[0] (1 up, 2 right, 3 down, 4 left; the
    /// terrain's Dir when not given), when that cell is free.
    /// </summary>
    public class TMoveNext : TColliderEffect
    {
        private const int DirUp = 1;
        private const int DirRight = 2;
        private const int DirDown = 3;
        private const int DirLeft = 4;

        private int dir;

        public override void Init(string[] args)
        {
            // A value of 0 means Trigger uses the terrain's Dir; this is also the default when
            // args[0] is missing or is not a number.
            dir = ArgInt(args, 0, 0);
        }

        public override bool Trigger(Combat cob, BTerrainData terrain, BlockData data)
        {
            if (data == null || data.IsEmpty)
            {
                return false;
            }
            int way = dir > 0 ? dir : terrain.Dir;
            int row = data.Row;
            int col = data.Col;
            // Rows grow downward and columns grow to the right, so a piece at row 2, col 3 that
            // heads right (2) targets row 2, col 4.
            switch (way)
            {
                case DirUp:
                    row--;
                    break;
                case DirRight:
                    col++;
                    break;
                case DirDown:
                    row++;
                    break;
                case DirLeft:
                    col--;
                    break;
                default:
                    return false;
            }
            var next = cob.GetBlock(row, col);
            // A move off the board, into an occupied cell, or refused by ProcBlock returns false,
            // so the piece still counts as being on this cell.
            if (next == null || !next.IsEmpty || !cob.ProcBlock(data, next))
            {
                return false;
            }
            cob.OnTerrainElementMoveNext(next, data);
            return true;
        }
    }
}
