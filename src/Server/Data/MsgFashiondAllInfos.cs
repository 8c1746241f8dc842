/*
 * Protobuf messages listing a role's fashion entries by integer key; each entry has type, ID,
 * timing and use state, plus a client-side sort rank.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Server.Data
{
    [ProtoContract]
    public class MsgFashiondAllInfos
    {      
        [ProtoMember(1)]
        public Dictionary<int, MsgFashiondInfo> fAllDatas = new Dictionary<int, MsgFashiondInfo>();
    }

    [ProtoContract]
    public class MsgFashiondInfo
    {
        [ProtoMember(1)]
        public int fType;

        [ProtoMember(2)]
        public int fId;

        [ProtoMember(3)]
        public long fMinutesTime;

        [ProtoMember(4)]
        public long fEndTimeTick;

        [ProtoMember(5)]
        public int fUseState;

        [ProtoMember(6)]
        public int fDefault;

        /// <summary>
        /// Not marked as a proto member, so it is not sent on the wire.
        /// </summary>
        public bool IsNEW = false;

        /// <summary>
        /// 激活的时装显示排序号
        /// </summary>
        /// <returns></returns>
        public int GetSortNum()
        {
            if (fDefault == 1)
                return 10;
            if (IsNEW)
                return 7;
            if (fMinutesTime != -1 && fUseState != -1)
                return 9;
            if (fMinutesTime == -1)
                return 8;

            if (fUseState == -1)
                return 5;

            return 0;
        }
    }
}
