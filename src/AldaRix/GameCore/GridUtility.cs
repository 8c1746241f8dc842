/*
 * Converts between yaw angles, vectors and eight direction indices, where 0 degrees points up
 * along +y. It also converts between world positions and 100-unit grid cells.
 */
namespace AldaRix.GameCore
{
    public class GridUtility
    {
        /// <summary>
        /// 方向到朝向的映射表
        /// </summary>
        static float[] dirAngle = { 0, 45, 90, 135, 180, 225, 270, 315 };

        public static int GetDirection(float yawAngle)
        {
            float angle = yawAngle;
            // Only one turn is added, so values below -360 stay negative and fall to direction 0.
            if (angle < 0)
                angle += 360;

            // Each direction covers a 45-degree sector centred on its table angle. For example,
            // 100 degrees gives 2, and 350 gives 0 again.
            if (angle < 22.5f) return 0;
            if (angle < 67.5f) return 1;
            if (angle < 112.5f) return 2;
            if (angle < 157.5f) return 3;
            if (angle < 202.5f) return 4;
            if (angle < 247.5f) return 5;
            if (angle < 292.5f) return 6;
            if (angle < 337.5) return 7;
            return 0;
        }

        public static int GetDirection(ZalbeRia.Vector2 forward)
        {
            return GetDirection(GetYawAngle(forward));
        }

        public static float GetYawAngle(int dir8)
        {
            // Out-of-range indices are clamped: -3 becomes 0 and 9 becomes 7.
            if (dir8 < 0)
                dir8 = 0;
            else if (dir8 > 7)
                dir8 = 7;

            return dirAngle[dir8];
        }

        public static float GetYawAngle(ZalbeRia.Vector2 forward)
        {
            // A zero vector cannot be normalised, so it returns 0.
            if (forward == ZalbeRia.Vector2.zero)
                return 0.0f;

            ZalbeRia.Vector2 dirNormal = forward.normalized;
            // Atan2(-x, y) puts 0 degrees on +y and increases toward -x. For example, (-1, 0)
            // gives 90 and (1, 0) gives -90, which becomes 270.
            float angle = ZalbeRia.Mathf.Atan2(-dirNormal.x, dirNormal.y) * ZalbeRia.Mathf.Rad2Deg; //360
            //0度是在上方
            if (angle < 0)
                angle += 360;

            return angle;
        }

        public static ZalbeRia.Vector2 Pos2Grid(ZalbeRia.Vector2 pos)
        {
            // Cells are 100 units wide and floored, so (250, -30) maps to cell (2, -1).
            return new ZalbeRia.Vector2(ZalbeRia.Mathf.Floor(pos.x * 0.01f), ZalbeRia.Mathf.Floor(pos.y * 0.01f));
        }

        public static ZalbeRia.Vector3 Grid2Pos(ZalbeRia.Vector2 grid)
        {
            // Returns the centre of the cell: cell (2, -1) gives (250, -50).
            return new ZalbeRia.Vector3(grid.x * 100 + 50, grid.y * 100 + 50);
        }
    }
}
