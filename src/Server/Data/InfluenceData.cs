/*
 * Protobuf message pairing the displayed effect ID with a dictionary that maps each effect ID to
 * its current experience.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Server.Data
{

    [ProtoContract]
    public class InfluenceData
    {
        /// <summary>
        /// 显示的光效ID
        /// </summary>
        [ProtoMember(1)]
        public int AppearanceInfluenceId;

        /// <summary>
        /// 每个光效阶级的经验值<光效ID，当前经验>
        /// </summary>
        [ProtoMember(2)]
        public Dictionary<int, int> InfluenceExpDic;
    }
}
