/*
 * Holds the walk grid of the current map and answers position queries on it. MapGrids is a flat
 * array of per-cell flag bits indexed x + y * GridSizeXNum. Centimeter inputs become cells by
 * integer division by GridSizeX and GridSizeY and are bounds-checked against MapWidth and
 * MapHeight; grid inputs are checked against the cell counts. The layer argument switches between
 * one set of bits for layer 0 and another for any other layer. Air walls live in the separate
 * AirSpaceMap, and the GuangMu dictionaries are filled by GGuangMuData and emptied through
 * ClearGuangMuObjDic.
 */
using System;
using System.Collections.Generic;
using AldaRix.Grid;
using Mellalia.Contract;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.SceneNav3D;
using ZalbeRia;
using Object = System.Object;

namespace AldaRix.GameData
{
    public class GMapData
    {
        /// <summary>
        /// Cell size in centimeters along each axis; GridSizeXNum is the row stride used by every
        /// flat index below.
        /// </summary>
        public int GridSizeX = 100;
        public int GridSizeY = 100;
        public int GridSizeXNum = 0;
        public int GridSizeYNum = 0;

        public int PKMode = 0;                  // 地图的PK模式
        public int MapWidth = 0;                // 地图宽
        public int MapHeight = 0;               // 地图高
        /// <summary>
        /// One ushort of flag bits per cell, row-major: cell (3, 2) on a map 40 cells wide is
        /// element 3 + 2 * 40 = 83.
        /// </summary>
        public ushort[] MapGrids;               // 地图格子数据指针
        public ushort[] ContinueRegionMarks; // 连通区域的id
        public Dictionary<int, ushort> GuangMuOldGrids = new Dictionary<int, ushort>();
        public Dictionary<int, byte> GuangMuOld3dGrids = new Dictionary<int, byte>();
        /// <summary>
        /// Keyed by flat cell index; IsInTeleportArea returns the stored id or 0.
        /// </summary>
        public Dictionary<int, int> TeleportAreas = new Dictionary<int, int>();             // 传送区 id
        public Dictionary<int, GameObject> GuangMuObjDic = new Dictionary<int, GameObject>();
        public Dictionary<int, GGuangMuData> GuangMuDict = new Dictionary<int, GGuangMuData>();

        public MapData3D AirSpaceMap; // 空气墙

        public Dictionary<int, Point> FuBenAutoFightFindMonstersDic = new Dictionary<int, Point>();
        public List<int> FuBenAutoFightStopList = new List<int>();

        public void ClearGuangMuObjDic()
        {
            // Destroys each non-null object before clearing; GuangMuDict is left untouched.
            foreach (var guimu in GuangMuObjDic)
            {
                if (guimu.Value != null)
                {
                    guimu.Value.Destroy();
                }
            }
            GuangMuObjDic.Clear();
        }
        /// <summary>
        /// 根据厘米坐标，判断是否安全区
        /// </summary>
        public bool IsInSafeRegion(Point coordinate, int layer)
        {
            // Out-of-map points count as not safe; the check is on centimeters, before conversion.
            if (coordinate.X >= MapWidth || coordinate.X < 0 || coordinate.Y >= MapHeight || coordinate.Y < 0)
                return false;

            Point gridIndex = CentiMeter2Grid(coordinate);
            // Layer 0 tests bit 0x0002 and any other layer tests bit 0x0400.
            return ((uint)(MapGrids[gridIndex.X + gridIndex.Y * GridSizeXNum] & (layer == 0 ? 0x0002 : 0x0400)) > 0);
        }

        /// <summary>
        /// 根据厘米坐标，判断是否水域
        /// </summary>
        public bool IsInWaterRegion(Point coordinate, int layer)
        {
            if (coordinate.X < 0 || coordinate.X >= MapWidth || coordinate.Y < 0 ||
                coordinate.Y >= MapHeight)
                return false;

            Point gridIndex = CentiMeter2Grid(coordinate);
            if (layer == 0)
                return (uint)(MapGrids[gridIndex.X + gridIndex.Y * GridSizeXNum] & 0x001C) == 0x0004;
            return (uint)(MapGrids[gridIndex.X + gridIndex.Y * GridSizeXNum] & 0x0800) > 0;
        }

