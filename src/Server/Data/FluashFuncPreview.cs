/*
 * Carries a main-task completion number and its role ID as protobuf tags 1 and 2, both defaulting
 * to zero.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class FluashFuncPreview
    {
        /// <summary>
        /// 服务器通知主线任务完成号
        /// </summary>
        [ProtoMember(1)]
        public int MainTaskNum = 0;
        /// <summary>
        /// 角色的Id为2014/04/26日添加
        /// </summary>
        [ProtoMember(2)]
        public long roleId = 0;
    }
}
