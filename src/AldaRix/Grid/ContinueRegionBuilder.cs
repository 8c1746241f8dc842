/*
 * Labels the 4-connected passable cells of a row-major grid in two passes using a union-find
 * table. The first pass walks each row and gives every horizontal run of passable cells one label:
 * either a fresh one, or the root of a passable cell directly above. When a run touches two
 * labels, the merge is recorded in a forwarding table. A later loop resolves every label to its
 * root, and a final pass rewrites all marks so each region shares one label and blocked cells hold
 * 0.
 */
namespace AldaRix.Grid
{
    /// <summary>
    /// 连通域生成
    /// </summary>
    public class ContinueRegionBuilder
    {
        /// <summary>
        /// 生成连通域
        /// </summary>
        /// <param name="mapGrids">地图格子</param>
        /// <param name="regionMarks">连通域标记</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        public static void Build(ushort[] mapGrids, ushort[] regionMarks, int width, int height)
        {
            ushort nextMark = 1;
            ushort lastMark = 1;
            bool lastCellPassable = false;
            bool passableAbove = false;
            // Parent table of the union-find: a label whose entry equals itself is a root. Entry 0
            // is never written and stays 0, so blocked cells keep mark 0 through the final remap.
            ushort[] forwardTable = new ushort[32768];
            for (int y = 0; y < height; y++)
            {
                int rowStart = y * width;
                // Runs never carry across a row boundary, so the first passable cell of a row
                // always starts a new run.
                lastCellPassable = false;
                passableAbove = false;
                int x = 0;
                while (x < width)
                {
                    int index = rowStart + x;
                    // Bit 0 of a map cell marks it passable; other bits are ignored here.
                    if ((mapGrids[index] & 0x1) == 0)
                    {
                        lastCellPassable = false;
                        passableAbove = false;
                        regionMarks[index] = 0;
                    }
                    else
                    {
                        int aboveIndex = index - width;
                        bool currPassableAbove = (aboveIndex >= 0) && ((mapGrids[aboveIndex] & 0x1) > 0);
                        // The root lookup runs only where a run newly touches passable cells
                        // above. If the previous cell and its upper neighbour were both passable,
                        // that upper run is already joined. Example: row 0 labelled 1,1,0,2 and
                        // row 1 all passable gives row 1 label 1, and at x=3 label 2 is forwarded
                        // to 1.
                        if (currPassableAbove && (!lastCellPassable || !passableAbove))
                        {
                            ushort temp = regionMarks[aboveIndex];
                            ushort temp2 = forwardTable[temp];
                            while (temp2 != temp)
                            {
                                temp = temp2;
                                temp2 = forwardTable[temp];
                            }
                            // A new run adopts the upper root. A continuing run merges the two
                            // roots by forwarding the larger label to the smaller, so lastMark
                            // stays a root.
                            if (!lastCellPassable)
                            {
                                lastMark = temp2;
                            }
                            else if (lastMark < temp2)
                            {
                                forwardTable[temp2] = lastMark;
                            }
                            else if (lastMark > temp2)
                            {
                                forwardTable[lastMark] = temp2;
                                lastMark = temp2;
                            }
                        }
                        else if (!lastCellPassable)
                        {
                            // A run with nothing passable above gets a fresh label that starts as
                            // its own root.
                            lastMark = nextMark++;
                            forwardTable[lastMark] = lastMark;
                        }

                        lastCellPassable = true;
                        passableAbove = currPassableAbove;
                        regionMarks[index] = lastMark;
                    }
                    x++;
                }
            }

            // Points every label straight at its root. The loop reaches nextMark, which was never
            // issued and resolves to 0.
            for (int z = 1; z <= nextMark; z++)
            {
                ushort temp3 = forwardTable[z];
                ushort temp4 = forwardTable[temp3];
                while (temp4 != temp3)
                {
                    temp3 = temp4;
                    temp4 = forwardTable[temp3];
                }
                forwardTable[z] = temp4;
            }

            for (int i = 0; i < regionMarks.Length; i++)
            {
                regionMarks[i] = forwardTable[regionMarks[i]];
            }
        }
    }
}
