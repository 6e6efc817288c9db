namespace Ixvera.Gs
{
    /// <summary>
    /// A board cell as TerrainTool hands it out.
    /// </summary>
    public class TerrainPos
    {
        public int row;
        public int col;

        public TerrainPos(int row, int col)
        {
            this.row = row;
            this.col = col;
        }
    }
}
