/*
 * Tests of two path finders on small hand-built maps: PathFinderFast on a ushort walkability grid
 * and AStart3DPathFinder on a byte obstacle grid. Each builds a wall with one gap, checks the path
 * passes through the gap and never through the wall, then closes the gap and expects no path.
 */
using System.Collections.Generic;
using AldaRix.Grid;
using AldaRix.SceneNav3D;
using ZalbeRia;
using Xunit;

namespace Game.Tests
{
    public class PathTests : EngineTest
    {
        [Fact]
        public void GridPathGoesAroundBlockedCellsAndFailsWhenWalledIn()
        {
            // 5x5 cells, walkable while bit 0x1 is set; a wall at x = 2 leaves a gap at (2,4).
            ushort[] grid = new ushort[25];
            for (int i = 0; i < grid.Length; i++) grid[i] = 1;
            // Zeroes column 2 for rows 0 to 3 (index y*5+2), leaving (2,4) as the only way across.
            for (int y = 0; y < 4; y++) grid[y * 5 + 2] = 0;

            List<PathFinderNode> path = new PathFinderFast().FindPath(grid, 5, 5, new Point(0, 0), new Point(4, 0));
            Assert.NotNull(path);
            // Both ends are checked without an order, as the path's direction isn't asserted.
            var ends = new[] { path[0], path[path.Count - 1] };
            Assert.Contains(ends, n => n.X == 0 && n.Y == 0);
            Assert.Contains(ends, n => n.X == 4 && n.Y == 0);
            Assert.Contains(path, n => n.X == 2 && n.Y == 4);
            Assert.DoesNotContain(path, n => n.X == 2 && n.Y < 4);
            // Each step moves at most one cell on each axis, so diagonal steps pass.
            for (int i = 1; i < path.Count; i++)
                Assert.True(System.Math.Abs(path[i].X - path[i - 1].X) <= 1 && System.Math.Abs(path[i].Y - path[i - 1].Y) <= 1);

            // Index 22 is cell (2,4), closing the gap, so FindPath returns null.
            grid[4 * 5 + 2] = 0;
            Assert.Null(new PathFinderFast().FindPath(grid, 5, 5, new Point(0, 0), new Point(4, 0)));
        }

        [Fact]
        public void AirPathFliesThroughTheGapInAWall()
        {
            const int w = 10, h = 8, size = 100;
            // One more entry than cells, each holding its own index.
            int[] layers = new int[w * h + 1];
            for (int k = 0; k < layers.Length; k++) layers[k] = k;
            byte[] obs = new byte[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    if (x == 0 || y == 0 || x == w - 1 || y == h - 1 || (x == 5 && y < 6)) obs[y * w + x] = 0x2;
            var finder = new AStart3DPathFinder { MaxFlyHeight = 5000 };
            finder.SetMapData(w, h, size, layers, new short[w * h], obs);

            // World x is negative: cell x = -x/100, y = y/100, so the start is cell (1,1) and the
            // end (8,1).
            AirPath path = finder.FindPath(new Vector3(-150, 150, 1000), new Vector3(-850, 150, 1000), 0, true);
            Assert.True(path.Count > 1);
            for (int i = 0; i < path.Count; i++)
            {
                // Maps each point back to its cell by the same rule; every one must be free.
                int gx = (int)(-path.Data[i].x / size), gy = (int)(path.Data[i].y / size);
                Assert.Equal(0, obs[gy * w + gx]);
            }
            Assert.Contains(path.Data, p => (int)(-p.x / size) == 5 && (int)(p.y / size) == 6);

            // Index 65 is cell (5,6), closing the only gap, so the finder returns an empty path.
            obs[6 * w + 5] = 0x2;
            finder.SetMapData(w, h, size, layers, new short[w * h], obs);
            Assert.Equal(0, finder.FindPath(new Vector3(-150, 150, 1000), new Vector3(-850, 150, 1000), 0, true).Count);

            // A wall down the whole map, with the map's left and right edges open: a step off one
            // edge does not come back in at the other.
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    obs[y * w + x] = (byte)(x == 5 ? 0x2 : 0);
            finder.SetMapData(w, h, size, layers, new short[w * h], obs);
            // Row 3: cells (1,3) to (8,3), with column 5 blocked on every row.
            Assert.Equal(0, finder.FindPath(new Vector3(-150, 350, 1000), new Vector3(-850, 350, 1000), 0, true).Count);
        }
    }
}
