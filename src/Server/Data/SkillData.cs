using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SkillData
    {
        [ProtoMember(1)]
        public long RoleID;   //owner roleid

        [ProtoMember(2)]
        public long DbID;     //skill dbid

        [ProtoMember(3)]
        public int SkillID;   //skill id

        [ProtoMember(4)]
        public int SkillLevel; //skill level

        [ProtoMember(5)]
        public int UsedNum;   //暂定为升级所需的经验（for UI Display）

        /// <summary>
        /// This has no ProtoMember, so it is never sent. A receiver sees false here.
        /// </summary>
        public bool isEffectSkill = false;//是否仅用于影响其他技能，且本身被隐藏的技能，不要保存到数据库

        [ProtoMember(7)]
        public long XDStartTime = 0;//训斗技能中，记录被选中的时间

        [ProtoMember(8)]
        public int XDCount = 0;    //训斗技能中，记录被选中的次数

        [ProtoMember(6)]
        public int RelateSkillID = 0;    //用于关联技能的变身，与本技能有同一子型的技能ID
	
		/// <summary>
		/// This is also unserialized, so a deserialized instance starts with true.
		/// </summary>
		public bool IsRealActive = true;

        /// <summary>
        /// 3.1.1.3以后新增的热更通用字段，实现热更时可直接用该字段发布各种需要热更的功能
        /// </summary>
        [ProtoBuf.ProtoMember(9)]
        public byte[] HotfixBytes;
    }
}
