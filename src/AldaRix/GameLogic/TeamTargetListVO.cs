/*
 * Holds one row of the team target table, parsed from XML, and turns its raw fields into what the
 * team screens need: display names, a data id chosen by the player's level, level bounds and
 * visibility. While rows are parsed, CopyFrom links rows that share a Group through the static
 * dictParentVO, so the first row read for each Group becomes its parent. GetSortAllVo later uses
 * these links to order the groups. Static lookups scan the loaded ConfigVO table one row at a
 * time, and TeamTargetItem copies a row's derived values for list display.
 */
namespace AldaRix.GameLogic
{
    using System.Collections.Generic;
    using Mellalia.Xml;
    using System;
    using AldaRix.GameFramework;
    using static AldaRix.GameFramework.ModuleManager;
    using AldaRix.GameCore;
    using Server.Data;
    using ZalbeRia;

    /// <summary>
    /// Types 1, 37 and 39 get special naming in the ShowName overloads and the name properties;
    /// every other type shows the localized Name as it is.
    /// </summary>
    public class TeamTargetListVO : TableVO
    {
        /// <summary>
        /// 这张表中每行的type值范围一定要唯一 不能有相同的
        /// 但可以用字段Group进行类型分组
        /// </summary>
        public int type;

        /// <summary>
        /// 同type一样，这个sort范围也要唯一
        /// </summary>
        public int sort;

        /// <summary>
        /// 是否为所在Group的父节点
        /// </summary>
        public bool isParent = false;
        /// <summary>
        /// 所在Group的父节点
        /// </summary>
        public TeamTargetListVO ParentVo = null;
        // 显示优先靠活动ID显示
        public int ActivityID;
        /// <summary>
        /// Language key; Name resolves it. For type 1, and for 37/39 without a boss, the resolved
        /// text is also used as a format string whose {0} receives the current map name.
        /// </summary>
        public string _Name;
        public int Group;
        /// <summary>
        /// 1 shows the target only off the cross-server platform and 2 only on it; any other value
        /// puts no platform limit on it (see IsCanShow).
        /// </summary>
        public int WarZoneTarget;
        /// <summary>
        /// Either a single id or ids separated by '|', one per range in Level; GetDataId picks the
        /// entry at the position of the range that holds the player's level.
        /// </summary>
        public string Data;
        /// <summary>
        /// Either one level, or 'min,max' ranges separated by '|', for example "1,50|51,100".
        /// </summary>
        public string Level;
        public bool CanFilter;//是否可以筛选
		
        public int MinEnterNum; //最低可以进入的人数
        public bool ShowYB = false;
        public bool IsGetGroupList; //是否需要获取GroupList 下的小对象

        #region IsShowTeamConfirmationDialog
        /// <summary>
        /// 是否弹出跨服确认窗口
        /// </summary>
        public bool IsShowTeamConfirmationDialog;

        #endregion IsShowTeamConfirmationDialog


        public string RecruitHint_Key;//小喇叭信息
        /// <summary>
        /// Localized text of the recruitment key read from the Text attribute.
        /// </summary>
        public string RecruitHint { get { return MultiLangModule.GetLangConfig(this.RecruitHint_Key); } }
        public string RecruitHint_Language { get => MultiLangModule.GetLangConfig(this.RecruitHint); }

        public int[] Recruit;
        public int[] RecruitType;

        public int Show;//是否显示 1=显示 0=不显示


        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            xml.ParseInt("Type", ref type);
            xml.ParseInt("sort", ref sort);

            xml.ParseStr("Name", ref this._Name);
            xml.ParseInt("Group", ref Group);
            xml.ParseInt("WarZoneTarget", ref this.WarZoneTarget);
            xml.ParseStr("Data", ref Data);
            xml.ParseStr("Level", ref Level);

