using System.Collections.Generic;

namespace AldaRix.Grid
{
    /// <summary>
    /// A* search over the air obstacle map (one byte per cell from offset on): a cell is open while
    /// bit 1 (walkable) is set and bit 2 (air wall) is clear, as MapData3D.OnObstruction reads it.
    /// </summary>
    public class FlyPathFinderFast : PathFinderFast
    {
        private readonly byte[] mGrid;
        private readonly ushort mGridX;
        private readonly ushort mGridY;
        private readonly int mOffset;
        /// <summary>
        /// Largest grid side; points at or past it are not searched.
        /// </summary>
        public int MaxNum = ushort.MaxValue;

        public FlyPathFinderFast(byte[] grid, ushort gridX, ushort gridY, int offset)
        {
            mGrid = grid;
            mGridX = gridX;
            mGridY = gridY;
            mOffset = offset;
        }

        public override List<PathFinderNode> FindPath(Point start, Point end)
        {
            if (start.X >= MaxNum || start.Y >= MaxNum || end.X >= MaxNum || end.Y >= MaxNum)
                return null;
            return Search(mGridX, mGridY, start, end, index =>
            {
                int i = mOffset + index;
                return i >= mGrid.Length || (mGrid[i] & 1) == 0 || (mGrid[i] & 2) != 0;
            });
        }
    }
}