        /// <summary>
        /// 根据厘米坐标，判断是否传送门区域
        /// </summary>
        public bool IsInDoorRegion(Point coordinate, int layer)
        {
            if (coordinate.X < 0 || coordinate.X >= MapWidth || coordinate.Y < 0 || coordinate.Y >= MapHeight)
                return false;

            Point gridIndex = CentiMeter2Grid(coordinate);
            // Layer 0 needs the same 0x001C field to equal 0x0010; other layers test bit 0x0800.
            return layer == 0 ? (MapGrids[gridIndex.X + gridIndex.Y * GridSizeXNum] & 0x001C) == 0x0010 : (MapGrids[gridIndex.X + gridIndex.Y * GridSizeXNum] & 0x0800) > 0;
        }

        /// <summary>
        /// 检查指定的地砖格子的高度隶属关系，1为在水中
        /// </summary>
        /// <param name="grid">格子坐标</param>
        /// <param name="layer">层逻辑</param>
        public bool IsInWaterRegionGrid(Point grid, int layer = 0)
        {
            // Takes cell coordinates, so the bounds are the cell counts, not the map size in
            // centimeters.
            if (grid.X >= GridSizeXNum || grid.Y >= GridSizeYNum)
                return false;
            if (layer == 0)
                return (uint)(MapGrids[grid.X + grid.Y * GridSizeXNum] & 0x001C) == 0x0004;
            return (uint)(MapGrids[grid.X + grid.Y * GridSizeXNum] & 0x0800) > 0;
        }

        /// <summary>
        /// 根据厘米坐标，判断是否无法降落
        /// </summary>
        public bool IsNoLandingGrid(Point coordinate, int layer = 0)
        {
            if (coordinate.X < 0 || coordinate.X >= MapWidth || coordinate.Y < 0 ||
                coordinate.Y >= MapHeight)
                return false;

            Point gridIndex = CentiMeter2Grid(coordinate);
            // Layer 0 needs field value 0x000C; every other layer returns false.
            if (layer == 0)
            {
                return (uint)(MapGrids[gridIndex.X + gridIndex.Y * GridSizeXNum] & 0x001C) == 0x000C;
            }

            return false;
        }