            xml.ParseInt("Show", ref Show);
            xml.ParseInt("MinEnterNum", ref MinEnterNum);
            int isShowTeamConfirmationDialog = 0;
            xml.ParseInt("Confirm", ref isShowTeamConfirmationDialog);
            // Confirm counts as on only when it parses above zero; if the attribute is missing,
            // the local keeps its starting 0.
            IsShowTeamConfirmationDialog = isShowTeamConfirmationDialog > 0;
            // GetAttributeInt falls back to -1 for a missing attribute, so Employ, GetGroupList
            // and CanFilter stay false unless they are set above zero, and a missing ActivityID
            // stays -1.
            ShowYB = (xml.GetAttributeInt("Employ", -1) > 0);//雇佣
            // 显示优先靠活动ID显示
            ActivityID = (xml.GetAttributeInt("ActivityID", -1));
            xml.ParseStr("Text", ref RecruitHint_Key);

            IsGetGroupList = (xml.GetAttributeInt("GetGroupList", -1) > 0);
            CanFilter = (xml.GetAttributeInt("CanFilter", -1) > 0);
            // 根据这个Group找父级
            TeamTargetListVO vo;
            // 找父亲的vo
            if (dictParentVO.TryGetValue(Group, out vo))
            {
                // A row whose Group already has an entry becomes that entry's child. This depends
                // on parse order, because the first row read for a Group is the one that became
                // its parent.
                ParentVo = vo;
                isParent = false;
            }
            else // 如果没有这个父亲，自己就要插进去了，这里需要注意设置这个节点是父亲
            {
                // Only the first row of a Group gets isParent true and a null ParentVo;
                // GetSortAllVo uses the null ParentVo to place it ahead of its children.
                dictParentVO[Group] = this;
                isParent = true;
            }
            // Recruit and RecruitType are read as integer lists separated by '|'.
            Recruit = (xml.GetAttributeIntArray("Recruit", '|'));
            RecruitType = (xml.GetAttributeIntArray("RecruitType", '|'));
        }

        public string Name
        {
            get
            {
                return MultiLangModule.GetLangConfig(this._Name);
            }
        }

        /// <summary>
        /// 分组对应的父会存储到这里。如果没有父节点,则会把当前的节点保存进去
        /// </summary>
        public static Dictionary<int, TeamTargetListVO> dictParentVO = new Dictionary<int, TeamTargetListVO>() ;

        /// <summary>
        /// Empties the static parent map; it needs to run before the table is parsed again, or new
        /// rows would link to parent rows left over from the previous load.
        /// </summary>
        public static void Clear()
        {
            TeamTargetListVO.dictParentVO.Clear();
        }

