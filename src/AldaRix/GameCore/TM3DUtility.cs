using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.GameFramework;

namespace AldaRix.GameCore
{
    /// <summary>
    /// Ground positions on the current map's height data. Layer 0 is the ground; any other layer
    /// is the highest surface standing over the cell.
    /// </summary>
    public static class TM3DUtility
    {
        public static Vector3 GetGroundPos(Point coordinate, byte layer = 0)
        {
            Vector3 pos = new Vector3(-coordinate.X, coordinate.Y, 0);
            GetGroundPos(ref pos, layer);
            return pos;
        }

        public static void GetGroundPos(ref Vector3 pos, byte layer = 0)
        {
            GMapData mapData = GameInstance.Game.GameScene.CurrentMapData;
            if (layer == 0)
            {
                pos.z = mapData.AirSpaceMap.GetGroundHeight(pos);
                return;
            }
            Point grid = mapData.CentiMeter2Grid((int)-pos.x, (int)pos.y);
            ushort gridType = mapData.MapGrids[grid.X + grid.Y * mapData.GridSizeXNum];
            Vector3 top = new Vector3(pos.x, pos.y, mapData.AirSpaceMap.MaxFlyHeight);
            float height;
            byte standLayer;
            mapData.AirSpaceMap.GetFallingGroundHeightAndLayer(top, gridType, out height, out standLayer);
            pos.z = height;
        }
    }
}
