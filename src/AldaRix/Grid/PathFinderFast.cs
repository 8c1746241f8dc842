/*
 * Runs a weighted A* search on a flat row-major array of cells, where index = y * width + x.
 * Per-cell costs, parents and open/closed status live in mCalcGrid, which is reused between
 * searches, so one instance serves one search at a time. Search expands cells from a priority
 * queue ordered by F = G + H. It then walks parent links back from the end to build the path.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameData;
using AldaRix.GameFramework;

namespace AldaRix.Grid
{
    /// <summary>
    /// A* search over a grid of cells. FindPath(start, end) searches the current scene's map grid,
    /// where a cell is walkable while bit 0x1 is set (as ContinueRegionBuilder reads it). The path
    /// runs from the start cell to the end cell; null means no path within SearchLimit closed nodes.
    /// </summary>
    public class PathFinderFast
    {
        /// <summary>
        /// Offsets are given as (dx, dy), with the orthogonal four first in both tables. Every step
        /// costs 1 in Search, diagonal or not.
        /// </summary>
        private static readonly sbyte[,] Directions4 = new sbyte[4, 2] { { 0, -1 }, { 1, 0 }, { 0, 1 }, { -1, 0 } };
        private static readonly sbyte[,] Directions8 = new sbyte[8, 2] { { 0, -1 }, { 1, 0 }, { 0, 1 }, { -1, 0 }, { 1, -1 }, { 1, 1 }, { -1, 1 }, { -1, -1 } };

        public HeuristicFormula Formula = HeuristicFormula.Manhattan;
        public bool Diagonals = true;
        /// <summary>
        /// Weight on the heuristic. With a step cost of 1, a weight of 2 overestimates, which
        /// favours speed over a guaranteed shortest path: a cell 3 straight steps away gets H 6
        /// under Manhattan.
        /// </summary>
        public int HeuristicEstimate = 2;
        public bool ReopenCloseNodes = true;
        /// <summary>
        /// When EnablePunish is set, a step that turns away from the previous direction costs
        /// Punish(cost so far) more.
        /// </summary>
        public CalcLineHandler Punish;
        public bool EnablePunish;
        /// <summary>
        /// Maximum closed nodes before the search gives up. The check runs before each expansion,
        /// so at the default 2001 cells can close.
        /// </summary>
        public int SearchLimit = 2000;

        private PathFinderNodeFast[] mCalcGrid;
        private readonly List<PathFinderNode> mClose = new List<PathFinderNode>();

        public virtual List<PathFinderNode> FindPath(Point start, Point end)
        {
            GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
            return FindPath(mapData.MapGrids, mapData.GridSizeXNum, mapData.GridSizeYNum, start, end);
        }

        /// <summary>
        /// isBlocked reads the cell's flag bits, and a cell with bit 0x1 clear cannot be entered.
        /// The start cell itself is never tested.
        /// </summary>
        public List<PathFinderNode> FindPath(ushort[] grid, int gridX, int gridY, Point start, Point end)
        {
            return Search(gridX, gridY, start, end, index => (grid[index] & 0x1) == 0);
        }

        protected List<PathFinderNode> Search(int gridX, int gridY, Point start, Point end, Func<int, bool> isBlocked)
        {
            // A start or end outside the grid gives null before any state is touched.
            if (start.X < 0 || start.Y < 0 || start.X >= gridX || start.Y >= gridY
                || end.X < 0 || end.Y < 0 || end.X >= gridX || end.Y >= gridY)
                return null;

            int size = gridX * gridY;
            // The node array is reallocated only when too small. Otherwise only the first size
            // entries are zeroed, which is all this search reads.
            if (mCalcGrid == null || mCalcGrid.Length < size)
                mCalcGrid = new PathFinderNodeFast[size];
            else
                Array.Clear(mCalcGrid, 0, size);

            PathFinderNodeFast[] calcGrid = mCalcGrid;
            // The queue holds cell indices and may contain one cell several times; the closed
            // check drops stale entries when they are popped.
            PriorityQueueB<int> open = new PriorityQueueB<int>(new CompareNodeF(calcGrid));
            byte openValue = (byte)PathFinderNodeType.Open;
            byte closeValue = (byte)PathFinderNodeType.Close;
            sbyte[,] directions = Diagonals ? Directions8 : Directions4;
            int dirCount = Diagonals ? 8 : 4;

            int location = start.Y * gridX + start.X;
            int endLocation = end.Y * gridX + end.X;
            calcGrid[location].G = 0;
            calcGrid[location].F = HeuristicEstimate;
            // The start cell is its own parent, and the path walk below stops at the cell whose
            // parent is itself.
            calcGrid[location].PX = (ushort)start.X;
            calcGrid[location].PY = (ushort)start.Y;
            calcGrid[location].Status = openValue;
            open.Push(location);

            int closeNodeCounter = 0;
            bool found = false;
            while (open.Count > 0)
            {
                location = open.Pop();
                if (calcGrid[location].Status == closeValue)
                    continue;

                int locX = location % gridX;
                int locY = location / gridX;
                // The end is accepted when popped, not when first reached, so a cheaper route
                // found in the meantime still wins. A start equal to the end gives a one-node
                // path.
                if (location == endLocation)
                {
                    calcGrid[location].Status = closeValue;
                    found = true;
                    break;
                }

                if (closeNodeCounter > SearchLimit)
                    return null;

                for (int i = 0; i < dirCount; i++)
                {
                    int newX = locX + directions[i, 0];
                    int newY = locY + directions[i, 1];
                    if (newX < 0 || newY < 0 || newX >= gridX || newY >= gridY)
                        continue;

                    int newLocation = newY * gridX + newX;
                    if (isBlocked(newLocation))
                        continue;

                    int newG = calcGrid[location].G + 1;
                    if (EnablePunish && Punish != null)
                    {
                        // The previous direction is the step from the parent into this cell. At
                        // the start it is (0, 0), so the first step is never punished.
                        int prevDirX = locX - calcGrid[location].PX;
                        int prevDirY = locY - calcGrid[location].PY;
                        if ((prevDirX != 0 || prevDirY != 0) && (prevDirX != directions[i, 0] || prevDirY != directions[i, 1]))
                            newG += (int)Punish(newG);
                    }

                    // A seen cell is updated only for a strictly lower G, and a closed one is
                    // reopened only when ReopenCloseNodes is true.
                    if (calcGrid[newLocation].Status == openValue || calcGrid[newLocation].Status == closeValue)
                    {
                        if (calcGrid[newLocation].G <= newG)
                            continue;
                        if (calcGrid[newLocation].Status == closeValue && !ReopenCloseNodes)
                            continue;
                    }

                    calcGrid[newLocation].PX = (ushort)locX;
                    calcGrid[newLocation].PY = (ushort)locY;
                    calcGrid[newLocation].G = newG;
                    calcGrid[newLocation].F = newG + Heuristic(newX, newY, end);
                    calcGrid[newLocation].Status = openValue;
                    open.Push(newLocation);
                }

                closeNodeCounter++;
                calcGrid[location].Status = closeValue;
            }

            if (!found)
                return null;

            mClose.Clear();
            int posX = end.X;
            int posY = end.Y;
            while (true)
            {
                // Walks parent links from the end back to the start; H is always 0 in the returned
                // nodes.
                PathFinderNodeFast fast = calcGrid[posY * gridX + posX];
                PathFinderNode node;
                node.F = fast.F;
                node.G = fast.G;
                node.H = 0;
                node.X = (ushort)posX;
                node.Y = (ushort)posY;
                node.PX = fast.PX;
                node.PY = fast.PY;
                mClose.Add(node);
                if (node.X == node.PX && node.Y == node.PY)
                    break;
                posX = node.PX;
                posY = node.PY;
            }
            mClose.Reverse();
            // A new list is returned because the next search reuses mClose.
            return new List<PathFinderNode>(mClose);
        }

        /// <summary>
        /// Example with dx 3, dy 1 and weight 2: Manhattan 8, MaxDXDY 6, DiagonalShortCut 8,
        /// Euclidean 6 (6.32 truncated), EuclideanNoSQR 20.
        /// </summary>
        private int Heuristic(int x, int y, Point end)
        {
            int dx = Math.Abs(x - end.X);
            int dy = Math.Abs(y - end.Y);
            switch (Formula)
            {
                case HeuristicFormula.MaxDXDY:
                    return HeuristicEstimate * Math.Max(dx, dy);
                case HeuristicFormula.DiagonalShortCut:
                    int diagonal = Math.Min(dx, dy);
                    return HeuristicEstimate * 2 * diagonal + HeuristicEstimate * (dx + dy - 2 * diagonal);
                case HeuristicFormula.Euclidean:
                    return (int)(HeuristicEstimate * Math.Sqrt(dx * dx + dy * dy));
                case HeuristicFormula.EuclideanNoSQR:
                    return HeuristicEstimate * (dx * dx + dy * dy);
                default:
                    return HeuristicEstimate * (dx + dy);
            }
        }

        private class CompareNodeF : IComparer<int>
        {
            private readonly PathFinderNodeFast[] mMatrix;

            public CompareNodeF(PathFinderNodeFast[] matrix)
            {
                mMatrix = matrix;
            }

            /// <summary>
            /// Orders queue entries by the F stored in the shared grid, so the comparer reads
            /// current values, not ones saved at push time.
            /// </summary>
            public int Compare(int a, int b)
            {
                return mMatrix[a].F.CompareTo(mMatrix[b].F);
            }
        }
    }
}
