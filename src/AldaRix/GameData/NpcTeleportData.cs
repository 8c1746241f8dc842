/*
 * Carries an NPC station trip: the end point, the from and to NPC IDs, and the action to run
 * afterwards.
 */
using AldaRix.Grid;

namespace AldaRix.GameData
{
    /// <summary>
    /// NPC驿站数据
    /// </summary>
    public class NpcTeleportData
    {
        public Point EndPoint;

        public int FormNpcId;
        public int ToNpcId;
        //最后NPC结束后需要执行的流程
        public ExtActionTypes AutoRoadExtAction = ExtActionTypes.EXTACTION_NONE;
    }
}
