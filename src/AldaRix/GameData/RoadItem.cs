using AldaRix.Grid;

namespace AldaRix.GameData
{
    /// <summary>
    /// 查不到路径的话，选的临近路径点
    /// </summary>
    public class RoadItem
    {
        public int MapID;
        public Point ToPos;
        public int ToZCoord;
        /// <summary>
        /// A teleport key for the route to the nearest reachable point.
        /// </summary>
        public int TeleportKey;

        /// <summary>
        /// 门的位置 同时要处理，使此点去掉门的遮罩
        /// </summary>
        public Point GatePos;
        /// <summary>
        /// 门的位置是否已经设置
        /// </summary>
        public bool GatePosInited;


        //只切换地图
        public bool IsOnlyChangeMap = false;
    }
}
