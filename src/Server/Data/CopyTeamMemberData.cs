/*
 * Describes one member of a copy team: identity, online and ready flags, map and position, life
 * values, level, the BH fields, a nested Fashion2DRoleData record and a name. The class can be
 * encoded through protobuf-net attributes or through the hand-written fromBytes/toBytes pair of
 * IProtoBuffData. fromBytes walks tag after tag until count bytes are used and sends each one to a
 * typed ProtoUtil reader. toBytes first sums the size of all 31 fields, allocates one array of
 * that length, then writes the fields in tag order. The attribute numbers, the switch cases and
 * both toBytes passes form one contract and must be edited together.
 */
using System;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    [ProtoContract]
    public class CopyTeamMemberData : IProtoBuffData
    {
        /// <summary>
        /// Tag 1. Every member below is read by a case label and written by toBytes under this same
        /// number. Renumbering an attribute alone would make the protobuf-net encoding and the
        /// hand-written one disagree.
        /// </summary>
        [ProtoMember(1)]
        public long RoleID;

        [ProtoMember(2)]
        public int OnlineState;

        [ProtoMember(3)]
        public int MapCode;

        [ProtoMember(4)]
        public int MapInstanceID;

        /// <summary>
        /// NewCurrentLifeV and NewMaxLifeV (tag 11) are 64-bit. Both methods must use the Long
        /// size, read and write helpers for them; changing one side to the Int helpers would break
        /// the pairing.
        /// </summary>
        [ProtoMember(5)]
        public long NewCurrentLifeV;

        [ProtoMember(6)]
        public int PosX;

        [ProtoMember(7)]
        public int PosY;

        [ProtoMember(8)]
        public int RoleSex;

        [ProtoMember(9)]
        public int Level;

        [ProtoMember(10)]
        public int Occupation;

        [ProtoMember(11)]
        public long NewMaxLifeV;

        [ProtoMember(12)]
        public int CombatForce;

        [ProtoMember(13)]
        public int ChangeLifeLev;

        /// <summary>
        /// IsReady has no bool helper. It travels as the int 1 or 0 and is read back as value == 1,
        /// so a sender that writes 2 produces false here.
        /// </summary>
        [ProtoMember(14)]
        public bool IsReady;

        [ProtoMember(15)]
        public int ServerId;

        [ProtoMember(16)]
        public int SchoolId;

        [ProtoMember(17)]
        public int VipLv;

        /// <summary>
        /// OpenID, HeadIconURL, BHName (tag 23) and RoleName (tag 31) are the string members. Each
        /// uses GetStringSize and StringMemberToBytes when writing and StringMemberFromBytes when
        /// reading.
        /// </summary>
        [ProtoMember(18)]
        public string OpenID;

        [ProtoMember(19)]
        public string HeadIconURL;

        [ProtoMember(20)]
        public long FollowRole;

        [ProtoMember(21)]
        public int MemberType;

        [ProtoMember(22)]
        public int YueLi;

        [ProtoMember(23)]
        public string BHName;

        /// <summary>
        /// AssistFight is encoded exactly like IsReady: written as 1 or 0 and compared against 1 on
        /// read.
        /// </summary>
        [ProtoMember(24)]
        public bool AssistFight;

        [ProtoMember(25)]
        public int FightTitleID;

        [ProtoMember(26)]
        public long BHID;

        [ProtoMember(27)]
        public int BHZhiWu;

        /// <summary>
        /// This is a nested message, not a scalar. It is read with the generic ObjectFromBytes and
        /// sized with GetObjectSize. Its writer, ObjectToBytes, takes the buffer as its last
        /// argument, unlike the member writers.
        /// </summary>
        [ProtoMember(28)]
        public Fashion2DRoleData Fashion2Data;

        /// <summary>
        /// ReadyState is a separate int carried beside the IsReady bool. Nothing in this class
        /// keeps the two consistent with each other.
        /// </summary>
        [ProtoMember(29)]
        public int ReadyState;

        [ProtoMember(30)]
        public long RequestFollowRoleEndTick;

        /// <summary>
        /// RoleName is the only auto-property in the class. protobuf-net picks it up through its
        /// attribute like the fields, and the hand-written methods assign and read it directly.
        /// </summary>
        [ProtoMember(31)]
        public string RoleName { get; set; }

        #region 协议数据字节流序列化/反序列化
        /// <summary>
        /// Reads tags starting at offset until count bytes of this message are consumed, then
        /// returns the absolute position reached. When the last field ends exactly on the boundary,
        /// offset 40 and count 25 return 65.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int endOffset = offset;
            int length = 0;

            // Nothing is reset before the loop. A member whose tag is absent keeps the value it
            // held before the call, so reusing an instance can mix old and new data.
            while (length < count)
            {
                // field and wireType are redeclared each pass at -1, a value no case label
                // matches.
                int field = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref endOffset, ref field, ref wireType, ref length);

                // Fields may arrive in any order. Each case assigns its member outright, so a
                // repeated tag overwrites the earlier value instead of merging with it.
                switch (field)
                {
                    case 1:
                        this.RoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 2:
                        this.OnlineState = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 3:
                        this.MapCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 4:
                        this.MapInstanceID = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 5:
                        this.NewCurrentLifeV = ProtoUtil.LongMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 6:
                        this.PosX = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 7:
                        this.PosY = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 8:
                        this.RoleSex = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 9:
                        this.Level = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 10:
                        this.Occupation = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 11:
                        this.NewMaxLifeV = ProtoUtil.LongMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 12:
                        this.CombatForce = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 13:
                        this.ChangeLifeLev = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 14:
                        this.IsReady = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length) == 1;
                        break;
                    case 15:
                        this.ServerId = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 16:
                        this.SchoolId = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 17:
                        this.VipLv = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 18:
                        this.OpenID = ProtoUtil.StringMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 19:
                        this.HeadIconURL = ProtoUtil.StringMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 20:
                        this.FollowRole = ProtoUtil.LongMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 21:
                        this.MemberType = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 22:
                        this.YueLi = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 23:
                        this.BHName = ProtoUtil.StringMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 24:
                        this.AssistFight = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length) == 1;
                        break;
                    case 25:
                        this.FightTitleID = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 26:
                        this.BHID = ProtoUtil.LongMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 27:
                        this.BHZhiWu = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 28:
                        // Tag 28 is assigned whole, so a second tag 28 replaces the first
                        // Fashion2Data rather than merging into it.
                        this.Fashion2Data = ProtoUtil.ObjectFromBytes<Fashion2DRoleData>(data, wireType, ref endOffset, ref length);
                        break;
                    case 29:
                        this.ReadyState = ProtoUtil.IntMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 30:
                        this.RequestFollowRoleEndTick = ProtoUtil.LongMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    case 31:
                        this.RoleName = ProtoUtil.StringMemberFromBytes(data, wireType, ref endOffset, ref length);
                        break;
                    default:
                        // Any tag outside 1 to 31 aborts the message, e.g. 32 gives "32error!!!".
                        // Members read before that point stay assigned, because the exception
                        // leaves the partly filled object as it is.
                        throw new Exception(field + "error!!!");
                }
            }

            return endOffset;
        }

        /// <summary>
        /// Makes two passes over the same 31 members: sizes first, then writes into an array of
        /// exactly that length.
        /// </summary>
        public byte[] toBytes()
        {
            // Each size call takes the value its writer later emits, including the IsReady ? 1 : 0
            // and AssistFight ? 1 : 0 conversions. That keeps the summed size equal to the bytes
            // written.
            int sumSize = 0;
            sumSize += ProtoUtil.GetLongSize(RoleID, true, 1);
            sumSize += ProtoUtil.GetIntSize(OnlineState, true, 2);
            sumSize += ProtoUtil.GetIntSize(MapCode, true, 3);
            sumSize += ProtoUtil.GetIntSize(MapInstanceID, true, 4);
            sumSize += ProtoUtil.GetLongSize(NewCurrentLifeV, true, 5);
            sumSize += ProtoUtil.GetIntSize(PosX, true, 6);
            sumSize += ProtoUtil.GetIntSize(PosY, true, 7);
            sumSize += ProtoUtil.GetIntSize(RoleSex, true, 8);
            sumSize += ProtoUtil.GetIntSize(Level, true, 9);
            sumSize += ProtoUtil.GetIntSize(Occupation, true, 10);
            sumSize += ProtoUtil.GetLongSize(NewMaxLifeV, true, 11);
            sumSize += ProtoUtil.GetIntSize(CombatForce, true, 12);
            sumSize += ProtoUtil.GetIntSize(ChangeLifeLev, true, 13);
            sumSize += ProtoUtil.GetIntSize(IsReady ? 1 : 0, true, 14);
            sumSize += ProtoUtil.GetIntSize(ServerId, true, 15);
            sumSize += ProtoUtil.GetIntSize(SchoolId, true, 16);
            sumSize += ProtoUtil.GetIntSize(VipLv, true, 17);
            sumSize += ProtoUtil.GetStringSize(OpenID, true, 18);
            sumSize += ProtoUtil.GetStringSize(HeadIconURL, true, 19);
            sumSize += ProtoUtil.GetLongSize(FollowRole, true, 20);
            sumSize += ProtoUtil.GetIntSize(MemberType, true, 21);
            sumSize += ProtoUtil.GetIntSize(YueLi, true, 22);
            sumSize += ProtoUtil.GetStringSize(BHName, true, 23);
            sumSize += ProtoUtil.GetIntSize(AssistFight ? 1 : 0, true, 24);
            sumSize += ProtoUtil.GetIntSize(FightTitleID, true, 25);
            sumSize += ProtoUtil.GetLongSize(BHID, true, 26);
            sumSize += ProtoUtil.GetIntSize(BHZhiWu, true, 27);
            sumSize += ProtoUtil.GetObjectSize(Fashion2Data, true, 28);
            sumSize += ProtoUtil.GetIntSize(ReadyState, true, 29);
            sumSize += ProtoUtil.GetLongSize(RequestFollowRoleEndTick, true, 30);
            sumSize += ProtoUtil.GetStringSize(RoleName, true, 31);

            // Allocated once from sumSize. offset ends at data.Length only when every size call
            // matched its writer.
            byte[] data = new byte[sumSize];
            int offset = 0;

            // These writers, like the size calls above, leave out the two trailing arguments that
            // CS_SprUseGoods and LoadAlreadyData pass. Adding them on only one side would break
            // the size and write pairing.
            ProtoUtil.LongMemberToBytes(data, 1, ref offset, RoleID);
            ProtoUtil.IntMemberToBytes(data, 2, ref offset, OnlineState);
            ProtoUtil.IntMemberToBytes(data, 3, ref offset, MapCode);
            ProtoUtil.IntMemberToBytes(data, 4, ref offset, MapInstanceID);
            ProtoUtil.LongMemberToBytes(data, 5, ref offset, NewCurrentLifeV);
            ProtoUtil.IntMemberToBytes(data, 6, ref offset, PosX);
            ProtoUtil.IntMemberToBytes(data, 7, ref offset, PosY);
            ProtoUtil.IntMemberToBytes(data, 8, ref offset, RoleSex);
            ProtoUtil.IntMemberToBytes(data, 9, ref offset, Level);
            ProtoUtil.IntMemberToBytes(data, 10, ref offset, Occupation);
            ProtoUtil.LongMemberToBytes(data, 11, ref offset, NewMaxLifeV);
            ProtoUtil.IntMemberToBytes(data, 12, ref offset, CombatForce);
            ProtoUtil.IntMemberToBytes(data, 13, ref offset, ChangeLifeLev);
            ProtoUtil.IntMemberToBytes(data, 14, ref offset, IsReady ? 1 : 0);
            ProtoUtil.IntMemberToBytes(data, 15, ref offset, ServerId);
            ProtoUtil.IntMemberToBytes(data, 16, ref offset, SchoolId);
            ProtoUtil.IntMemberToBytes(data, 17, ref offset, VipLv);
            ProtoUtil.StringMemberToBytes(data, 18, ref offset, OpenID);
            ProtoUtil.StringMemberToBytes(data, 19, ref offset, HeadIconURL);
            ProtoUtil.LongMemberToBytes(data, 20, ref offset, FollowRole);
            ProtoUtil.IntMemberToBytes(data, 21, ref offset, MemberType);
            ProtoUtil.IntMemberToBytes(data, 22, ref offset, YueLi);
            ProtoUtil.StringMemberToBytes(data, 23, ref offset, BHName);
            ProtoUtil.IntMemberToBytes(data, 24, ref offset, AssistFight ? 1 : 0);
            ProtoUtil.IntMemberToBytes(data, 25, ref offset, FightTitleID);
            ProtoUtil.LongMemberToBytes(data, 26, ref offset, BHID);
            ProtoUtil.IntMemberToBytes(data, 27, ref offset, BHZhiWu);
            // Writes the nested record under tag 28 at the current offset, with the buffer passed
            // last.
            ProtoUtil.ObjectToBytes(Fashion2Data, 28, ref offset, data);
            ProtoUtil.IntMemberToBytes(data, 29, ref offset, ReadyState);
            ProtoUtil.LongMemberToBytes(data, 30, ref offset, RequestFollowRoleEndTick);
            ProtoUtil.StringMemberToBytes(data, 31, ref offset, RoleName);

            return data;
        }
        #endregion
    }
}
