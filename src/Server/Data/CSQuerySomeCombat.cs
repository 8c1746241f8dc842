/*
 * Defines the protobuf messages for a cross-server lookup of another role's combat breakdown.
 * CSQuerySomeCombat carries the target role and server IDs. SCQuerySomeCombat returns an error
 * code plus one detail block for each side. CombatDetailData splits combat power into numbered
 * components.
 */
using ProtoBuf;
using System;

namespace Server.Data
{
    /// <summary>
    /// 查询－请求跨服上查询某个玩家的角色的关键属性 
    /// </summary>
    [ProtoContract]
    public class CSQuerySomeCombat
    {
        /// <summary>
        /// The ProtoMember numbers are the wire identity of these members, so renumbering them
        /// breaks exchange with peers that use the old numbers.
        /// </summary>
        [ProtoMember(1)]
        public long otherRoleID = 0;//其他玩家ID
        [ProtoMember(2)]
        public Int32 otherServerID = 0; //本服的ID
    }

    [ProtoContract]
    public class SCQuerySomeCombat
    {
        [ProtoMember(1)]
        public Int32 ErrCode = 0;
        /// <summary>
        /// Both detail blocks start null, so readers must null-check them before use.
        /// </summary>
        [ProtoMember(2)]
        public CombatDetailData meDetail = null;
        [ProtoMember(3)]
        public CombatDetailData otherDetail = null;

    }

    /// <summary>
    /// Each combat component is a separate int under its own field number. The //id comments repeat
    /// the ProtoMember numbers and must be kept equal to them.
    /// </summary>
    [ProtoContract]
    public class CombatDetailData
    {
        //id = 1
        [ProtoMember(1)]
        public int TotalCombat = 0;
        //id = 2
        [ProtoMember(2)]
        public int Equip = 0;        //这里表示初级的装备提升战力,2.0才使用的装备系统
        //id = 3
        [ProtoMember(3)]
        public int Skill = 0;         //技能提升战力
        //id = 4
        [ProtoMember(4)]
        public int WingZhuLing = 0;       //主灵提升战力
        //id = 5
        [ProtoMember(5)]
        public int Pretige = 0;        //声望提升战力,2.3版转生才开始使用的装备系统
        //id = 6
        [ProtoMember(6)]
        public int Fairy = 0;         //淬灵提升战力
        //id = 7
        [ProtoMember(7)]
        public int Ride = 0;             //坐骑提升战力
        //id = 8
        [ProtoMember(8)]
        public int BaseCombat = 0;        //人物基础战斗力
        //id = 9
        [ProtoMember(9)]
        public int KnowledgeCombat = 0;   //预留接口
        //id = 10
        [ProtoMember(10)]
        public int FashionCombat = 0;       //时装提升战力
        //id = 11
        [ProtoMember(11)]
        public int AngelCombat = 0;        //天使提升战斗
        //id = 12
        [ProtoMember(12)]
        public int WingJinHuaCombat = 0;    //人物翅膀进化提升战力
        //id = 13
        [ProtoMember(13)]
        public int MingWen = 0;       //铭文系统提升战力
        //id = 14 要进行实时更新的整个战力
        [ProtoMember(14)]
        public byte[] HotFixBytes;

    }

    [ProtoContract]
    public class PaiHangExtend
    {
        /// <summary>
        /// ShengDun is the only member of PaiHangExtend, under field number 1, and defaults to 0.
        /// </summary>
        [ProtoMember(1)]
        public int ShengDun = 0;
    }
}
