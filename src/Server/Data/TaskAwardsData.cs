/*
 * Carries a task's reward items in two lists, plus an int money amount and a long experience
 * amount, as protobuf members 1 to 4.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class TaskAwardsData
    {
        [ProtoMember(1)]
        public List<TaskAwardGoodsData> TaskawardList;

        [ProtoMember(2)]
        public List<TaskAwardGoodsData> OtherTaskawardList;

        [ProtoMember(3)]
        public int Moneyaward;

        [ProtoMember(4)]
        public long Experienceaward;
    }
}
