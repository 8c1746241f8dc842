using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class AoYiSkillData
    {
        [ProtoMember(1)]
        public int AoYiID;             //天机id  

        [ProtoMember(2)]
        public int Level;              //技能等级
    }

    /*延迟激活天机技能，Client->Server 008-16 */
    [ProtoContract]
    public class ActiveAoYiReq
    {
        [ProtoMember(1)]
        public int aoYiID;//天机id  0为所有 1为常兰 2为丹书 3为古卷

        [ProtoMember(2)]
        public int option;//0为购买并升级 1为直接升级

        [ProtoMember(3)]
        public int SkillID;//被激活的技能id

    }

    /*1，延迟激活后直接升级 Client->Server 008-16 */
    [ProtoContract]
    public class ActiveAoYiReq1
    {
        /// <summary>
        /// This shares the 008-16 label with ActiveAoYiReq, but tag 2 here is skillID while there
        /// it is option. The two payloads are not interchangeable.
        /// </summary>
        [ProtoMember(1)]
        public int aoYiID;//天机id  0为所有 1为常兰 2为丹书 3为古卷

        [ProtoMember(2)]
        public int skillID;//被激活的技能id
    }

    /*延迟激活天机技能，Server->Client 008-17 */
    [ProtoContract]
    public class ActiveAoYiRsp
    {
        [ProtoMember(1)]
        public int aoYiID;//天机id  0为所有 1为常兰 2为丹书 3为古卷

        /// <summary>
        /// Only 1 is documented as success.
        /// </summary>
        [ProtoMember(2)]
        public int result;      //1为成功

        [ProtoMember(3)]
        public int SkillID;//被激活的技能id

        [ProtoMember(4)]
        public int Level;//技能等级
    }

    [ProtoContract]
    public class SpriteTuJingAction
    {
        //操作玩家RoleId
        [ProtoBuf.ProtoMember(1)]
        public long roleID = 0;

        //目标id
        [ProtoBuf.ProtoMember(2)]
        public long targetID = 0;

        //技能ID
        [ProtoBuf.ProtoMember(3)]
        public int skillID = 0;
    }

    /// <summary>
    /// 精通更改回复（008-20）
    /// </summary>
    [ProtoContract]
    public class Potential_Mastery_Reply
    {
        /// <summary>
        /// 错误码
        /// </summary>   
        [ProtoMember(1)]
        public int ErrorCode = 0;

        /// <summary>
        /// 精通列表
        /// </summary>  
        [ProtoMember(2)]
        public List<int> MasteryList = new List<int>();

        /// <summary>
        /// This is null by default, while MasteryList is preallocated. Code reading a reply must
        /// handle a null LastMateryNum.
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<int, int> LastMateryNum;
    }

    /// <summary>
    /// targetIDs has no initializer, so an empty target list is not written and arrives as null.
    /// </summary>
    [ProtoContract]
    public class SpriteFireEjectionSkill
    {
        //操作玩家RoleId
        [ProtoBuf.ProtoMember(1)]
        public long roleID = 0;

        //目标id
        [ProtoBuf.ProtoMember(2)]
        public List<long> targetIDs;

        //技能ID
        [ProtoBuf.ProtoMember(3)]
        public int skillID = 0;

        //是否已经提交最后一波技能
        [ProtoBuf.ProtoMember(4)]
        public int IsEnd = 0;
    }
}
