/*
 * Protobuf-net contract for one daily task record under tags 1 to 7: HuanID, a text RecTime,
 * RecNum, TaskClass, an extra-day ID and count, and Quality. It has no logic, and serialization
 * comes only from the tag attributes, so tag numbers must not be reused.
 */
namespace Server.Data
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public class DailyTaskData
    {
        
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public  int HuanID = 0;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public  string RecTime = "";

        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public  int RecNum = 0;

        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public  int TaskClass = 0;

        /// <summary>
        /// 额外的天数奖励的天数ID（临时变量）
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5)]
        public  int ExtDayID = 0;
        /// <summary>
        /// 额外天数奖励额外的次数
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6)]
        public  int ExtNum = 0;

        /// <summary>
        /// 任务品质
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7)]
        public  int Quality = 0;
        
    }
}
