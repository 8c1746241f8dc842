/*
 * Protobuf message with a role ID, a kill count and a remaining time. It also implements
 * IProtoBuffData through hand-written fromBytes and toBytes on ProtoUtil, and the tag numbers used
 * there must match the ProtoMember numbers.
 */
using Mellalia.Contract;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 连斩数据
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SCLianZhan : IProtoBuffData
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public long RoleID = 0;

        /// <summary>
        /// 斩杀数量
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int ZhanCount = 0;

        /// <summary>
        /// 剩余时间
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public long LeftTime = 0;

         /// <summary>
         /// Reads tagged fields from offset until readCount reaches count and sends tags 1 to 3 to
         /// their members; it returns the end offset start, not a byte count.
         /// </summary>
         public int fromBytes(byte[] data, int offset, int count)
        {
            int start = offset;
            int readCount = 0;
            while(readCount < count)
            {
                int tag = -1;
                int postion = -1;
                ProtoUtil.GetTag(data, ref start, ref tag, ref postion, ref readCount);
                switch (tag)
				{
				case 1:             
					RoleID= ProtoUtil.LongMemberFromBytes(data, postion,ref start, ref readCount);
					break;
				case 2:             
					ZhanCount= ProtoUtil.IntMemberFromBytes(data, postion,ref start, ref readCount);
					break;
				case 3:             
					LeftTime= ProtoUtil.LongMemberFromBytes(data, postion,ref start, ref readCount);
					break;
				}

            }
            return start;
        }
		
		/// <summary>
		/// Sizes all three fields first, allocates exactly that many bytes, then writes them in the
		/// same tag order; the size pass and the write pass must cover the same members.
		/// </summary>
		public byte[] toBytes()
        {
            int csSize = 0;

            csSize += ProtoUtil.GetLongSize(RoleID,true,1,true,0);
            csSize += ProtoUtil.GetIntSize(ZhanCount,true,2,true,0);
            csSize += ProtoUtil.GetLongSize(LeftTime,true,3,true,0);

            byte[] data = new byte[csSize];
            int offset = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, RoleID,true,0);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, ZhanCount,true,0);
            ProtoUtil.LongMemberToBytes(data, 3, ref offset, LeftTime,true,0);
            return data;
        }

    }
}
