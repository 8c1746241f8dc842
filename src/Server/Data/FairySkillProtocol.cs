/*
 * Protobuf-net fairy skill records. FairySkillData is one skill row, FairySkillList wraps many
 * rows, and SCModifyFairySkill wraps one row plus a useGoods integer.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class FairySkillData 
    {
    	[ProtoMember(1)]
    	public long RoleId;
    	
        [ProtoMember(2)]
        public long dbId;
    	
    	[ProtoMember(3)]
    	public int skillID;
    	
    	[ProtoMember(4)]
    	public int level;
    	
    	[ProtoMember(5)]
    	public int Using;
    	
        // 在游戏中给NPC用的，玩家不需要赋值
        public bool isFenMo = false;

        // 精灵自动托管
        public bool defaultSelect = false;

        /// <summary>
        /// Like isFenMo and defaultSelect, this field has no ProtoMember tag, so it never goes over
        /// the wire and is false on any deserialized instance.
        /// </summary>
        public bool isRed = false;
    }

    [ProtoContract]
    public class FairySkillList 
    {
        [ProtoMember(1)]
        public List<FairySkillData> list;
    }

    [ProtoContract]
    public class SCModifyFairySkill 
    {
    	[ProtoMember(1)]
        public FairySkillData skillData;

         //是否使用了道具增加技能
        [ProtoMember(2)]
        public int useGoods;
    }
}
