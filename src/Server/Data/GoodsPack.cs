using ProtoBuf;
using ProtoBuf.Meta;

using System.Collections.Generic;
using System.Net.Sockets;

using Server.Data;



namespace Server.Data
{
    /// <summary>
    /// 物品背包数据结构列表
    /// </summary>
    [ProtoContract]
    public class GoodsPackListData
    {
        /// <summary>
        /// 每个账户最多有4个物品包，背包自动增长
        /// </summary>
        [ProtoMember(1)]
        public int AutoID = -1;

        /// <summary>
        /// 物品背包数据结构数组,重载后不需要在使用
        /// </summary>
        [ProtoMember(2)]
        public List<GoodsData> GoodsDataList = null;

        /// <summary>
        /// 背包开启的状态值
        /// </summary>
        [ProtoMember(3)]
        public int OpenState = -1;


        /// <summary>
        /// 获取物品异常错误码，非1表示获取成功
        /// </summary>
        [ProtoMember(4)]
        public int RetError = 0;

        /// <summary>
        /// 时间状态，则服务器时间 - 客户端给的时间，把物品时间都修正
        /// </summary>
        [ProtoMember(5)]
        public long LeftTicks = 0;

        /// <summary>
        /// 时间状态，则服务器时间 - 客户端给的时间，把物品时间都修正
        /// </summary>
        [ProtoMember(6)]
        public long PackTicks = -1;

    }

    /// <summary>
    /// 查看物品包
    /// </summary>
    [ProtoContract]
    public class PickUPByClickBtn
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleID = 0;
    }


    /// <summary>
    /// 通知客户端获取物品包
    /// </summary>
    [ProtoContract]
    public class NotifyGetGoodSpack
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleID = 0;
    }
}
