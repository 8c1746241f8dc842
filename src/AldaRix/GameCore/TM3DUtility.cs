using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.GameFramework;
using AldaRix.SceneNav3D;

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

        /// <summary>
        /// Water cells keep their surface as the ground entry of the height data.
        /// </summary>
        public static Vector3 GetWaterSurfacePos(Point coordinate)
        {
            Vector3 pos = new Vector3(-coordinate.X, coordinate.Y, 0);
            GetWaterSurfacePos(ref pos);
            return pos;
        }

        public static void GetWaterSurfacePos(ref Vector3 pos)
        {
            pos.z = GameInstance.Game.GameScene.CurrentMapData.AirSpaceMap.GetGroundHeight(pos);
        }

        /// <summary>
        /// Screen position of a world point, and the viewport size in x and y.
        /// </summary>
        public static void GetInViewportPosition(Vector3 worldPos, out Vector3 screenPos, out Vector3 viewportSize)
        {
            CameraManager.Instance.MainCamera.WorldToScreenPoint(worldPos, out screenPos, false);
            viewportSize = new Vector3(Screen.width, Screen.height, 0);
        }

        public static bool CheckIsInViewport(Vector3 pos)
        {
            Vector3 screenPos;
            Vector3 viewportSize;
            GetInViewportPosition(pos, out screenPos, out viewportSize);
            return screenPos.x >= 0 && screenPos.x <= viewportSize.x && screenPos.y >= 0 && screenPos.y <= viewportSize.y;
        }

        /// <summary>
        /// Walks from start along dir until the ground rises above the point, and returns the
        /// distance walked, at most maxDistance; with no map's height data, maxDistance.
        /// </summary>
        public static float GetToGroundDistance(Vector3 start, Vector3 dir, float maxDistance)
        {
            const float step = 50;
            MapData3D airMap = GameInstance.Game.GameScene.CurrentMapData.AirSpaceMap;
            for (float dist = step; airMap != null && dist < maxDistance; dist += step)
            {
                Vector3 pos = start + dir * dist;
                if (pos.z <= airMap.GetGroundHeight(pos))
                    return dist;
            }
            return maxDistance;
        }
    }
}
