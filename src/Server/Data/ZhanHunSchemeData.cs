/*
 * Defines protobuf-net messages for ZhanHun schemes. ZhanHunSchemeData holds one scheme: its
 * entries keyed by ZhanHun ID, plus flat partial-number and skill-ID arrays, with helpers to query
 * skills and to look up, add or remove entries. ZhanHunSchemeItem places one ZhanHun at an X/Y
 * position in a scheme. ZhanHunSchemeUpdate and ZhanHunSchemeSkill carry a role's change requests,
 * each tagged with an Operation code.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Server.Data;

namespace Server.Data
{
    [ProtoContract]
    public class ZhanHunSchemeData
    {
        [ProtoMember(1)]
        public byte SchemeID = 0;

        [ProtoMember(2)]
        public Dictionary<int, ZhanHunSchemeItem> Items = new Dictionary<int, ZhanHunSchemeItem>();

        [ProtoMember(3)]
        public int[] PartialNums = null;

        /// <summary>
        /// Flat array that GetSkillIDs reads in consecutive groups of four per index.
        /// </summary>
        [ProtoMember(4)]
        public int[] SkillIDs = null;

        /// <summary>
        /// Has no ProtoMember attribute, so protobuf-net does not serialize it and it is null after
        /// deserialization.
        /// </summary>
        public Object SchemeObj = null; 

        public int[] GetSkillIDs(int idx)
        {
            int[] ret = new int[4];
            for (int i = 0; i < 4; ++i)
            {
                // For idx 2 this copies SkillIDs[8] to SkillIDs[11]. SkillIDs must be non-null and
                // hold at least idx*4+4 entries.
                ret[i] = SkillIDs[idx * 4 + i];
            }

            return ret;
        }

        public int GetSkillNum()
        {
            int ret = 0;
            if (null != SkillIDs)
            {
                for (int i = 0; i < SkillIDs.Length; ++i)
                {
                    // Only positive IDs are counted, so zero or negative slots count as empty, and
                    // a null array gives 0.
                    if (SkillIDs[i] > 0)
                    {
                        ++ret;
                    }
                }
            }

            return ret;
        }

        public bool ContainSkill(int skillID)
        {
            if (null == SkillIDs)
            {
                return false;
            }

            // Compares raw values across all slots and returns on the first exact match.
            for (int i = 0; i < SkillIDs.Length; ++i)
            {
                if (SkillIDs[i] == skillID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 获取构型方案中某个战魂的信息
        /// </summary>
        public ZhanHunSchemeItem GetItem(int zhanhunID)
        {
            ZhanHunSchemeItem item = null;
            if (!Items.TryGetValue(zhanhunID, out item)) return null;

            return item;
        }

        /// <summary>
        /// 添加构型方案中的信息
        /// </summary>
        public void AddItem(ZhanHunSchemeItem item)
        {  
            // The indexer replaces any existing entry with the same ZhanHunID instead of throwing.
            // item must not be null.
            Items[item.ZhanHunID] = item;
        }

        /// <summary>
        /// 移除构型方案中的某个战魂信息
        /// </summary>
        public bool RemoveItem(int zhanhunID)
        {
           // Returns false when no entry has that ID, and leaves Items unchanged.
           return Items.Remove(zhanhunID);
        }
    }

    [ProtoContract]
    public class ZhanHunSchemeItem
    {
        [ProtoMember(1)]
        public byte SchemeID = 0;

        [ProtoMember(2)]
        public int ZhanHunID = 0;

        [ProtoMember(3)]
        public byte X = 0;

        [ProtoMember(4)]
        public byte Y = 0;

        /// <summary>
        /// Not a proto member, so it is not sent over the wire.
        /// </summary>
        public ZhanHunData ZhanHunData = null;
    }

    [ProtoContract]
    public class ZhanHunSchemeUpdate
    {
        /// <summary>
        /// Values for Operation. Select is 0, which is also the field's default.
        /// </summary>
        public const int Select = 0;
        public const int Add = 1;
        public const int Move = 2;
        public const int Delete = 3;

        //角色ID
        [ProtoMember(1)]
        public long RoleID = 0;

        //操作，1增加、2移动、3删除
        [ProtoMember(2)]
        public int Operation = 0;

        //方案ID
        [ProtoMember(3)]
        public byte SchemeID = 0;

        //数据（增加、移动时需要）
        [ProtoMember(4)]
        public ZhanHunSchemeItem UpdateData = null;

        //局部属性
        [ProtoMember(5)]
        public int[] PartialNums = null;
    }

    [ProtoContract]
    public class ZhanHunSchemeSkill
    {
        //角色ID
        [ProtoMember(1)]
        public long RoleID = 0;

        //方案ID
        [ProtoMember(2)]
        public byte SchemeID = 0;

        //场x
        [ProtoMember(3)]
        public byte FieldID = 0;

        //技能ID
        [ProtoMember(4)]
        public int SkillID = 0;

        //操作，1增加、2移动、3删除
        [ProtoMember(5)]
        public int Operation = 0;

        //技能ID列表
        [ProtoMember(6)]
        public int[] SkillIDs = null;
    }
}
