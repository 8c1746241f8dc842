using AldaRix.GameFramework;
using ZalbeRia;
using  AldaRix.Grid;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 临时用于热更调用需要反射进来的其他类静态方法，如果bug比较简单，方便多次编译，建议直接注释倒dll中修复（前提：不影响主包逻辑）
    /// </summary>
    public class RoleDetailInfoHotfixGameInterface
    { 

        /// <summary>
        /// 查看玩家信息
        /// </summary>
        /// <param name="roleInfoData"></param>
        public static void Open(RoleInfoData roleInfoData)
        {
            // The module is named without a namespace here, unlike the AldaRix.GameLogic-qualified
            // names in the other files.
            HotfixGameInterface.InvokeModuleStatic("RoleDetailInfoModule", "Open", roleInfoData);
        }

        public static void Open1(long roleID, int clickType)
        {
            // roleID and clickType are passed positionally; their order must match the module
            // method.
            HotfixGameInterface.InvokeModuleStatic("RoleDetailInfoModule", "Open1", roleID, clickType);
        }

        /// <summary>
        /// 大地图点击npc功能
        /// </summary>
        /// <param name="mData"></param>
        public static void Open2(SC_ClickOtherData mData, PELLAREX.Widget Widget, int ViewID, int SubID, Author AuthorX, Author AuthorY,
                        int OffsetX, int OffsetY, CopyTeamMemberData TeamMemberData = null,
                        PrevUIViewData preUIViewData = null, long LeaveLineTime = -1)
        {
            // Author values are converted to int before the call, so the module method must take
            // ints in those positions. All eleven arguments are positional, including the defaults
            // null, null and -1.
            HotfixGameInterface.InvokeModuleStatic("RoleDetailInfoModule", "Open2",mData, Widget, ViewID,SubID,(int)AuthorX,(int)AuthorY,OffsetX,OffsetY, TeamMemberData,preUIViewData,LeaveLineTime);
        }
    }
}
