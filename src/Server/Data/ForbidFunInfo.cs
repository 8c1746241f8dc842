using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 系统开放
    /// </summary>
    [ProtoContract]
    public class ForbidFunInfo
    {
        /// <summary>
        ///  1 屏蔽异形                   --师徒
        ///  2 屏蔽红名效果、颜色     --PK名条
        ///  3 屏蔽摆摊                       --摆摊
        /// </summary>
        [ProtoMember(1)]
        public int FunID = 0;

        /// <summary>
        /// 开始时间
        /// </summary>
        [ProtoMember(2)]
        public long StartTime = 0L;

        /// <summary>
        /// 结束时间
        /// </summary>
        [ProtoMember(3)]
        public long EndTime = 0L;
        
        /// <summary>
        /// 备用字段
        /// </summary>
        [ProtoMember(4)]
        public string Res = "";
    }

    /// <summary>
    /// 系统开放
    /// </summary>
    [ProtoContract]
    public class ForbidFunInfoList
    {
        /// <summary>
        /// Initialised to an empty list. An empty list means no features are blocked.
        /// </summary>
        [ProtoMember(1)]
        public List<ForbidFunInfo> funList = new List<ForbidFunInfo>();
    }
}
