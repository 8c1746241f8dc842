using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// One goods award of a task. Occupation -1 means the award is for every occupation.
    /// </summary>
    [ProtoContract]
    public class TaskAwardGoodsData
    {
        [ProtoMember(1)]
        public int GoodsID;

        [ProtoMember(2)]
        public int GoodsNum;

        [ProtoMember(3)]
        public int Binding;

        [ProtoMember(4)]
        public Dictionary<long, double> ExcellenceDic;

        [ProtoMember(5)]
        public int EquipSuitGroupId;

        [ProtoMember(6)]
        public int Occupation = -1;

        /// <summary>
        /// Whether the leader's occupation may receive this award.
        /// </summary>
        public bool OccIsOk()
        {
            return Occupation < 0 || Occupation == AldaRix.GameFramework.Global.Data.roleData.Occupation;
        }
    }
}