        /// <summary>
        /// 检查角色是否可以使用指定的技能
        /// </summary>
        /// <param name="magicCode">技能编号</param>
        /// <returns>true - 可以, false - 不可以</returns>
        public bool CanMapUseMagic(int magicCode)
        {
            // Uses no map data. Every skill is allowed when there is no local data or auto-fight
            // data, or when the occupation has no limit list; otherwise a skill on that list is
            // refused.
            if (GameInstance.LocalData == null || GameInstance.LocalData.AutoFightData == null)
            {
                return true;
            }

            
            int[] magicIds = GameInstance.LocalData.AutoFightData.GetLimitMagicIDs(Global.Data.roleData.Occupation);
            if (magicIds == null)   return true;

            for (int i = 0; i < magicIds.Length; i++)
            {
                if (magicCode == magicIds[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 根据厘米坐标值计算对应的格子坐标
        /// </summary>
        public Point CentiMeter2Grid(int X, int Y)
        {
            // Integer division truncates, so (250, 1099) maps to cell (2, 10) with 100 cm cells.
            return new Point(X / GridSizeX, Y / GridSizeY);
        }

        /// <summary>
        /// 根据厘米坐标值计算对应的格子坐标
        /// </summary>
        public Point CentiMeter2Grid(Point worldCoords)
        {
            return new Point(worldCoords.X / GridSizeX, worldCoords.Y / GridSizeY);
        }

        /// <summary>
        /// 根据格子坐标值计算对应的世界坐标
        /// </summary>
        public Point Grid2CentiMeter(Point gridCoords)
        {
            // Returns the cell's center: cell (3, 2) becomes (350, 250) with 100 cm cells, since
            // GridSizeX >> 1 is 50.
            return new Point(gridCoords.X * GridSizeX + (GridSizeX >> 1), gridCoords.Y * GridSizeY + (GridSizeY >> 1));
        }

        /// <summary>
        /// 检查给定的格子坐标是否是传送区的一部分
        /// </summary>
        public int IsInTeleportArea(Point grid)
        {
            int index = grid.X + grid.Y * GridSizeXNum;
            int iIndex = 0;
            // TryGetValue leaves 0 on a miss, so 0 is returned for a cell in no teleport area.
            TeleportAreas.TryGetValue(index, out iIndex);
            return iIndex;
        }

        /// <summary>
        /// 从指定格子开始查找前后左右斜线的 3 个点，如果有可以行走的格子则返回
        /// </summary>
        /// <param name="gridPoint">格子坐标</param>
        /// <param name="walkLayer">行走层</param>
        /// <param name="isCheckUnMovable">返回的格子中排出 MAGRID_CANNOT_ARRIVE (检测空气墙、不可到达)</param>
        /// <returns>给定的格子坐标（有可以行走的格子）/ 给定的格子坐标 + 1（没有可行走的）</returns>
        public Point GetWalkableGridAround(Point gridPoint, int walkLayer = 0, bool isCheckUnMovable = false, int beginIndex = 0)
        {
            int x = gridPoint.X;
            int y = gridPoint.Y;

            // A start outside the map is returned unchanged, not shifted by one.
            if (x >= GridSizeXNum || y >= GridSizeYNum || x < 0 || y < 0)
                return gridPoint;

            // Same walk bits that OnObstructionByGrid tests: 0x0001 on layer 0 and 0x0200
            // otherwise.
            ushort i = walkLayer == 0 ? (ushort)0x0001 : (ushort)0x0200; // 行走掩码
            // 1. 监测自己
            if (!isCheckUnMovable)
            {
                ushort markGrid = MapGrids[y * GridSizeXNum + x];
                if ((markGrid & i) != 0)
                    return gridPoint;
            }

            // 2. 逐步遍历周围 8 个点是否能更换为可以行走的格子
            int beginX = beginIndex / 3;
            int beginY = beginIndex % 3;

            // The loop covers all nine cells, including the center.
            for (int offsetY = -1; offsetY <= 1; ++offsetY)
            {
                int iY = beginX + offsetY;
                if (iY > 1)
                    iY -= 3;
                for (int offsetX = -1; offsetX <= 1; ++offsetX)
                {
                    int iX = beginY + offsetX;
                    if (iX > 1)
                        iX -= 3;
                    int grid_x = gridPoint.X + iX;
                    int grid_y = gridPoint.Y + iY;

                    // 如果在地图中
                    if (grid_x >= GridSizeXNum || grid_y >= GridSizeYNum || grid_x < 0 || grid_y < 0)
                        continue;

                    ushort markGrid = MapGrids[grid_y * GridSizeXNum + grid_x];

                    if ((markGrid & i) != 0)
                    {
                        return new Point(grid_x, grid_y);
                    }
                }
            }

            return new Point(gridPoint.X + 1, gridPoint.Y + 1);
        }


        public Point GetWalkableOnLine(Point curPoint, Point tarPoint)
        {
            // Steps from tarPoint toward curPoint in 100 cm increments and returns the first
            // sample outside the air walls; a distance of 350 samples 100, 200 and 300 cm from
            // tarPoint. If all samples are blocked it returns the last one, and if the distance is
            // 100 or less it returns curPoint.
            float dis = Point.Distance(curPoint, tarPoint);
            Vector2 m_direct = curPoint - tarPoint;
            Vector2 normalDirect = m_direct.normalized;
            Vector2 walkLayer = curPoint;

            int index = 100;
            while (index < dis)
            {
                walkLayer = (Vector2)tarPoint + normalDirect * index;
                ZalbeRia.Debug.LogWarning($"GetWalkableOnLine {normalDirect} | {index} | {tarPoint} | {walkLayer}");
                if (!OnAirObstruction(new Point(walkLayer.x, walkLayer.y)))
                {
                    return new Point(walkLayer.x, walkLayer.y);
                }

                index += 100;
            }
            
            return new Point(walkLayer.x, walkLayer.y);
        }

        /// <summary>
        /// 获取指定方向偏移后的点
        /// </summary>
        public Point GetDirectionOffsetGrid(Point pos, int dir, int Offset)
        {
            Point temp = pos;
            // Up increases Y and down decreases it, and an unknown direction returns pos
            // unchanged. For example, (10, 10) moved DR_DOWNLEFT by 2 gives (8, 8).
            switch ((Directions) dir)
            {
                case Directions.DR_UP:
                    temp.Y += Offset;
                    break;
                case Directions.DR_UPRIGHT:
                    temp.X += Offset;
                    temp.Y += Offset;
                    break;
                case Directions.DR_RIGHT:
                    temp.X += Offset;
                    break;
                case Directions.DR_DOWNRIGHT:
                    temp.X += Offset;
                    temp.Y -= Offset;
                    break;
                case Directions.DR_DOWN:
                    temp.Y -= Offset;
                    break;
                case Directions.DR_DOWNLEFT:
                    temp.X -= Offset;
                    temp.Y -= Offset;
                    break;
                case Directions.DR_LEFT:
                    temp.X -= Offset;
                    break;
                case Directions.DR_UPLEFT:
                    temp.X -= Offset;
                    temp.Y += Offset;
                    break;
            }

            return temp;
        }

        /// <summary>
        /// 判断目标点是否在以center为中心、radiusGridNum个格子为半径的范围内
        /// </summary>
        public bool InCircleByGridNum(Point target, Point center, int radiusGridNum)
        {
            Point gridcenter = CentiMeter2Grid(center);
            Point gridTarget = CentiMeter2Grid(target);

            // Compares each axis separately, so the area is a square of 2 * radiusGridNum + 1
            // cells per side. Centers (250, 250) and (480, 90) are cells (2, 2) and (4, 0), which
            // pass with radius 2.
            return Mathf.Abs(gridcenter.X - gridTarget.X) <= radiusGridNum && Mathf.Abs(gridcenter.Y - gridTarget.Y) <= radiusGridNum;
        }

        /// <summary>
        /// 根据格子坐标，判断是否有障碍物
        /// </summary>
        public bool OnObstructionByGrid(Point grid, int layer = 0)
        {
            // Unlike the region checks, a cell outside the map counts as an obstruction.
            if (grid.X >= GridSizeXNum || grid.Y >= GridSizeYNum || grid.X < 0 || grid.Y < 0)
                return true;

            // A cell is blocked when its walk bit is clear.
            return layer == 0 ? (MapGrids[grid.X + grid.Y * GridSizeXNum] & 0x0001) == 0 : (MapGrids[grid.X + grid.Y * GridSizeXNum] & 0x0200) == 0;
        }

        /// <summary>
        /// 根据厘米坐标，判断指定的点是否是障碍
        /// </summary>
        public bool OnObstruction(Point p, int layer = 0)
        {
            Point grid = CentiMeter2Grid(p);
            return OnObstructionByGrid(grid, layer);
        }

        /// <summary>
        /// 根据厘米坐标，判断坐标点是否有障碍物
        /// </summary>
        public bool OnAirObstruction(Point coord)
        {
            Point grid = CentiMeter2Grid(coord);
            // Bounds come from AirSpaceMap's own tile counts; anything outside is treated as
            // blocked.
            if (grid.X >= AirSpaceMap.XTitleCount || grid.Y >= AirSpaceMap.YTitleCount || grid.X < 0 || grid.Y < 0)
                return true;

            return AirSpaceMap.OnObstruction(grid.X, grid.Y);
        }

        /// <summary>
        /// 根据厘米坐标，判断位置是否有障碍物
        /// </summary>
        public bool OnAirObstruction(int x, int y)
        {
            Point grid = CentiMeter2Grid(x, y);
            if (grid.X >= AirSpaceMap.XTitleCount || grid.Y >= AirSpaceMap.YTitleCount || grid.X < 0 || grid.Y < 0)
                return true;

            return AirSpaceMap.OnObstruction(grid.X, grid.Y);
        }

        /// <summary>
        /// 根据格子坐标，判断位置是否有障碍物
        /// </summary>
        public bool OnAirObstructionGrid(int x, int y)
        {
            // Already in cells, so no conversion; anything outside the air map is blocked.
            if (x >= AirSpaceMap.XTitleCount || y >= AirSpaceMap.YTitleCount || x < 0 || y < 0)
                return true;

            return AirSpaceMap.OnObstruction(x, y);
        }

        /// <summary>
        /// 根据厘米坐标，判断指定的点是否是障碍或者在水中
        /// </summary>
        public bool OnObstructionOrWater(Point p, int layer = 0)
        {
            Point grid = CentiMeter2Grid(p);
            // Converts once and reuses the cell for both checks.
            return OnObstructionByGrid(grid, layer) || IsInWaterRegionGrid(grid, layer);
        }
    }
}
