#region using


#endregion

namespace Server.Data
{
    /// <summary>
    /// 入口信息
    /// </summary>
    public class EnterPointInfo{
        /// <summary>
        /// 队伍数据
        /// </summary>
        public CopyTeamData teamData;
        /// <summary>
        /// 出生点x
        /// </summary>
        public int birthPointX;
        /// <summary>
        /// 出生点y
        /// </summary>
        public int birthPointY;

        /// <summary>
        /// Boss position as a pair of integer coordinates, set and read together with the birth
        /// point by script code.
        /// </summary>
        public int bossPosX;
        public int bossPosY;

        /// <summary>
        /// 队伍位置顺序
        /// </summary>
        public int TeamOrder;
    }
}
