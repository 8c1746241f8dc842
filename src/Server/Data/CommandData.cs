/*
 * Defines server messages: a creature-sync message carrying seven groups of ids, a passive-skill
 * trigger message, and small records for arousal progress and cooldown reductions. SC_SyncCreature
 * and SpriteFirePassiveSkill implement IProtoBuffData with hand-written fromBytes and toBytes that
 * use the field numbers from their ProtoMember attributes and pass tag and value encoding to
 * ProtoUtil. The remaining classes rely on the attributes alone. For the sync message, callers
 * fill the lists through the Add methods, encode with toBytes, and can refill the same object
 * after Clear.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// Every id list starts null and is created by its Add method on first use, so kinds that are
    /// never added allocate nothing.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SC_SyncCreature : Mellalia.Contract.IProtoBuffData
    {
        [ProtoBuf.ProtoMember(1)]
        public List<long> otherIds = null;

        [ProtoBuf.ProtoMember(2)]
        public List<long> monsterIds = null;

        [ProtoBuf.ProtoMember(3)]
        public List<long> goodsPackIds = null;

        [ProtoBuf.ProtoMember(4)]
        public List<long> npcIds = null;

        /// <summary>
        /// decoIds and junQiIds hold int while the other five lists hold long, so the ProtoUtil
        /// list helpers used in fromBytes and toBytes must accept both element types.
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public List<int> decoIds = null;

        // 王旗
        [ProtoBuf.ProtoMember(6)]
        public List<int> junQiIds = null;

        // 马甲包
        [ProtoBuf.ProtoMember(7)]
        public List<long> fakeRoleIds = null;

        public SC_SyncCreature() { }

        /// <summary>
        /// Empties the lists but keeps the list objects, and lists that are still null stay null.
        /// For example, otherIds [5, 7] becomes an empty list, and a later AddOther(9) gives [9]
        /// without allocating a new list.
        /// </summary>
        public void Clear()
        {
            if (otherIds != null)
            {
                otherIds.Clear();
            }
            if (monsterIds != null)
            {
                monsterIds.Clear();
            }
            if (goodsPackIds != null)
            {
                goodsPackIds.Clear();
            }
            if (npcIds != null)
            {
                npcIds.Clear();
            }
            if (decoIds != null)
            {
                decoIds.Clear();
            }
            if (junQiIds != null)
            {
                junQiIds.Clear();
            }
            if (fakeRoleIds != null)
            {
                fakeRoleIds.Clear();
            }
        }

        /// <summary>
        /// Creates the list on first call, then appends. Duplicates are not checked, so adding id 9
        /// twice stores it twice. The other Add methods follow the same pattern, each for its own
        /// list.
        /// </summary>
        public void AddOther(long roleID)
        {
            if (otherIds == null)
            {
                otherIds = new List<long>();
            }
            otherIds.Add(roleID);
        }

        public void AddMonster(long creatureID)
        {
            if (monsterIds == null)
            {
                monsterIds = new List<long>();
            }
            monsterIds.Add(creatureID);
        }

        public void AddGoodsPack(long packID)
        {
            if (goodsPackIds == null)
            {
                goodsPackIds = new List<long>();
            }
            goodsPackIds.Add(packID);
        }

        public void AddNpc(long npcID)
        {
            if (npcIds == null)
            {
                npcIds = new List<long>();
            }
            npcIds.Add(npcID);
        }

        public void AddDeco(int decoID)
        {
            if (decoIds == null)
            {
                decoIds = new List<int>();
            }
            decoIds.Add(decoID);
        }

        public void AddJunQi(int creatureID)
        {
            if (junQiIds == null)
            {
                junQiIds = new List<int>();
            }
            junQiIds.Add(creatureID);
        }

        public void AddFakeRole(long creatureID)
        {
            if (fakeRoleIds == null)
            {
                fakeRoleIds = new List<long>();
            }
            fakeRoleIds.Add(creatureID);
        }

        /// <summary>
        /// Decodes count bytes starting at offset. nowIndex is the absolute read position and
        /// useIndex counts the bytes consumed, and both advance through the ref arguments. Each
        /// field is passed by ref, so the helper can replace a list that is still null.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int nowIndex = offset;
            int useIndex = 0;

            while (useIndex < count)
            {
                int fieldNum = -1, wireType = -1;
                // Reads the next field number and wire type, which decide both the target list and
                // how its value is read.
                ProtoUtil.GetTag(data, ref nowIndex, ref fieldNum, ref wireType, ref useIndex);
                switch (fieldNum)
                {
                    case 1:
                        ProtoUtil.ListMemberFromBytes(ref this.otherIds, data, wireType, ref nowIndex, ref useIndex);
                        break;
                    case 2:
                        ProtoUtil.ListMemberFromBytes(ref this.monsterIds, data, wireType, ref nowIndex, ref useIndex);
                        break;
                    case 3:
                        ProtoUtil.ListMemberFromBytes(ref this.goodsPackIds, data, wireType, ref nowIndex, ref useIndex);
                        break;
                    case 4:
                        ProtoUtil.ListMemberFromBytes(ref this.npcIds, data, wireType, ref nowIndex, ref useIndex);
                        break;
                    case 5:
                        ProtoUtil.ListMemberFromBytes(ref this.decoIds, data, wireType, ref nowIndex, ref useIndex);
                        break;
                    case 6:
                        ProtoUtil.ListMemberFromBytes(ref this.junQiIds, data, wireType, ref nowIndex, ref useIndex);
                        break;
                    case 7:
                        ProtoUtil.ListMemberFromBytes(ref this.fakeRoleIds, data, wireType, ref nowIndex, ref useIndex);
                        break;
                    default:
                        // A field number outside 1 to 7 stops the whole decode with
                        // ArgumentException. A field added on the encoding side therefore needs a
                        // matching case here.
                        throw new ArgumentException("error!!!");
                }
            }
            // Returns the absolute position where reading ended, not the number of bytes read, so
            // a caller starting at a nonzero offset gets offset plus the bytes consumed.
            return nowIndex;
        }

        /// <summary>
        /// Works in two passes. First it adds up the encoded size of each field to allocate an
        /// exact buffer, then it writes the fields in order 1 to 7 at a running index. The size
        /// calls and write calls must list the same fields with the same numbers, or the buffer
        /// will be the wrong length.
        /// </summary>
        public byte[] toBytes()
        {
            int countSize = 0;

            countSize += ProtoUtil.GetListBytesSize(this.otherIds, true, 1);
            countSize += ProtoUtil.GetListBytesSize(this.monsterIds, true, 2);
            countSize += ProtoUtil.GetListBytesSize(this.goodsPackIds, true, 3);
            countSize += ProtoUtil.GetListBytesSize(this.npcIds, true, 4);
            countSize += ProtoUtil.GetListBytesSize(this.decoIds, true, 5);
            countSize += ProtoUtil.GetListBytesSize(this.junQiIds, true, 6);
            countSize += ProtoUtil.GetListBytesSize(this.fakeRoleIds, true, 7);

            byte[] data = new byte[countSize];

            int index = 0;
            ProtoUtil.ListToBytes(this.otherIds, 1, ref index, data);
            ProtoUtil.ListToBytes(this.monsterIds, 2, ref index, data);
            ProtoUtil.ListToBytes(this.goodsPackIds, 3, ref index, data);
            ProtoUtil.ListToBytes(this.npcIds, 4, ref index, data);
            ProtoUtil.ListToBytes(this.decoIds, 5, ref index, data);
            ProtoUtil.ListToBytes(this.junQiIds, 6, ref index, data);
            ProtoUtil.ListToBytes(this.fakeRoleIds, 7, ref index, data);
            return data;
        }
    }





    /// <summary>
    /// Protobuf-net serializes only AddDateTime, Stage and Level. RoleID has no ProtoMember, so it
    /// is never sent and a decoded instance keeps -1.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class GodHoodArousalData
    {
        [ProtoBuf.ProtoMember(1)]
        public long AddDateTime = 0;
        [ProtoBuf.ProtoMember(2)]
        public int Stage = 0;
        [ProtoBuf.ProtoMember(3)]
        public int Level = 0;

        public long RoleID = -1;
    }

    /// <summary>
    /// Uses the same hand-written scheme as SC_SyncCreature, but with scalar fields in place of
    /// lists.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SpriteFirePassiveSkill : Mellalia.Contract.IProtoBuffData
    {
        [ProtoBuf.ProtoMember(1)]
        public long roleID = 0;

        [ProtoBuf.ProtoMember(2)]
        public long targetID;

        [ProtoBuf.ProtoMember(3)]
        public int skillID = 0;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int nowIndex = offset;
            int useIndex = 0;

            while (useIndex < count)
            {
                int fieldNum = -1, wireType = -1;
                ProtoUtil.GetTag(data, ref nowIndex, ref fieldNum, ref wireType, ref useIndex);
                switch (fieldNum)
                {
                    case 1:
                        // roleID and targetID use the long helpers and skillID uses the int
                        // helper. This pairing must match the one in toBytes.
                        this.roleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref nowIndex, ref useIndex);
                        break;
                    case 2:
                        this.targetID = ProtoUtil.LongMemberFromBytes(data, wireType, ref nowIndex, ref useIndex);
                        break;
                    case 3:
                        this.skillID = ProtoUtil.IntMemberFromBytes(data, wireType, ref nowIndex, ref useIndex);
                        break;
                }
            }
            return nowIndex;
        }

        public byte[] toBytes()
        {
            int countSize = 0;

            // The extra arguments here match those in the write calls below, so the computed size
            // agrees with the bytes actually written for each field.
            countSize += ProtoUtil.GetLongSize(this.roleID, true, 1, true, 0);
            countSize += ProtoUtil.GetLongSize(this.targetID, true, 2, true, 0);
            countSize += ProtoUtil.GetIntSize(this.skillID, true, 3, true, 0);

            byte[] data = new byte[countSize];

            int index = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref index, this.roleID, true, 0);
            ProtoUtil.LongMemberToBytes(data, 2, ref index, this.targetID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref index, this.skillID, true, 0);
            return data;
        }
    }

    /// <summary>
    /// Carries a skill id and a cooldown reduction as a double. It relies only on its attributes
    /// and has no hand-written codec.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SkillCutCdMsg
    {
        [ProtoBuf.ProtoMember(1)]
        public int skillID;

        [ProtoBuf.ProtoMember(2)]
        public double cutCdTime;
        
        //-1 无宠物 0 有宠物无沙漠飞鲸 1 有宠物有沙漠飞鲸
        [ProtoBuf.ProtoMember(3)]
        public int hasPet;
    }

    /// <summary>
    /// Carries a single cooldown reduction as a double, with no skill id.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class GoodsCutCdMsg
    {
        [ProtoBuf.ProtoMember(1)]
        public double cutCdTime;
    }
}
