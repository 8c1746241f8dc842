/*
 * Declares protobuf-net contracts for a compact snapshot of a role, sent as one message, plus a
 * small message pairing a role ID with a skill speed. Most members are public fields with
 * ProtoMember numbers. A few collections and nested objects start initialized and the rest start
 * null. The two extended speed values travel as integers in hundredths and are read and written as
 * doubles through properties that have no ProtoMember, so only the integer form is serialized.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Server.Data
{
    [ProtoContract]
    public class RoleDataMini
    {
        [ProtoMember(1)]
        public Int64 RoleID = 0;

        [ProtoMember(2)]
        public string RoleName = "";

        [ProtoMember(3)]
        public Int32 RoleSex = 0;

        [ProtoMember(4)]
        public Int32 Occupation = 0;

        /// <summary>
        /// Level starts at 1 rather than 0, so a fresh instance reads as level 1 before any data is
        /// applied.
        /// </summary>
        [ProtoMember(5)]
        public Int32 Level = 1;

        [ProtoMember(6)]
        public Int64 BHID = 0;

        [ProtoMember(7)]
        public Int32 PKMode = 0;

        [ProtoMember(8)]
        public Int32 PKValue = 0;

        [ProtoMember(9)]
        public Int32 MapCode = 0;

        [ProtoMember(10)]
        public Int32 PosX = 0;

        [ProtoMember(11)]
        public Int32 PosY = 0;

        [ProtoMember(12)]
        public Int32 RoleDirection = 0;

        /// <summary>
        /// Life values are 64-bit while the magic values below are 32-bit.
        /// </summary>
        [ProtoMember(13)]
        public Int64 LifeV = 0;

        [ProtoMember(14)]
        public Int64 MaxLifeV = 0;

        [ProtoMember(15)]
        public Int32 MagicV = 0;

        [ProtoMember(16)]
        public Int32 MaxMagicV = 0;

        [ProtoMember(17)]
        public Int32 TitleID = 0;

        [ProtoMember(18)]
        public Int32 PKPoint = 0;

        [ProtoMember(19)]
        public Int32 ZoneID = 0;

        [ProtoMember(20)]
        public string BHName = "";

        [ProtoMember(21)]
        public Int32 BHZhiWu = 0;

        /// <summary>
        /// protobuf-net normally omits a field equal to zero. IsRequired makes it write a 0
        /// explicitly; otherwise the receiver's initializer would turn an unsent 0 back into -1.
        /// </summary>
        [ProtoMember(22, IsRequired = true)]
        public Int32 BattleWhichSide = -1;

        /// <summary>
        /// Starts as an empty dictionary so senders can add entries without a null check.
        /// </summary>
        [ProtoMember(23)]
        public Dictionary<Int32, Int32> RoleOtherCommonUseIntPamams = new Dictionary<Int32, Int32>();

        /// <summary>
        /// Unlike the dictionary above, this list is null until assigned.
        /// </summary>
        [ProtoMember(24)]
        public List<GoodsDataMini> GoodsDataList;

        [ProtoMember(25)]
        public WingData MyWingData = null; ///< 翅膀信息

        ///<summary>
        ///坐骑信息
        ///</summary>
        [ProtoMember(26)]
        public RideMiniData rideMiniData;

        [ProtoMember(27)]
        public List<BuffData> BuffDataList = null; ///< 角色Buff信息

        [ProtoMember(28)]
        public Int64 BuffStatus = 0; ///< 角色Buff状态信息

        [ProtoMember(29)]
        public int Camp = 0; ///< 角色阵营代码
        [ProtoMember(30)]
        public int TempCamp = 0; ///< 角色阵营代码

        [ProtoMember(31)]
        public string openid = "";
        [ProtoMember(32)]
        public string headIconURL = "";

        /// <summary>
        /// Position Z and the three velocity components are carried as plain integers with no
        /// scaling applied in this class.
        /// </summary>
        [ProtoMember(33)]
        public Int32 PosZ = 0;
        [ProtoMember(34)]
        public Int32 VelocityX = 0;
        [ProtoMember(35)]
        public Int32 VelocityY = 0;
        [ProtoMember(36)]
        public Int32 VelocityZ = 0;
        [ProtoMember(37)]
        public byte FlyState = 0;
        [ProtoMember(38)]
        public string PinchData = "";

        [ProtoMember(39)]
        public Int32 SchoolID = 0;
        [ProtoMember(40)]
        public Int32 CurNormalShield = 0;
        [ProtoMember(41)]
        public Int64 BindNpcID = 0;
        /// <summary>
        /// 安全状态默认0，1安全，2不安全
        /// </summary>
        [ProtoMember(42)]
        public Int32 SafeRunState = 0;
        /// <summary>
        /// 百花职位
        /// </summary>
        [ProtoMember(43)]
        public string BHZhiWuName;

        /// <summary>
        /// 头盔是否显示
        /// </summary>
        [ProtoMember(44)]
        public Boolean IsShowTouKui;
        [ProtoMember(45)]
        public Int32 ShengQiID = 0;
        [ProtoMember(46)]
        public Int32 PrestigeCampID = 0;
        /// <summary>
        /// Raw wire value in hundredths; ExtPropSpeedV converts it to and from a double.
        /// </summary>
        [ProtoMember(47)]
        public Int32 IExtPropSpeedV;
        [ProtoMember(48)]
        public Int32 IExtPropSpeedP;
        /// <summary>
        /// The getter divides by 100.0, so a stored 150 reads as 1.5. The setter multiplies by 100
        /// and casts, which truncates toward zero: 1.257 becomes 125 and -0.019 becomes -1. Values
        /// whose product falls outside the int range give an unspecified result under an unchecked
        /// cast.
        /// </summary>
        public double ExtPropSpeedV
        {
            get
            {
                return IExtPropSpeedV / 100.0;
            }
            set
            {
                IExtPropSpeedV = (int)(value * 100.0);
            }
        }
        /// <summary>
        /// Same hundredths scaling as ExtPropSpeedV: setting 0.5 stores 50 in IExtPropSpeedP.
        /// </summary>
        public double ExtPropSpeedP
        {
            get
            {
                return IExtPropSpeedP / 100.0;
            }
            set
            {
                IExtPropSpeedP = (int)(value * 100.0);
            }
        }
        [ProtoMember(49)]
        public Int32 YueLi;
        [ProtoMember(50)]
        public Int32 RoleType;
        [ProtoMember(51)]
        public Int32 FightTitleID = 0; //战斗场景称号
        [ProtoMember(52)]
        public Int32 TaiTanShiLianScore = 0;//钛坦试炼积分
        [ProtoMember(53)]
        public Int32 InterActionId = 0;//同屏交互动作

        [ProtoMember(54)]
        public Int64 ChuanDaoOppoRoleId = 0;//传道对方RoleId
        [ProtoMember(55)]
        public Boolean isShowShiZhuang = false;//是否显示时装0为显示默认1是显示特效
        [ProtoMember(56)]
        public Int32 ChuanDaoState = 0; //传道状态 
        [ProtoMember(57)]
        public Int32 FlyTaskId = 0; //需要飞行的任务ID
        /// <summary>
        /// Null until assigned, like MyWingData and BuffDataList.
        /// </summary>
        [ProtoMember(58)]
        public AssistWorldBoss assistWorldBoss = null;
        //支援世界BOSS

        [ProtoMember(59)]
        public Dictionary<Int32, Int32> WingSkillItems = null;

        ///<summary>
        ///地宫阶段
        ///</summary>
        [ProtoMember(60)]
        public Int32 UnderCityStage = 0;

        ///<summary>
        ///拍照状态
        ///</summary>
        [ProtoMember(61)]
        public Int32 TakePhotoState = 0;

        /// <summary>
        /// 角色2D形象数据
        /// </summary>
        [ProtoMember(62)]
        public Fashion2DRoleData fashion2DData = new Fashion2DRoleData();

        /// <summary>
        /// 军团搬运状态
        /// </summary>
        [ProtoMember(63)]
        public Int32 LegionCarryState = 0;

        /// <summary>
        /// 军团搬运品质
        /// </summary>
        [ProtoMember(64)]
        public Int32 LegionCarryQuality = 0;

        /// <summary>
        /// 角色Mini数据
        /// </summary>
        [ProtoMember(65)]
        public RoleLegionMiniData roleLegionMiniData = new RoleLegionMiniData();
        /// <summary>
        /// Starts as a new instance, like fashion2DData and roleLegionMiniData, so readers can use
        /// it without a null check.
        /// </summary>
        [ProtoMember(66)]
        public MsgFashion3Ds F3ds = new MsgFashion3Ds();

        ///<summary>
        ///捏脸数据
        ///</summary>
        [ProtoMember(67)]
        public PinchData PinchValue;

        /// <summary>
        /// Null by default; receivers must handle a missing list.
        /// </summary>
        [ProtoMember(68)]
        public List<int> AoYiNotifyID;

        /// <summary>
        /// Sent directly as a double, unlike the extended speed values, which are scaled to
        /// integers.
        /// </summary>
        [ProtoMember(69)]
        public double SkillSpeed = 0;
        [ProtoMember(70)]
        public List<EquipDevelopInfo> EquipDevelopList;

        /// <summary>
        /// This byte array and the two below are carried as opaque payloads with no interpretation
        /// here, and each stays null unless set.
        /// </summary>
        [ProtoMember(71)]
        public byte[] ShengDunHotFixBytes;

        [ProtoMember(72)]
        public byte[] HotfixGameBytes;
        [ProtoMember(73)]
        public byte[] Bytes_73;
    }

    /// <summary>
    /// A standalone message carrying one role's skill speed as a raw double, with no hundredths
    /// scaling.
    /// </summary>
    [ProtoContract]
    public class ExtPropSkillSpeedData
    {
        [ProtoMember(1)]
        public Int64 RoleID;

        [ProtoMember(2)]
        public double ExtPropSkillSpeed;
    }
}
