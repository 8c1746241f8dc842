using System;
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Role data passed to the mini role info UI. The fields are filled by whoever opens it.
    /// </summary>
    public class RoleInfoData
    {
        public int ViewID = 0;   //扩展ID
        public int SubID = 0;    //扩展ID2

        public Author AuthorX = Author.None;
        public Author AuthorY = Author.None;
        /// <summary>
        /// A 20-pixel default offset of the popup from the anchor widget on each axis.
        /// </summary>
        public int OffsetX = 20;
        public int OffsetY = 20;

        public Widget Widget = null;

        public int Level = 0;         //等级
        public int SchoolId=0;       //流派
        public int Occ = 0;           //职业
        public int Sex = 0;         //性别
        public int YueLi=0;
        public string RoleName = null;       //角色名

        public string BHName = null;//帮会名字
        /// <summary>
        /// A RoleID of -1 means no role is set, and it is also the constructor's default.
        /// </summary>
        public long RoleID = -1;  //角色ID
        public int CombatForce = 0;   //战力
        public int ServerId = 0;      //serverID
        public string HeadUrl = "";//url
        public string ChatContent = "";

        /// <summary>
        ///帮会职务
        /// </summary>
        public int BHZhiWu = 0;

        /// <summary>
        ///帮会id
        /// </summary>
        public long BHID = 0;

        public int LegionZhiWu = 0;

        /// <summary>
        /// 上次下线时间
        /// </summary>
        public long LeaveLineTime = 0;

        /// <summary>
        /// 在线状态 0:不在线 1：在线
        /// </summary>
        public int OnLineState = 0;

        /// <summary>
        /// 队伍ID
        /// </summary>
        public long TeamID = 0;

        /// <summary>
        /// 是否是队长
        /// </summary>
        public bool TeamLeader = false;

        /// <summary>
        /// 队员的数据
        /// </summary>
        public CopyTeamMemberData TeamMemberData = null;

        public Fashion2DRoleData fashionData = new Fashion2DRoleData();

        public Action<BtnTypes, bool> onClickItem = null;

        public PrevUIViewData preUIViewData = null;

        //战斗力称号
        public int FightTitleID = 0;

        // 场景ID
        public int ReportSceneID = 0;

        //是否需要请求数据
        public bool isNeedRequestNet = false;

        public string OpenID = null;//记录请求数据的OpenID

        public int IsForbidSpeak = 0;//是否禁言 => 1禁言 0未禁言

        #region 扩展字段

        /// <summary>
        /// 扩展值信息1
        /// </summary>
        public string ExtendParm1 = null;

        /// <summary>
        /// 扩展值信息2
        /// </summary>
        public string ExtendParm2 = null;

        /// <summary>
        /// 扩展值信息3
        /// </summary>
        public string ExtendParm3 = null;

        /// <summary>
        /// 扩展值信息4
        /// </summary>
        public string ExtendParm4 = null;

        /// <summary>
        /// 扩展值信息5
        /// </summary>
        public string ExtendParm5 = null;

        /// <summary>
        /// 扩展值信息6
        /// </summary>
        public string ExtendParm6 = null;

        /// <summary>
        /// 扩展值信息7
        /// </summary>
        public string ExtendParm7 = null;

        /// <summary>
        /// 扩展值信息8
        /// </summary>
        public string ExtendParm8 = null;

        /// <summary>
        /// 扩展值信息9
        /// </summary>
        public string ExtendParm9 = null;

        /// <summary>
        /// 扩展值信息10
        /// </summary>
        public string ExtendParm10 = null;

        /// <summary>
        /// 扩展值信息11
        /// </summary>
        public string ExtendParm11 = null;

        /// <summary>
        /// 扩展值信息12
        /// </summary>
        public string ExtendParm12 = null;

        /// <summary>
        /// 扩展值信息13
        /// </summary>
        public string ExtendParm13 = null;

        /// <summary>
        /// 扩展值信息14
        /// </summary>
        public string ExtendParm14 = null;

        /// <summary>
        /// 扩展值信息15
        /// </summary>
        public string ExtendParm15 = null;

        #endregion
        public RoleInfoData(long roleID = -1)
        {
            RoleID = roleID;
        }
    }
}
