using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class PotentialLvUp_Request
    {
        [ProtoMember(1)]
        public int Lv = 0;
    }

    [ProtoContract]
    public class PotentialLvUp_Reply
    {
        [ProtoMember(1)]
        public int Lv;
        /// <summary>
        /// 错误代码（0：成功； 1：金币不够
        /// </summary>
        [ProtoMember(2)]
        public int ErrorCode;
        /// <summary>
        /// 别人洗到的专精的属性加成 key:技能ID， value:等级
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<int, int> ZhuanJing;
    }
}