        /// <summary>
        /// Uses the level-chosen data id as a map code for FuBenVO. Returns 0 when the id is not
        /// positive or no FuBenVO matches.
        /// </summary>
        public int Recommend
        {
            get
            {
                int id = GetDataId();
                if (id > 0)
                {
                    FuBenVO fubenVo = FuBenVO.GetFuBenVOByMapCode(id);
                    if (fubenVo != null)
                    {
                        return fubenVo.Recommend;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// 目标是否存在战斗按钮.有战斗按钮的情况会弹出战斗确认面板
        /// </summary>
        /// <returns></returns>
        public bool IsHaveFightButton()
        {
            // An empty Data means no button. Data with several '|' entries always counts as having
            // one. A single entry counts only if it converts to a positive number, so "0" gives
            // false.
            if (string.IsNullOrEmpty(Data))
            {
                return false;
            }
            else
            {
                if (!Data.Contains("|"))
                {
                    int id = 0;
                    id = (GameFramework.Global.SafeConvertToInt32(Data));
                    return id > 0;
                }
            }
            return true;
        }

        /// <summary>
        ///  在界面显示的时候使用.每次使用的时候需要传入地图
        /// </summary>
        /// <param name="mapCode"></param>
        public string ShowName(int mapCode,int BossID = 0)
        {
            // 如果不是TeamType=1 则显示name
            if (type != 1 && type != 37 && type != 39)
            {
                return Name;
            }
            else
            {
                // For type 1 the caller's map code names the target. Types 37 and 39 use the boss
                // team name when a BossID is given; otherwise Name is formatted with the current
                // map name.
                if (type == 1)
                {
                    // 取得地图名称
                    return SettingMapVO.GetMapNameByMapCode(mapCode);
                }
                else
                {
                    if ((type == 37 || type == 39) && BossID>0)
                    {
                        return BossInfoConfigVO.GetShowTeamName(BossID);
                    }
                    else
                    {
                        return string.Format(Name, GameFramework.Global.GetCurrentMapName());
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same type rules as the map-code overload, but takes the map and boss from
        /// team data. When none is passed, it falls back to the current copy team.
        /// </summary>
        public string ShowName(CopyTeamData teamData = null)
        {
            // 如果不是TeamType=1 则显示name
            if (type != 1 && type!= 37 && type != 39)
            {
                return Name;
            }
            else
            {
                if (teamData == null)
                {
                    teamData = TeamHotfixGameInterface.GetCurrentCopyTeamData();
                }

                // With no team at all, type 1 formats Name with the current map name, while 37 and
                // 39 show Name unformatted.
                if (teamData == null)
                {
                    if (type == 1)
                    {
                        // 取得地图名称
                        return string.Format(Name, GameFramework.Global.GetCurrentMapName());
                    }
                    else
                        return Name;
                }
                else
                {
                    CopyTeamMemberData leaderData = teamData.GetTeamLeaderCopyMemberTeamData();
                    if (type == 1)
                    {
                        if (leaderData != null)
                        {
                            MapGameMode mapMode = MapGameModeUtil.GetMapSceneUIClass(leaderData.MapCode);
                            // Only these four map modes show the leader's map name; any other mode
                            // shows the STR_TEAM_DES_15 text instead.
                            if (mapMode == MapGameMode.Normal || mapMode == MapGameMode.ZhanMengLingDi
                                || mapMode == MapGameMode.ShuiJingHuanJing || mapMode == MapGameMode.KFNormal)
                            {
                                return SettingMapVOLogic.GetMapNameByCode(leaderData.MapCode, false);
                            }
                            else
                                return GameFramework.Global.GetLang("STR_TEAM_DES_15");
                        }
                        else
                            return string.Format(Name, GameFramework.Global.GetCurrentMapName());
                    }
                    else
                    {
                        if ((type == 37 || type == 39) && teamData.BossID > 0)
                        {
                            return BossInfoConfigVO.GetShowTeamName(teamData.BossID);
                        }
                        else
                            return Name;
                    }
                }
            }
        }

        /// <summary>
        /// 创建队伍时使用
        /// </summary>
        public string CreateTeamShowName
        {
            get
            {
                // 如果不是TeamType=1 则显示name
                if (type == 1)
                {
                    CopyTeamMemberData leaderData = TeamHotfixGameInterface.GetTeamLeaderCopyMemberTeamData();
                    if (leaderData != null)
                    {
                        // Stricter than ShowName: here only the Normal map mode shows the leader's
                        // map name, and every other mode shows STR_TEAM_DES_15.
                        if (MapGameModeUtil.GetMapSceneUIClass(leaderData.MapCode) == MapGameMode.Normal)
                        {
                            return SettingMapVOLogic.GetMapNameByCode(leaderData.MapCode, false);
                        }
                        else
                            return GameFramework.Global.GetLang("STR_TEAM_DES_15");
                    }
                    else
                        return string.Format(Name, GameFramework.Global.GetCurrentMapName());
                }
                else
                    return Name;
            }
        }

        /// <summary>
        /// 创建队伍平台使用
        /// </summary>
        public string PlatformShowName
        {
            get
            {
                // 如果不是TeamType=1 则显示name
                if (type == 1)
                {
                    // The platform list shows no concrete map name for type 1 targets, only this
                    // text.
                    return GameFramework.Global.GetLang("STR_TEAM_DES_15");
                }
                else
                    return Name;
            }
        }

        public string NameStr
        {
            get
            {
                return Name;
            }
        }

        /// <summary>
        /// Group 121 ignores Data and asks the interface for an id keyed by this row's type. A
        /// single Data value is converted directly, and a '|' list is indexed by the level range
        /// that holds the role level. The result is 0 when Data is empty.
        /// </summary>
        public int GetDataId()
        {
            int dataInt = 0;
            if (Group == 121)//子酒馆（狼魂塔）根据level匹配到对应的数据ID
            {
                dataInt = WolfSoulForttHotfixGameInterface.GetFuBenIDByTeamType(type);
            }
            else if (!string.IsNullOrEmpty(Data))
            {
                if (!Data.Contains("|"))
                {
                    dataInt = GameFramework.Global.SafeConvertToInt32(Data);
                }
                else
                {
                    string[] arrData = Data.Split('|');
                    if (arrData != null && arrData.Length > 0)
                    {
                        int minLevel, maxLevel, index;
                        // index comes from the range in Level that holds the role level. When no
                        // range matches, or Level has no ranges, it stays 0 and the first Data
                        // entry is used.
                        GetMinMaxLevel(out minLevel, out maxLevel, out index);
                        // index is never negative, so this branch runs only when the matched range
                        // lies beyond the Data entries. Data "1001|1002" with Level
                        // "1,50|51,100|101,200" and role level 150 gives index 2, which logs the
                        // error and returns 0.
                        if (index >= 0 && index <  arrData.Length)
                        {
                            dataInt = GameFramework.Global.SafeConvertToInt32(arrData[index]);
                        }
                        else
                        {
                            ZalbeRia.Debug.LogError("策划表TeamTargetList.xml 有问题 id:" + this.ID + " Data的长度！=Level的长度", false, false);
                        }
                    }
                }
            }
            return dataInt;
        }

        /// <summary>
        /// 知道对应的等级范围
        /// </summary>
        /// <param name="minLevel"></param>
        /// <param name="maxLevel"></param>
        public void GetMinMaxLevel(out int minLevel, out int maxLevel, out int index)
        {
            // All outputs start at 0, which is also what callers get for an empty Level or for a
            // role level outside every range.
            minLevel = 0;
            maxLevel = 0;
            index = 0;
            if (string.IsNullOrEmpty(Level))
            {
                return;
            }
            // A Level without a comma, such as "30", gives 30 for both bounds and leaves index at
            // 0.
            if (!Level.Contains(","))
            {
                minLevel = maxLevel = GameFramework.Global.SafeConvertToInt32(Level);
                return;
            }
            // Reads the current role's level from global data, so the result changes as the player
            // levels up.
            int roleLv = GameFramework.Global.Data.roleData.Level;
            string[] arrLevel = Level.Split('|');
            for (int i = 0; i < arrLevel.Length; i++)
            {
                string[] bounds = arrLevel[i].Split(',');
                if (bounds != null && bounds.Length == 2)
                {
                    int min = GameFramework.Global.SafeConvertToInt32(bounds[0]);
                    int max = GameFramework.Global.SafeConvertToInt32(bounds[1]);
                    // Ranges are inclusive and the first match wins. With "1,50|51,100" and role
                    // level 60, the second part gives 51, 100 and index 1. Parts that do not split
                    // into exactly two values are skipped.
                    if (min <= roleLv && roleLv <= max)
                    {
                        minLevel = min;
                        maxLevel = max;
                        index = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 知道对应的等级范围
        /// </summary>
        /// <param name="minLevel"></param>
        /// <param name="maxLevel"></param>
        public void GetMinMaxLevel(out int minLevel, out int maxLevel, int currentPlayerLv)
        {
            // Parses Level the same way as the overload above, but matches the level passed in
            // instead of the role's level and does not report an index.
            minLevel = 0;
            maxLevel = 0;
            if (string.IsNullOrEmpty(Level))
            {
                return;
            }
            if (!Level.Contains(","))
            {
                minLevel = maxLevel = GameFramework.Global.SafeConvertToInt32(Level);
                return;
            }
            string[] arrLevel = Level.Split('|');
            for (int i = 0; i < arrLevel.Length; i++)
            {
                string[] bounds = arrLevel[i].Split(',');
                if (bounds != null && bounds.Length == 2)
                {
                    int min = GameFramework.Global.SafeConvertToInt32(bounds[0]);
                    int max = GameFramework.Global.SafeConvertToInt32(bounds[1]);
                    if (min <= currentPlayerLv && currentPlayerLv <= max)
                    {
                        minLevel = min;
                        maxLevel = max;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// A target is visible only when Show is non-zero, WarZoneTarget fits the platform, and the
        /// role level resolves to non-zero bounds.
        /// </summary>
        public bool IsCanShow(bool isKuaFuPlatform)
        {
            // 0 就是不显示
            if (Show == 0)
            {
                return false;
            }
            else
            {
                if (WarZoneTarget == 1)//1 为只有非跨服平台时才需要显示的
                {
                    if (isKuaFuPlatform)
                    {
                        return false;
                    }
                }
                else if (WarZoneTarget == 2)//2 为只有跨服平台上才需要显示的
                {
                    if (!isKuaFuPlatform)
                    {
                        return false;
                    }
                }

                int minLvl=0;
                int maxLevel=0;
                int index=0;
                GetMinMaxLevel(out minLvl, out maxLevel, out index);
                // Bounds of 0 and 0 come from an empty or zero Level or from a role level outside
                // every range, so such targets are hidden.
                if (minLvl == maxLevel && minLvl == 0)
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsKuaFuTeamTarget()
        {
            return WarZoneTarget == 2;
        }

        public bool IsSrcTeamTarget()
        {
            return WarZoneTarget == 1;
        }

        public static TeamTargetListVO GetDataByID(int id)
        {
            return ConfigVO<TeamTargetListVO>.Instance.GetData(id);
        }

        public static bool GetIsShowYB(int TeamTargetType)
        {   
            TeamTargetListVO vo = GetDataByType(TeamTargetType);
            if (vo != null)
            {
                return vo.ShowYB;
            }
            else
                return false;
        }

        public static TeamTargetListVO GetParentDataByGroupID(int groupid)
        {
            // Returns whichever row with this Group the enumeration yields first, without checking
            // isParent, or null if no row has that Group.
            var emitor = GetEnumrator();
            while (emitor.MoveNext())
            {
                if (emitor.Current.Value != null && emitor.Current.Value.Group == groupid)
                    return emitor.Current.Value;
            }
            return null;
        }
        public static TeamTargetListVO GetDataByType(int type)
        {
            // Scans the rows in order and returns the first with this type. It relies on type
            // being unique, as the field's comment requires.
            var emitor = GetEnumrator();
            while (emitor.MoveNext())
            {
                if (emitor.Current.Value != null && emitor.Current.Value.type == type)
                    return emitor.Current.Value;
            }
            return null;
        }

        public static int GetGroupByType(int type)
        {
            // Returns -1 when no row has this type.
            TeamTargetListVO vo = GetDataByType(type);
            if (vo != null)
            {
                return vo.Group;
            }
            else
                return -1;
        }

        /// <summary>
        /// 活动界面 打开的时候可以通过type 直接获取到ActivityID
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static ActivityVO GetActivityVOByType(int type)
        {
            TeamTargetListVO vo = GetDataByType(type);
            if (vo != null)
            {
                // A row without an ActivityID passes -1 to the activity lookup.
                return ConfigVO<ActivityVO>.Instance.GetData(vo.ActivityID);
            }
            else
                return null;
        }

        /// <summary>
        /// 根据活动ID获取
        /// </summary>
        /// <param name="activityId"></param>
        /// <returns></returns>
        public static TeamTargetListVO GetDataByActivityId(int activityId)
        {
            // Returns the first row with a matching ActivityID; rows that lack the attribute hold
            // -1.
            var emitor = GetEnumrator();
            while (emitor.MoveNext())
            {
                if (emitor.Current.Value != null && emitor.Current.Value.ActivityID == activityId)
                    return emitor.Current.Value;
            }
            return null;
        }

        public static Dictionary<int, TeamTargetListVO>.Enumerator GetEnumrator()
        {
            // Enumerates the loaded table dictionary directly; every scanning helper in this class
            // goes through it.
            return ConfigVO<TeamTargetListVO>.Instance.GetData().GetEnumerator();
        }

        public static int GetTeamTargetByFubenID(int FubenId)
        {
            var emitor = GetEnumrator();
            while (emitor.MoveNext())
            {
                // Converts the whole Data text and compares it with FubenId. Returns the matching
                // row's type, not its ID, and 0 when no row matches.
                if (emitor.Current.Value != null && GameFramework.Global.SafeConvertToInt32(emitor.Current.Value.Data) == FubenId)
                    return emitor.Current.Value.type;
            }
            return 0;
        }

        /// <summary>
        /// 专门给组队专用的排序
        /// </summary>
        public static List<TeamTargetListVO> GetSortAllVo()
        {
            List<TeamTargetListVO> list = ConfigVO<TeamTargetListVO>.Instance.GetDataList();
            // Sorts the returned list in place.
            list.Sort((a, b) =>
            {
                if (a == b)//一样就不移动了
                {
                    return 0;
                }
                else if (a.Group == b.Group)//Group一样使用组队内sort排序
                {
                    //如果a是父亲
                    if (a.ParentVo == null && b.ParentVo != null)
                    {
                        // Within one Group the parent row (null ParentVo) goes first, and the
                        // children follow by their own sort.
                        return -1;
                    }
                    else if (a.ParentVo != null && b.ParentVo == null)
                    {
                        return 1;
                    }
                    else
                        return (a.sort - b.sort);
                }
                else//不同Group  处于不同Group的  找到其parent 使用其 sort
                {
                    // Across Groups each row is ranked by its parent's sort, so groups whose
                    // parents have distinct sort values stay together. If parent A has sort 10 and
                    // parent B has sort 5, every row of B's group comes before any row of A's.
                    TeamTargetListVO targetsA = a.ParentVo;
                    if (targetsA == null)
                    {
                        targetsA = a;
                    }
                    TeamTargetListVO targetsB = b.ParentVo;
                    if (targetsB == null)
                    {
                        targetsB = b;
                    }
                    return (targetsA.sort - targetsB.sort);


                }
            });

            return list;
        }
    }

    /// <summary>
    /// 封装了一下 TeamTargetListVO
    /// </summary>
    public class TeamTargetItem
    {
        /// <summary>
        /// 实例化对象时候调用CreateTeamTargetItem
        /// </summary>
        public TeamTargetListVO Vo = new TeamTargetListVO();
        public string Name;
        public int DataId;
        public int MinLevel;
        public int MaxLevel;

        public bool IsMain = false;

        public List<TeamTargetItem> listSubItem;

        /// <summary>
        /// Copies the name, data id and level bounds at creation time, so they do not follow later
        /// changes to the role's level or the team leader. Returns null for a null row.
        /// </summary>
        public static TeamTargetItem CreateTeamTargetItem(TeamTargetListVO vo)
        {
            if (vo == null)
            {
                return null;
            }

            TeamTargetItem item = new TeamTargetItem();
            item.Vo = vo;
            item.Name = vo.CreateTeamShowName;
            item.DataId = vo.GetDataId();
            int index = 0;
            vo.GetMinMaxLevel(out item.MinLevel, out item.MaxLevel, out index);
            return item;
        }
    }
}
