using ProtoBuf;

using System.Collections.Generic;



namespace Server.Data
{
    /// <summary>
    /// 副本目标数据结构
    /// </summary>
    [ProtoContract]
    public class FuBenTargetData
    {
        /// <summary>
        /// 副本编号
        /// </summary>
        [ProtoMember(1)]
        public int nFuBenID;

        /// <summary>
        /// 当前完成状态,每个目标一个值,从低到高BIT记录
        /// </summary>
        [ProtoMember(2)]
        public List<int> nState = null;



        /// <summary>
        /// HotFix的二进制串
        /// </summary>
        [ProtoMember(3)]
        public byte[] HotFixBytes = null;
    }
}
