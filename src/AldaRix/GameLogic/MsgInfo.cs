/*
 * A queued system notice: its text, server and client priorities, add time and sender.
 */
namespace AldaRix.GameLogic
{
    public class MsgInfo
    {
        public int ID;
        public MsgWithGoodsType MsgType;
        public string Content;
        public int Priority;
        public int ClientPriority;
        public long AddTime;
        public long SrcRoleID = 0L;
    }
}
