using System.Net.Sockets;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Server.Data
{
    /// <summary>
    /// 声望数据信息
    /// </summary>
    [ProtoContract]
    public class PrestigeData
    {
        /// <summary>
        /// 角色数据库ID
        /// </summary>
        [ProtoMember(1)]
        public long rid = 0;

        /// <summary>
        /// 当前拥有声望的阵营
        /// </summary>
        [ProtoMember(2)]
        public int curCamp;

        /// <summary>
        /// 阵营声望开放状态 (0不开放 1开放)
        /// </summary>
        [ProtoMember(3)]
        public int campStatue;

        /// <summary>
        /// 阵营声望数值
        /// </summary>
        [ProtoMember(4)]
        public string campPrestige;

        /// <summary>
        /// 阵营声望等级
        /// </summary>
        [ProtoMember(5)]
        public string campPrestigeLv;

        /// <summary>
        /// 捐献界面开放状态 (0不开放 1开放)
        /// </summary>
        [ProtoMember(6)]
        public int juanXianStatue;

        /// <summary>
        /// 捐献按钮开启条件(以“:”分隔，第0位为通天塔层数，第1位为穿戴装备条件(品质:装备位:数量))
        /// </summary>
        [ProtoMember(7)]
        public string juanXianCondits;
    }
}
