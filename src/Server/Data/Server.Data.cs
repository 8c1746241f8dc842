/*
 * Declares the protobuf message contracts that the server and client exchange for wallet charging,
 * world-boss PK areas and refreshes, ZhanQu talents, BangHui ChuanDao, award sets, mercenary
 * events, gathering, changing-map actions, wardrobes, role renaming, text checks, PK values and
 * clicking other players. Nearly every class is a plain field bag marked ProtoContract, and the
 * ProtoMember numbers, not the field names or their declaration order, define the wire layout.
 * AwardDataSet also implements IProtoBuffDataEx with hand-written fromBytes, toBytes and
 * getBytesSize methods, which must keep using the same field numbers as its attributes.
 * AwardDataSet.AwardSourceName and NotifyMsgWithGoodsData.text pass every assigned value through
 * MultiLangModule.FormatServerInfoMsg, so what is stored and sent is the formatted text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

using Server.Data;

namespace Server.Data
{
    /// <summary>
    /// 角色钱包变动
    /// </summary>
    [ProtoContract]
    public class SCWalletMoneyChange
    {
        /// <summary>
        /// Identifies the role whose balance is carried in currWalletMoney; both are 64-bit and
        /// default to 0 when the sender leaves them unset.
        /// </summary>
        [ProtoMember(1)]
        public Int64 roleID = 0;

        /// <summary>
        /// 当前钱包金额
        /// </summary>
        [ProtoMember(2)]
        public Int64 currWalletMoney = 0;
    }

    /// <summary>
    /// 充值请求
    /// </summary>
    [ProtoContract]
    public class CSWalletCharge
    {
        /// <summary>
        /// SCWalletCharge carries a field with the same name and type (Int32) beside ErrCode, so a
        /// result can be matched to this request.
        /// </summary>
        [ProtoMember(1)]
        public Int32 ProductId;

        /// <summary>
        /// Unlike ProductId this is 64-bit; SCWalletCharge declares ZhiGouId as Int64 too, and the
        /// two must stay the same type.
        /// </summary>
        [ProtoMember(2)]
        public Int64 ZhiGouId;
    }

    /// <summary>
    /// 充值结果
    /// </summary>
    [ProtoContract]
    public class SCWalletCharge
    {
        /// <summary>
        /// Starts at 0, so a response built without setting it reports 0 here.
        /// </summary>
        [ProtoMember(1)]
        public Int32 ErrCode = 0;

        /// <summary>
        /// Same type as CSWalletCharge.ProductId.
        /// </summary>
        [ProtoMember(2)]
        public Int32 ProductId;

        /// <summary>
        /// Same type as CSWalletCharge.ZhiGouId.
        /// </summary>
        [ProtoMember(3)]
        public Int64 ZhiGouId;
    }

    /// <summary>
    /// 跨服世界BOSS的PK区域信息
    /// key: rd char * 2 转为固定字符串
    /// </summary>
    [ProtoContract]
    public class WorldBossPKAreaCircleInfo
    {
        /// <summary>
        /// 地图编号
        /// </summary>
        [ProtoMember(1)]
        public Int32 MapID;

        /// <summary>
        /// PK区信息
        /// key: crc32(mapcode_nPosX_nPosY)
        /// </summary>
        [ProtoMember(2)]
        public Dictionary<Int64, WorldBossPKAreaCircleInfoItem> PKAreaInfoDic = null;
    }

    /// <summary>
    /// 世界BOSS的PK区域信息
    /// </summary>
    [ProtoContract]
    public class WorldBossPKAreaCircleInfoItem
    {
        /// <summary>
        /// 坐标X
        /// </summary>
        [ProtoMember(1)]
        public int PosX;

        /// <summary>
        /// 坐标y
        /// </summary>
        [ProtoMember(2)]
        public int PosY;

        /// <summary>
        /// 结束时间
        /// </summary>
        [ProtoMember(3)]
        public long EndTicks = 0;

        /// <summary>
        /// 占领玩家
        /// </summary>
        [ProtoMember(4)]
        public string LastBelongRoleName;

        /// <summary>
        /// BOSS MonsterID
        /// </summary>
        [ProtoMember(5)]
        public int BossID;

        /// <summary>
        /// 怪物区域ID
        /// </summary>
        [ProtoMember(6)]
        public int MonsterZoneID = 0;

        /// <summary>
        /// Declared as a long next to EndTicks; WorldBossRefreshNtf carries a 64-bit field with the
        /// same name.
        /// </summary>
        [ProtoMember(7)]
        public long NextRefreshTicks = 0;
    }

    /// <summary>
    /// 世界Boss占领时间到刷新时的通知消息
    /// </summary>
    [ProtoContract]
    public class WorldBossRefreshNtf
    {
        /// <summary>
        /// Has the same name as the NextRefreshTicks field on WorldBossPKAreaCircleInfoItem, and
        /// both are 64-bit.
        /// </summary>
        [ProtoMember(1)]
        public Int64 NextRefreshTicks = 0;

        /// <summary>
        /// A plain Int32 flag that defaults to 0.
        /// </summary>
        [ProtoMember(2)]
        public Int32 PopTips = 0;
    }
}
namespace Server.Data
{
    /// <summary> 战区天赋同步数据 </summary>
    [ProtoContract]
    public class ZhanQuTalent_Data
    {
        ///<summary> 战区天赋技能等级数据表 key=  id + flv * 10000 </summary>
        [ProtoMember(1)]
        public Dictionary<int, ZhanQuTalent_SkillData> skills = new Dictionary<int, ZhanQuTalent_SkillData>();
        ///<summary> 战区天赋快捷栏数据表 </summary>
        [ProtoMember(2)]
        public List<int> stageSkill = new List<int>();
        ///<summary> 战区天赋组 </summary>
        [ProtoMember(3)]
        public int TalentGroup;
    }

    /// <summary> 战区天赋同步数据 </summary>
    [ProtoContract]
    public class ZhanQuTalent_SkillData
    {
        ///<summary> 技能等级 </summary>
        [ProtoMember(1)]
        public int lv;

        ///<summary> 技能当前形态 </summary>
        [ProtoMember(2)]
        public int flv;
    }

    /// <summary> 战区天赋改变等级指令 </summary>
    [ProtoContract]
    public class ZhanQuTalent_ChangeLvReq
    {
        /// <summary>
        /// Together with flv this forms the key of ZhanQuTalent_Data.skills as id + flv * 10000;
        /// for example id 12 with flv 3 gives 30012.
        /// </summary>
        [ProtoMember(1)]
        public int id; // 技能ID
        /// <summary>
        /// Also sent back in ZhanQuTalent_ChangeLvRsp with the same field number, alongside id.
        /// </summary>
        [ProtoMember(2)]
        public int flv; // 技能等级
    }
    /// <summary> 战区天赋改变等级信息 </summary>
    [ProtoContract]
    public class ZhanQuTalent_ChangeLvRsp
    {
        [ProtoMember(1)]
        public int id; // 技能ID
        [ProtoMember(2)]
        public int flv; // 技能等级
        /// <summary>
        /// Result code of the level change; it defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(3)]
        public int code;
    }

    /// <summary> 战区天赋保存指令 </summary>
    [ProtoContract]
    public class ZhanQuTalent_SaveReq
    {
        /// <summary>
        /// Identifies the talent group being saved; ZhanQuTalent_Data.TalentGroup is also an int.
        /// </summary>
        [ProtoMember(1)]
        public int id;   //天赋组ID
    }
    /// <summary> 战区天赋保存信息 </summary>
    [ProtoContract]
    public class ZhanQuTalent_SaveRsp
    {
        /// <summary>
        /// Result code for the save request, with no other payload.
        /// </summary>
        [ProtoMember(1)]
        public int code;
    }

    /// <summary> 战区天赋重置指令 </summary>
    [ProtoContract]
    public class ZhanQuTalent_ResetReq
    {
        /// <summary>
        /// The request carries only this int, which selects the reset.
        /// </summary>
        [ProtoMember(1)]
        public int type;
    }
    /// <summary> 战区天赋重置信息 </summary>
    [ProtoContract]
    public class ZhanQuTalent_ResetRsp
    {
        /// <summary>
        /// Result code for the reset request.
        /// </summary>
        [ProtoMember(1)]
        public int code;   // 反馈信息
    }

    /// <summary> 战区天赋快捷栏指令 </summary>
    [ProtoContract]
    public class ZhanQuTalent_GetStepSkillReq
    {
        /// <summary>
        /// Selects which stage's shortcut bar the response lists.
        /// </summary>
        [ProtoMember(1)]
        public int stageID;
    }
    /// <summary> 战区天赋快捷栏 </summary>
    [ProtoContract]
    public class ZhanQuTalent_GetStepSkillRsp
    {
        /// <summary>
        /// Initialized to an empty list, so a freshly built response can be filled without a null
        /// check.
        /// </summary>
        [ProtoMember(1)]
        public List<int> skills = new List<int>();
        /// <summary>
        /// Repeats the requested stage so the reply can be matched to its bar.
        /// </summary>
        [ProtoMember(2)]
        public int stageID;
    }

    /// <summary> 战区天赋快捷栏设置指令 </summary>
    [ProtoContract]
    public class ZhanQuTalent_SetStepSkillReq
    {
        /// <summary>
        /// Together with index, identifies one slot of one stage's shortcut bar.
        /// </summary>
        [ProtoMember(1)]
        public int stageID;
        /// <summary>
        /// Position within the stage's bar; ZhanQuTalent_SetStepSkillRsp reports the id that was
        /// placed there.
        /// </summary>
        [ProtoMember(2)]
        public int index;
    }
    /// <summary> 战区天赋快捷栏设置 </summary>
    [ProtoContract]
    public class ZhanQuTalent_SetStepSkillRsp
    {
        /// <summary>
        /// Result code of the slot assignment.
        /// </summary>
        [ProtoMember(1)]
        public int code;
        /// <summary>
        /// Stage the slot belongs to, matching the request's stageID.
        /// </summary>
        [ProtoMember(2)]
        public int stageID;
        [ProtoMember(3)]
        public int id;    // -1代表清除这个位置的快捷栏
    }

    /// <summary> 战区天赋图鉴 </summary>
    [ProtoContract]
    public class ZhanQuTalent_GetIllustratedBooksRsp
    {
        /// <summary>
        /// Initialized empty, so a new response lists no ids until filled.
        /// </summary>
        [ProtoMember(1)]
        public List<int> ids = new List<int>();
        /// <summary>
        /// Sent together with ids in the same reply.
        /// </summary>
        [ProtoMember(2)]
        public bool IsOpen;    // 是否开启战区天赋
    }
}
namespace Server.Data
{
    ///  战盟传道 客户端 请求 传道成员信息
    [ProtoContract]
    public class CSBangHuiChuanDaoReqMember
    {
        // 角色ID
        [ProtoMember(1)]
        public Int64 roleId;
    }

    //  战盟传道 广播给 客户端 传道成员信息
    [ProtoContract]
    public class BangHuiChuanDaoMemberData
    {
        // 角色 ID
        [ProtoMember(1)]
        public Int64 roleId;
        /// <summary>
        /// String fields in this class start as empty strings, so a member built without them
        /// serializes "" rather than null.
        /// </summary>
        [ProtoMember(2)]
        public String RoleName = "";
        /// <summary>
        /// Defaults to 0, like the other numeric fields of this member record.
        /// </summary>
        [ProtoMember(3)]
        public int BHZhiwu = 0;
        /// <summary>
        /// An int here, as it is in SC_ClickOtherData.
        /// </summary>
        [ProtoMember(4)]
        public int CombatForce = 0;
        /// <summary>
        /// Plain int level; defaults to 0, unlike SC_ClickOtherData.Level, which defaults to 1.
        /// </summary>
        [ProtoMember(5)]
        public int Level = 0;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        [ProtoMember(6)]
        public String HeadIconURL = "";
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        [ProtoMember(7)]
        public int Occupation = 0;
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        [ProtoMember(8)]
        public int knowledge = 0;

        /// <summary>
        /// long, matching SC_ClickOtherData.TeamID.
        /// </summary>
        [ProtoMember(9)] // 组队ID
        public long TeamID = 0;
        /// <summary>
        /// A new Fashion2DRoleData instance is created for each member, so the field is non-null
        /// until overwritten.
        /// </summary>
        [ProtoMember(10)]// 时装信息
        public Fashion2DRoleData Fashion2Data = new Fashion2DRoleData();
        /// <summary>
        /// Left at the int default 0 when not assigned.
        /// </summary>
        [ProtoMember(11)] // 角色的服务器ID
        public int ServerId ;
        /// <summary>
        /// Left at the int default 0 when not assigned.
        /// </summary>
        [ProtoMember(12)] // 角色的性别
        public int Sex ;
    }

    //  战盟传道 广播给 客户端 传道信息
    [ProtoContract]
    public class SCBangHuiChuanDaoRsp
    {
        /// <summary>
        /// Role the member list in ChuanDaoMemberInfo is reported for.
        /// </summary>
        [ProtoMember(1)]
        public Int64 RoleId;
        
        /// <summary>
        /// Has no initializer, so it is null until the sender assigns a list.
        /// </summary>
        [ProtoMember(2)]
        public List<BangHuiChuanDaoMemberData> ChuanDaoMemberInfo;

        /// <summary>
        /// Int32 count sent alongside the member list.
        /// </summary>
        [ProtoMember(3)]
        public Int32 ChuanDaoNum;
    }

    /// 战盟传道 请求传道
    [ProtoContract]
    public class CSInviteBangHuiChuanDao
    {
        /// <summary>
        /// A list of 64-bit role ids, so one request can name several invitees; it is null unless
        /// assigned.
        /// </summary>
        [ProtoMember(1)]
        public List<Int64> ToRoleIds;
    }

    /// 战盟传道  发送传道请求的数据结构 邀请请求接收方为传授人 主讲人为传道人
    [ProtoContract]
    public class SCInviteBangHuiChuanDao
    {
        /// <summary>
        /// Carries the inviter's full member record, built from BangHuiChuanDaoMemberData, rather
        /// than only an id.
        /// </summary>
        [ProtoMember(1)]
        public BangHuiChuanDaoMemberData FromRoleData;
        /// <summary>
        /// Error code sent with the invitation record.
        /// </summary>
        [ProtoMember(2)]
        public Int32 ErrCode;
    }

    /// 战盟传道 接收传道请求
    [ProtoContract]
    public class CSAcceptBangHuiChuanDao
    {
        // 接受方角色ID
        [ProtoMember(1)]
        public Int64 AcceptRole;
    }

    // 战盟传道 开始通知 (暂时不广播使用)
    [ProtoContract]
    public class SCStartBangHuiChuanDao
    {
        // 学习者角色ID
        [ProtoMember(1)]
        public Int64 LearnRole;
        // 传授者角色ID
        [ProtoMember(2)]
        public Int64 TeachRole;
        /// <summary>
        /// An Int32 with no initializer, sent with both role ids.
        /// </summary>
        [ProtoMember(3)]
        public Int32 type ;
    }

    // 战盟传道 结束通知
    [ProtoContract]
    public class SCEndBangHuiChuanDao
    {
        // 对方角色ID
        [ProtoMember(1)]
        public Int64 OtherRoleId;
        /// <summary>
        /// Display name of the role identified by OtherRoleId.
        /// </summary>
        [ProtoMember(2)]
        public String OtherName;

        /// <summary>
        /// Int32 flag whose values are given in the trailing comment.
        /// </summary>
        [ProtoMember(3)]
        public Int32 AddFriend; // 1代表已添加 0代表传道结束

        /// <summary>
        /// Int32 result whose values are given in the trailing comment.
        /// </summary>
        [ProtoMember(4)]
        public Int32 ChuanDao; //  返回传道结果 0:失败;1:成功
    }

    // 战盟传道 掉落碎片的通知
    [ProtoContract]
    public class SCAppearExpFragments
    {
        //碎片ID
        [ProtoMember(1)]
        public Int64 FragmentId;
    }

    // 战盟传道 点击碎片的请求
    [ProtoContract]
    public class CSClickExpFragments
    {
        // 碎片ID
        [ProtoMember(1)]
        public Int64 FragmentId;
    }

    /// 战盟传道  接收传道请求的反馈结果
    [ProtoContract]
    public class SCAcceptBangHuiChuanDao
    {
        // 角色ID
        [ProtoMember(1)]
        public Int64 RoleId;
        /// <summary>
        /// Int32 result sent with the accepting role's id.
        /// </summary>
        [ProtoMember(2)]
        public Int32 ErrCode; //返回接受结果，如果出错，发送DialogMsg，如果正常，那么学习者和传授者都收到此消息
    }

    /// 战盟传道 通知周围角色传道结束
    [ProtoContract]
    public class SCNotifyAroundChuanDaoEnd
    {
        //传道角色RoleID
        [ProtoMember(1)]
        public Int64 TeachRoleId;

        /// <summary>
        /// Paired with TeachRoleId; both are 64-bit role ids.
        /// </summary>
        [ProtoMember(2)]
        public Int64 LearnRoleId;
    }

    /// 战盟传道 广播传道次数
    [ProtoContract]
    public class SCNotifyChuanDaoTimes
    {
        /// <summary>
        /// Role whose count is carried in times.
        /// </summary>
        [ProtoMember(1)]
        public Int64 roleId;

        /// <summary>
        /// Int32 count for the role in roleId.
        /// </summary>
        [ProtoMember(2)]
        public Int32 times;
    }

    /// 离开场景删除传道邀请信息
    [ProtoContract]
    public class SCClearInviteInfo
    {
        /// <summary>
        /// 64-bit id of the other role in the invitation being cleared.
        /// </summary>
        [ProtoMember(1)]
        public Int64 otherRoleId;
    }
}
namespace Server.Data
{
    /// <summary>
    /// 奖励集
    /// 一个奖励集 对应一个 奖励说明
    /// </summary>
    [ProtoContract]
    public class AwardDataSet : Mellalia.Contract.IProtoBuffDataEx
    {
        //gm-> custom_stringid.awards[奖励显示index]-> 显示货币
        /// <summary>
        // 奖励说明 图片ID
        // key 是 nDisplayID  对应表 custom_string.scv
        /// </summary>
        [ProtoMember(1)]
        public int[] mAwardShowID = null;

        /// <summary>
        /// 物品数组
        /// </summary>
        [ProtoMember(2)]
        public List<GoodsData> mGoodsDatas;

        /// <summary>
        /// 货币数组
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<int, long> mMoneyItems;

        /// <summary>
        /// 声望数组
        /// </summary>
        [ProtoMember(4)]
        public Dictionary<int, int> mPrestigeItems;

        /// <summary>
        /// Field 5 is a property rather than a field, so every assignment, including the one in
        /// fromBytes, goes through its formatting setter.
        /// </summary>
        [ProtoMember(5)]
        //获取来源
        public string AwardSourceName
        {
            // Returns the stored text, which is already formatted.
            get { return _Name; }
            // Stores the result of MultiLangModule.FormatServerInfoMsg, not the raw value; each
            // decode of field 5 passes the text through it again.
            set { _Name = AldaRix.GameLogic.MultiLangModule.FormatServerInfoMsg(value);   }
        }
        /// <summary>
        /// Public backing field for AwardSourceName; writing it directly skips the formatting in
        /// the setter.
        /// </summary>
        public string _Name;

        /// <summary>
        /// The class has no field 6, and neither do the hand-written readers and writers; a tag 6
        /// in incoming data reaches the default branch of fromBytes and throws.
        /// </summary>
        [ProtoMember(7)]
        /// <summary>
        /// 道具奖励排序
        /// </summary>
        public int[] awardPos = null;

        /// <summary>
        /// Int32 written as field 8 by toBytes.
        /// </summary>
        [ProtoMember(8)]
        public Int32 Reason = 0;

        /// <summary>
        /// 用于显示获得经验的值, 所在职业或阵营的经验获得值, 其他职业的一般为1/10;
        /// 不参与任何运算
        /// </summary>
        [ProtoMember(9)]
        public long ShowExpValue = 0;

        // 多倍奖励百分比
        [ProtoMember(10)]
        public int MultiAwardRate;

        #region 热更系统, 注意: 此消息中不能有列表类型或指针类型

        /// <summary>
        /// 热更系统数据
        /// </summary>
        [ProtoMember(11)]
        public byte[] HotFixBytes = null;

        #endregion

        /// <summary>
        /// Copies each money entry into a new list, giving callers a snapshot they can change
        /// without touching mMoneyItems.
        /// </summary>
        public List<KeyValuePair<int, long>> GetMoneyList()
        {
            // The list is created before the null check, so callers always get a list, never null.
            List<KeyValuePair<int, long>> list = new List<KeyValuePair<int, long>>();

            // With no money dictionary the result is an empty list.
            if(null == mMoneyItems)
                return list;

            // Iterates with the dictionary's struct enumerator directly.
            Dictionary<int, long>.Enumerator em = mMoneyItems.GetEnumerator();
            while (em.MoveNext())
            {
                // Pairs are copied in the dictionary's enumeration order, so order follows
                // mMoneyItems rather than key order.
                list.Add(new KeyValuePair<int, long>(em.Current.Key, em.Current.Value));
            }

            // Returns the list, which is empty when mMoneyItems holds no entries.
            return list;
        }

        #region 序列化接口

        /// <summary>
        /// Decodes count bytes of data starting at offset into this object and returns the offset
        /// just past the last field read. Each ProtoUtil reader advances both newOffset and index
        /// by the bytes it consumes. The loop ends only when index reaches count, so count must
        /// cover exactly the bytes of this message.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // newOffset is the absolute read position in data, while index counts the bytes
            // consumed relative to offset.
            int newOffset = offset;
            int index = 0;
            // Repeated ints for fields 1 and 7 are collected into lists first and turned into
            // arrays once the loop ends.
            List<int> lstAwardShowID = null;
            List<int> lstawarPos = null;

            // With count 0 nothing is read and offset is returned unchanged.
            while (index < count)
            {
                // Both start at -1, so if GetTag leaves fieldID unset the switch reaches default
                // and throws.
                int fieldID = -1;
                int wireType = -1;
                // Reads the next tag, filling fieldID and wireType and advancing newOffset and
                // index.
                ProtoBuf.ProtoUtil.GetTag(data, ref newOffset, ref fieldID, ref wireType, ref index);
                // Each case must use the same number as the attribute on its member and as the
                // matching write in toBytes.
                switch (fieldID)
                {
                    case 1:
                        // Appends to lstAwardShowID, so repeated occurrences of field 1 accumulate
                        // into one list.
                        ProtoBuf.ProtoUtil.ArrayMemberFromBytes(data, wireType, ref newOffset, ref index, ref lstAwardShowID);
                        break;

                    case 2:
                        // Fills mGoodsDatas by ref, so the reader can create or replace the list.
                        ProtoBuf.ProtoUtil.ListMemberFromBytes(ref mGoodsDatas, data, wireType, ref newOffset, ref index);
                        break;

                    case 3:
                        // The dictionary is filled by ref; the field number and count are passed
                        // along as well.
                        ProtoBuf.ProtoUtil.DictionaryMemberFromBytes<Int32, Int64>(data, wireType, ref newOffset, ref index, 3, count, ref mMoneyItems);
                        break;

                    case 4:
                        // Same pattern as field 3 but with Int32 values.
                        ProtoBuf.ProtoUtil.DictionaryMemberFromBytes<Int32, Int32>(data, wireType, ref newOffset, ref index, 4, count, ref mPrestigeItems);
                        break;

                    case 5:
                        // Assigns through the property, so the decoded text is formatted before it
                        // is stored.
                        AwardSourceName = ProtoBuf.ProtoUtil.StringMemberFromBytes(data, wireType, ref newOffset, ref index);
                        break;

                    case 7:
                        // Collected into a list and converted to awardPos after the loop.
                        ProtoBuf.ProtoUtil.ArrayMemberFromBytes(data, wireType, ref newOffset, ref index, ref lstawarPos);
                        break;

                    case 8:
                        // A later occurrence of a scalar field overwrites an earlier one.
                        Reason = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wireType, ref newOffset, ref index);
                        break;

                    case 9:
                        // Read as a 64-bit value to match the Int64 member.
                        ShowExpValue = ProtoBuf.ProtoUtil.LongMemberFromBytes(data, wireType, ref newOffset, ref index);
                        break;
                    case 10:
                        // Read with the same Int32 reader as field 8.
                        MultiAwardRate = ProtoBuf.ProtoUtil.IntMemberFromBytes(data, wireType, ref newOffset, ref index);
                        break;

                    case 11:
                        // Unlike fields 1 and 7, the byte array is filled directly by ref with no
                        // temporary list.
                        ProtoBuf.ProtoUtil.ArrayMemberFromBytes(data, wireType, ref newOffset, ref index, ref HotFixBytes);
                        break;
                    default:
                        // Any field number not listed, including 6, aborts decoding with an
                        // exception whose message starts with the number.
                        throw new Exception(fieldID+"error!!!");
                }
            }
            // If field 1 never appears, mAwardShowID keeps whatever value it held before the call.
            if (null != lstAwardShowID)
                mAwardShowID = lstAwardShowID.ToArray();
            // If field 7 never appears, awardPos keeps whatever value it held before the call.
            if (null != lstawarPos)
                awardPos = lstawarPos.ToArray();
            // Callers reading several messages from one buffer can continue from this position.
            return newOffset;
        }
        /// <summary>
        /// Encodes the object into a new array sized in advance. The size sum must list the same
        /// members and flags as the writes that follow, and match getBytesSize, or the writes will
        /// not fit the array.
        /// </summary>
        public byte[] toBytes()
        {
            // The summed sizes include the tag for each field, which the true argument requests.
            int len = 0;
            len += ProtoBuf.ProtoUtil.GetArraySize(mAwardShowID, true, 1);
            len += ProtoBuf.ProtoUtil.GetListBytesSize(mGoodsDatas, true, 2);
            len += ProtoBuf.ProtoUtil.GetDictionarySize(mMoneyItems, true, 3);
            len += ProtoBuf.ProtoUtil.GetDictionarySize(mPrestigeItems, true, 4);
            len += ProtoBuf.ProtoUtil.GetStringSize(AwardSourceName, true, 5);
            len += ProtoBuf.ProtoUtil.GetArraySize(awardPos, true, 7);

            len += ProtoBuf.ProtoUtil.GetIntSize(Reason, true, 8);
            len += ProtoBuf.ProtoUtil.GetLongSize(ShowExpValue, true, 9);
            len += ProtoBuf.ProtoUtil.GetIntSize(MultiAwardRate, true, 10);

            // HotFixBytes is sized with the same array helper as the int arrays.
            len += ProtoBuf.ProtoUtil.GetArraySize(HotFixBytes, true, 11);

            // Allocated at exactly the computed length.
            byte[] result = new byte[len];
            // Every writer advances this shared offset, so the writes must run in field-number
            // order without gaps.
            int offset = 0;
            // Field 1 is written with a helper that returns nothing, unlike the list writer below.
            ProtoBuf.ProtoUtil.ArrayMemberToBytes(result, 1, ref offset, mAwardShowID);
            // The list writer returns an array, and result is replaced with it, so all later
            // writes go into whatever array it hands back.
            result = ProtoBuf.ProtoUtil.ListToBytes(mGoodsDatas, 2, ref offset, result);
            ProtoBuf.ProtoUtil.DictionaryMemberToBytes<Int32, Int64>(result, 3, ref offset, mMoneyItems);
            ProtoBuf.ProtoUtil.DictionaryMemberToBytes<Int32, Int32>(result, 4, ref offset, mPrestigeItems);
            // Writes the getter value, which is the already formatted text.
            ProtoBuf.ProtoUtil.StringMemberToBytes(result, 5, ref offset, AwardSourceName);
            ProtoBuf.ProtoUtil.ArrayMemberToBytes(result, 7, ref offset, awardPos);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 8, ref offset, Reason);
            ProtoBuf.ProtoUtil.LongMemberToBytes(result, 9, ref offset, ShowExpValue);
            ProtoBuf.ProtoUtil.IntMemberToBytes(result, 10, ref offset, MultiAwardRate);

            // Written last, after MultiAwardRate, matching the order used in the size sum.
            ProtoBuf.ProtoUtil.ArrayMemberToBytes(result, 11, ref offset, HotFixBytes);

            // The caller receives the array returned by the list writer, which may not be the one
            // allocated above.
            return result;
        }
        /// <summary>
        /// Returns the encoded length without building the array; each term mirrors the size sum in
        /// toBytes, and a change to one must be made to the other.
        /// </summary>
        public int getBytesSize()
        {
            int len = 0;
            len += ProtoBuf.ProtoUtil.GetArraySize(mAwardShowID, true, 1);
            len += ProtoBuf.ProtoUtil.GetListBytesSize(mGoodsDatas, true, 2);
            len += ProtoBuf.ProtoUtil.GetDictionarySize(mMoneyItems, true, 3);
            len += ProtoBuf.ProtoUtil.GetDictionarySize(mPrestigeItems, true, 4);
            len += ProtoBuf.ProtoUtil.GetStringSize(AwardSourceName, true, 5);
            len += ProtoBuf.ProtoUtil.GetArraySize(awardPos, true, 7);
            len += ProtoBuf.ProtoUtil.GetIntSize(Reason, true, 8);

            len += ProtoBuf.ProtoUtil.GetLongSize(ShowExpValue, true, 9);
            len += ProtoBuf.ProtoUtil.GetIntSize(MultiAwardRate, true, 10);

            len += ProtoBuf.ProtoUtil.GetArraySize(HotFixBytes, true, 11);

            return len;
        }

        #endregion


    }
}
namespace Server.Data
{
    /// <summary> 佣兵事件 </summary>
    [ProtoContract]
    public class MercenaryShiJianData
    {
        /// <summary> 对应角色id </summary>
        [ProtoMember(1)]
        public Int64 rid = 0;
        /// <summary> 事件类型 1 = 领取佣金 2 = 佣兵抢劫发布任务 3 = 领取佣金被抢劫 4 = 佣金任务被接该任务 5 = 佣金任务被取消
        /// 6 = 被罚罚金 7 = 罚金被取消 8 = 发布佣金 9 = 佣金被取消(召回) 10 = 佣金任务完成 
        /// 11 = 接佣金任务被抢劫 12 = 佣金任务超时 13 = 佣金被接</summary>
        [ProtoMember(2)]
        public Int32 Type = 0;
        /// <summary> 事件时间 </summary>
        [ProtoMember(3)]
        public DateTime Time = DateTime.MinValue;
        /// <summary> 事件参数 </summary>
        [ProtoMember(4)]
        public Int64 IntVal1 = 0;
        /// <summary>
        /// The meaning of this and the following value fields depends on Type.
        /// </summary>
        [ProtoMember(5)]
        public Int64 IntVal2 = 0;
        /// <summary>
        /// Int64 value whose meaning depends on Type.
        /// </summary>
        [ProtoMember(6)]
        public Int64 IntVal3 = 0;
        /// <summary>
        /// Int64 value whose meaning depends on Type.
        /// </summary>
        [ProtoMember(7)]
        public Int64 IntVal4 = 0;
        /// <summary>
        /// Starts as an empty string, as does StrVal2.
        /// </summary>
        [ProtoMember(8)]
        public string StrVal1 = "";
        /// <summary>
        /// Starts as an empty string.
        /// </summary>
        [ProtoMember(9)]
        public string StrVal2 = "";
    }
}
namespace Server.Data
{
    /// <summary>
    /// 战盟外交界面传输数据
    /// zhanmengqinlueAwardDataList:佣兵可领取记录
    /// retlogList:佣兵事件记录
    /// </summary>
    [ProtoContract]
    public class ZhanMengAwardDataRsp
    {
        /// <summary> 错误码 </summary>
        [ProtoMember(1)]
        public Int32 ErrorCode = 0;
        /// <summary> 已雇佣数量 </summary>
        [ProtoMember(2)]
        public Int32 HiredCount = 0;
        /// <summary> 佣金基础值 </summary>
        [ProtoMember(3)]
        public Int32 BasicMoney = 0;
        /// <summary>
        /// Nested AwardDataSet carried as field 4 and left null unless assigned.
        /// </summary>
        [ProtoMember(4)]
        public AwardDataSet AwardData;
        /// <summary>
        /// Starts null, so an empty event list may arrive as null rather than as an empty list.
        /// </summary>
        [ProtoMember(5)]
        public List<MercenaryShiJianData> ShiJianList = null;
    }
}
namespace Server.Data
{
    /// <summary> 世界BOSS双方仇恨值同步消息内容 </summary>
    [ProtoContract]
    public class BossFirstEnmityChangeData
    {
        /// <summary> 仇恨最高的角色ID </summary>
        [ProtoMember(1)]
        public Int64 RoleID = 0;

        /// <summary> 世界Boss的目标角色ID </summary>
        [ProtoMember(2)]
        public Int64 TargetID = 0;
    }
}
namespace Server.Data
{
    /// <summary> 公共消息通知 </summary>
    [ProtoContract]
    public class CommonNotifyMsg
    {
        /// <summary>
        /// Int32 that selects the notice; the three string parameters follow it.
        /// </summary>
        [ProtoMember(1)]
        public Int32 Type = 0;
        /// <summary>
        /// Left null unless assigned.
        /// </summary>
        [ProtoMember(2)]
        public String ParamStr1;
        /// <summary>
        /// Left null unless assigned.
        /// </summary>
        [ProtoMember(3)]
        public String ParamStr2;
        /// <summary>
        /// Left null unless assigned.
        /// </summary>
        [ProtoMember(4)]
        public String ParamStr3;
    }
}
namespace Server.Data
{
    /// <summary>
    /// 传闻消息 消息得有参数得通过 多语言载入数据来合成消息
    /// </summary>
    [ProtoContract]
    public class NotifyMsgWithGoodsData
    {
        /// <summary>
        /// Field numbers 6 and 7 are declared before 1, but the wire layout follows the numbers,
        /// not the declaration order.
        /// </summary>
        [ProtoMember(6)]
        public int priority = 0;

        //使用的服务器
        [ProtoMember(7)]
        public int serverID = 0;

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(1)]
        public int index = 0;
        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(2)]
        public int type  = 0;
        /// <summary>
        /// Null unless the sender assigns a list of goods.
        /// </summary>
        [ProtoMember(3)]
        public List<GoodsData> goodsDataList  = null;

        /// <summary>
        /// Starts as an empty string.
        /// </summary>
        [ProtoMember(4)]
        public string param1 = "";

        /// <summary>
        /// As with AwardDataSet.AwardSourceName, field 5 is a property, so decoding and assignment
        /// both go through the formatting setter.
        /// </summary>
        [ProtoMember(5)]
        public string text
        {
            // Returns the text as it was stored after formatting.
            get { return _Name; }
            // Stores the formatted result, not the raw value.
            set { _Name = AldaRix.GameLogic.MultiLangModule.FormatServerInfoMsg(value); }
        }
        /// <summary>
        /// Private backing field, so outside code can only set the text through the formatting
        /// setter.
        /// </summary>
        string _Name;

    }
}
namespace Server.Data
{
    /// <summary> 秘境通知采集排名消息 </summary>
    [ProtoContract]
    public class CSCaiJiDataReq
    {
        //角色ID
        [ProtoMember(1)]
        public Int64 roleID = 0;

        //采集角色ID
        [ProtoMember(2)]
        public Int64 caiJiRoleID = 0;
    }

    /// <summary> 秘境通知采集奖励消息 </summary>
    [ProtoContract]
    public class SCCaiJiDataRsp
    {
        //0：成功 否则参照定义得ErrorID
        [ProtoMember(1)]
        public int result = 0;

        //角色ID
        [ProtoMember(2)]
        public Int64 roleID = 0;

        //采集角色ID
        [ProtoMember(3)]
        public Int64 caiJiRoleID = 0;

        /// <summary>
        /// Int64 value that defaults to 0.
        /// </summary>
        [ProtoMember(4)]
        public Int64 gatherTime = 0;
    }

    /// <summary> 秘境通知采集完成消息 </summary>
    [ProtoContract]
    public class SCCaiJiFinishRsp
    {
        //0：成功 否则参照定义得ErrorID
        [ProtoMember(1)]
        public int result = 0;

        //角色ID
        [ProtoMember(2)]
        public Int64 roleID = 0;

        //采集角色ID
        [ProtoMember(3)]
        public Int64 caiJiRoleID = 0;

        //采集物类型对应MonsterID数组对象IDS
        [ProtoMember(4)]
        public int monsterTypeID = 0;

    }
}
namespace Server.Data
{
	/// <summary>
	/// 请求执行变身行动的消息
	/// </summary>
	[ProtoContract]
	public class CSChangeMapAction
	{
		/// <summary> CHANGEMAP_ACTION相关常量，变身的时候可以执行一个行动，例如骑坐骑 </summary>
		[ProtoMember(1)]
		public int actionType = 0;
	}

	/// <summary>
	/// 请求执行变身行动的反馈消息
	/// </summary>
	[ProtoContract]
	public class SCChangeMapAction
	{
		/// <summary> 是否成功执行了变身行动，0表示成功 </summary>
		[ProtoMember(1)]
		public int errorCode = 0;
	}

	/// <summary>
	/// 广播周围角色执行变身行动的消息
	/// </summary>
	[ProtoContract]
	public class SCChangeMapActionNotifyAround
	{
		/// <summary> 执行变身行动的角色ID </summary>
		[ProtoMember(1)]
		public long rid = 0;

		/// <summary> CHANGEMAP_ACTION相关常量，变身的时候可以执行一个行动，例如骑坐骑 </summary>
		[ProtoMember(2)]
		public int actionType = 0;

		/// <summary> CHANGEMAP_ACTION_ARGINFO相关常量，执行了变身行动之后，表示变身行动的附加参数是什么 </summary>
		[ProtoMember(3)]
		public int changeType = 0;

		/// <summary> 变身行动的参数，如果是骑坐骑，这里表示了具体骑的那个坐骑，参见MountsData中的ID字段 </summary>
		[ProtoMember(4)]
		public int mountsID = 0;
	}
}
namespace Server.Data
{
    /// <summary>
    /// 装备衣橱中一个衣橱的装备
    /// </summary>
    [ProtoContract]
    public class CSWardrobeEquip
    {
        /// <summary>
        /// 衣橱的ID,如果需要删除,ID为0
        /// </summary>
        [ProtoMember(1)]
        public int wardrobeId = 0;

        /// <summary>
        /// 物品的dbid，替换成这个物品, 如果要取消,dbid为0
        /// </summary>
        [ProtoMember(2)]
        public long dbid = 0;

        /// <summary>
        /// 被替换掉的物品的dbid
        /// </summary>
        [ProtoMember(3)]
        public long replace_dbid = 0;
    }
    /// <summary>
    /// 装备衣橱中一个衣橱的装备，Rsp中相关字段，服务器返回
    /// </summary>
    [ProtoContract]
    public class SCWardrobeEquip
    {
        /// <summary>
        /// 是否成功，服务器返回
        /// </summary>
        [ProtoMember(1)]
        public int errorCode = 0;

        /// <summary>
        /// 衣橱的ID....
        /// </summary>
        [ProtoMember(2)]
        public int wardrobeId = 0;
        
        /// <summary>
        /// 衣橱中装备的index ....
        /// </summary>
        [ProtoMember(3)]
        public int equipIndex = 0;

        /// <summary>
        /// 物品的dbid...
        /// </summary>
        [ProtoMember(4)]
        public long dbid = 0;

        /// <summary>
        /// 更换衣橱中的装备之后，被取消的装备,脱下的装备
        /// </summary>
        [ProtoMember(5)]
        public List<long> cancle_dbids = null;
    }

    /// <summary>
    /// 请求切换套装方案
    /// </summary>
    [ProtoContract]
    public class CSWardrobeSuit
    {
        /// <summary>
        /// 衣橱ID
        /// </summary>
        [ProtoMember(1)]
        public int wardrobeId = 0;

        /// <summary>
        /// 要替换的套装方案
        /// </summary>
        [ProtoMember(2)]
        public int suitGoupType = 0;
    }
    /// <summary>
    /// 请求切换套装方案返回结果
    /// </summary>
    [ProtoContract]
    public class SCWardrobeSuit
    {
        /// <summary>
        /// 是否成功，服务器返回
        /// </summary>
        [ProtoMember(1)]
        public int errorCode = 0;

        /// <summary>
        /// 衣橱ID
        /// </summary>
        [ProtoMember(2)]
        public int wardrobeId = 0;

        /// <summary>
        /// 替换后的套装方案
        /// </summary>
        [ProtoMember(3)]
        public int suitGroupType = 0;

        /// <summary>
        /// 之前启用的和替换后的相同，则不做任何处理，否则替换之前的衣橱ID，取消之前启用的
        /// </summary>
        [ProtoMember(4)]
        public int cancleWardrobeId = 0;
    }

    /// <summary>
    /// 广播角色所有的衣橱数据
    /// </summary>
    [ProtoContract]
    public class SCWardrobeList
    {
        /// <summary>
        /// 广播的角色衣橱数据列表
        /// </summary>
        [ProtoMember(1)]
        public List<WardrobeData> wardrobeDataList = null;
    }

    /// <summary>
    /// 一个衣橱的数据
    /// </summary>
    [ProtoContract]
    public class WardrobeData
    {
        /// <summary>
        /// 衣橱的ID
        /// </summary>
        [ProtoMember(1)]
        public int wardrobId = 0;

        /// <summary>
        /// 衣橱中装备dbid列表
        /// </summary>
        [ProtoMember(2)]
        public List<long> equip_dbids = null;

        /// <summary>
        /// 衣橱可用的套装方案ID列表
        /// </summary>
        [ProtoMember(3)]
        public List<int> suitIds = null;
    }

    /// <summary>
    /// 广播一个衣橱启用的套装方案
    /// </summary>
    [ProtoContract]
    public class SCWardrobeSuitGroupTypes
    {
        /// <summary>
        /// 衣橱ID
        /// </summary>
        [ProtoMember(1)]
        public int wardrobeId = 0;

        /// <summary>
        /// 使用中的套装方案
        /// </summary>
        [ProtoMember(2)]
        public List<int> suitGroupTypes = null;
    }
}
namespace Server.Data
{
    /// <summary> 额外增高角色名创建冗余类别 40个英文40个字符 </summary>
    /// <remarks>已改成靠LocalName存储空间大小访问控制相应接口</remarks>
    public class ChangeNameData
    {

    }

    /// <summary> 角色修改请求 </summary>
    [ProtoContract]
    public class CSMsgChangeRoleNameReq
    {
        /// <summary> 角色名称 </summary>
        [ProtoMember(1)]
        public string name;
        /// <summary> crc32验证码 </summary>
        [ProtoMember(2)]
        public string crc32Code;
        /// <summary> 角色ID </summary>
        [ProtoMember(3)]
        public long roleID = 0;
        /// <summary> 目标角色名修改卡ID </summary>
        [ProtoMember(4)]
        public long itemID;
    }

    /// <summary> 角色名修改反馈 </summary>
    [ProtoContract]
    public class SCMsgChangeRoleNameRsp
    {
        /// <summary>
        /// 0 正确反馈， != 0 错误码映射 ErrorCode.cs 
        /// </summary>
        [ProtoMember(1)]
        public int result = 0;
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(2)]
        public long roleID = 0;
        /// <summary>
        /// 角色修改名称
        /// </summary>
        [ProtoMember(3)]
        public string name;
        /// <summary> 目标角色名修改卡ID </summary>
        [ProtoMember(4)]
        public long itemID;
    }
}
namespace Server.Data
{
    /// <summary> 文本合法性检测 </summary>
    /// <remarks>C-S</remarks>
    [ProtoContract]
    public class CSTextLegalCheck
    {
        /// <summary> 用来检测的文本 </summary>
        [ProtoMember(1)]
        public string text;
    }

    /// <summary> 文本合法性检测答复包 </summary>
    /// <remarks>S-C</remarks>
    [ProtoContract]
    public class SCTextLegalCheck
    {
        /// <summary> 结果
        /// 0:合法
        /// 1:非法
        /// 2:组合后合法
        /// 3:组合后非法
        /// 4:超长
        /// 5:超长并非法
        /// 6:屏蔽字
        /// 7:超长并屏蔽
        /// </summary>
        [ProtoMember(1)]
        public int result = 0; // 检测结果
    }
}

namespace Server.Data
{
    /// <summary> 改变PK值及PK点数 </summary>
    [ProtoContract]
    public class ChangePKVal
    {
        /// <summary>
        /// 64-bit id of the role whose PK figures follow.
        /// </summary>
        [ProtoMember(1)]
        public long roleId = 0; // 角色ID

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(2)]
        public int pkVal = 0; // 角色PK值

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(3)]
        public int pkPoint = 0; // 角色PK等级当前点数
    }
}

namespace Server.Data
{
    /// <summary> 点击其他玩家返回的数据 </summary>
    [ProtoContract]
    public class SC_ClickOtherData
    {
        /// <summary>
        /// Role the click data describes.
        /// </summary>
        [ProtoMember(1)]
        public long RoleID = 0;

        /// <summary>
        /// Also drives IsOnline: a null or empty name reads as offline.
        /// </summary>
        [ProtoMember(2)]
        public string RoleName;

        /// <summary>
        /// Defaults to 1, not 0, unlike the other numeric fields here.
        /// </summary>
        [ProtoMember(3)]
        public int Level = 1;

        /// <summary>
        /// 64-bit id paired with the BHName and BHZhiWu fields.
        /// </summary>
        [ProtoMember(4)]
        public long BHID = 0;

        /// <summary>
        /// Left null unless assigned.
        /// </summary>
        [ProtoMember(5)]
        public string BHName;

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(6)]
        public int BHZhiWu = 0;

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(7)]
        public int SchoolID = 0;

        /// <summary>
        /// Left null unless assigned, unlike HeadIconURL in BangHuiChuanDaoMemberData, which starts
        /// as "".
        /// </summary>
        [ProtoMember(8)]
        public string headIconURL;

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(9)]
        public int Occupation = 0;

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(10)]
        public int YueLi = 0;

        /// <summary>
        /// long, matching BangHuiChuanDaoMemberData.TeamID.
        /// </summary>
        [ProtoMember(11)]
        public long TeamID = 0;

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(12)]
        public int FightTitleID = 0;

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(13)]
        public int CombatForce = 0;

        /// <summary>
        /// A plain bool that starts false.
        /// </summary>
        [ProtoMember(14)]
        public bool IsTeamLeader = false;

        /// <summary>
        /// Carries the ClickType sent in CS_ClickOtherData.
        /// </summary>
        [ProtoMember(15)]
        public int ClickType = 0; //0为组队 1为好友

        /// <summary>
        /// Has no initializer, so it is null unless assigned.
        /// </summary>
        [ProtoMember(16)]
        public Fashion2DRoleData fashion;

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(17)]
        public int ServerID = 0;

        /// <summary>
        /// Defaults to 0 when the sender leaves it unset.
        /// </summary>
        [ProtoMember(18)]
        public int Sex = 0;

        /// <summary>
        /// Left null unless assigned.
        /// </summary>
        [ProtoMember(19)]
        public String OpenID;


        /// <summary>
        /// Computed only, with no ProtoMember attribute, so it is never serialized and the receiver
        /// derives it from RoleName.
        /// </summary>
        public bool IsOnline // 是否在线
        {
            // A RoleName of null or "" gives false; any other value, such as "A", gives true.
            get { return !string.IsNullOrEmpty(RoleName); }
        }

        /// <summary>
        /// Field 20 follows OpenID, leaving 1 to 19 for the named fields above.
        /// </summary>
        [ProtoMember(20)]
        public byte[] HotFixBytes = null;

        // 是否被刷屏禁言
        [ProtoMember(21)]
        public Int32 IsForbidSpeak = 0;

    }

    /// <summary> 点击其他玩家 </summary>
    [ProtoContract]
    public class CS_ClickOtherData
    {
        /// <summary>
        /// Target role; the response describes this role.
        /// </summary>
        [ProtoMember(1)]
        public long RoleID = 0; // 角色ID

        /// <summary>
        /// Its value is carried into SC_ClickOtherData.ClickType.
        /// </summary>
        [ProtoMember(2)]
        public int ClickType = 0; //0为组队 1为好友

    }


    /// <summary> 客户端获取其他玩家的openid </summary>
    [ProtoContract]
    public class CS_NoticeOpenid
    {
        /// <summary>
        /// Role whose OpenID is requested.
        /// </summary>
        [ProtoMember(1)]
        public long RoleId;
    }

    /// <summary> 点击其他玩家返回的数据 data中的openid 必须不为空</summary>
    [ProtoContract]
    public class SC_NoticeOpenid
    {
        /// <summary>
        /// The only field of the reply; it has no initializer.
        /// </summary>
        [ProtoMember(1)]
        public string OpenID;
    }
}
