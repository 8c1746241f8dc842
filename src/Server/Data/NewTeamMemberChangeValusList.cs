/*
 * Wraps a list of team member change records as protobuf field 1, and encodes and decodes it by
 * hand through the shared list helpers.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Mellalia.Contract;

namespace Server.Data
{
    [ProtoContract]
    public class NewTeamMemberChangeValusList : IProtoBuffData
    {
        /// <summary>
        /// listValue has no initializer and starts null. fromBytes passes it by ref so the list
        /// reader can create or fill it.
        /// </summary>
        [ProtoMember(1)]
        public List<NewTeamMemberChangeValus> listValue;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int Offset1 = offset;
            int i = 0;
            while (i < count)
            {
                int fieldNum = -1;
                int wireType = -1;

                ProtoUtil.GetTag(data, ref Offset1, ref fieldNum, ref wireType, ref i);

                switch (fieldNum)
                {
                    case 1:
                        ProtoUtil.ListMemberFromBytes<NewTeamMemberChangeValus>(ref this.listValue, data, wireType, ref Offset1, ref i);
                        break;
                    default:
                        // Any tag other than field 1 throws, so the message holds nothing but the
                        // list.
                        throw new Exception(fieldNum + "error!!!");
                }
            }
            return Offset1;
        }

        /// <summary>
        /// Sizes the list, allocates exactly that many bytes, then writes it. ListToBytes returns
        /// the array to use, so result is reassigned.
        /// </summary>
        public byte[] toBytes()
        {
            int size = 0;
            size += ProtoUtil.GetListBytesSize<NewTeamMemberChangeValus>(this.listValue, true, 1);

            byte[] result = new byte[size];
            int nIndex = 0;
            result = ProtoUtil.ListToBytes<NewTeamMemberChangeValus>(this.listValue, 1, ref nIndex, result);
            return result;
        }
    }
}
