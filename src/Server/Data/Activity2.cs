/*
 * Declares the protobuf-net message shapes for per-role activity state. The requests carry an
 * activity id, level ids or a list of ids, and the responses return role data, activity settings,
 * ranks, draw pools and overview entries. MRoleActivity is the shared role-state record: it is
 * embedded whole in the create, update, list-update, role-data and activity responses. The
 * narrower update messages carry only one level's award state or the custom string. The
 * ProtoMember numbers are the wire tags, so changing one breaks agreement with any peer or stored
 * data that uses the old number. Collections with an initializer come back as empty containers
 * when absent, and those without one come back null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Server.Tools;

namespace Server.Data
{
    /// <summary>
    /// Per-role state for one activity id, embedded in several messages below, so a field added
    /// here travels in all of them.
    /// </summary>
    [ProtoContract]
    public class MRoleActivity
    {
        [ProtoMember(1)]
        public int m_Id;
        [ProtoMember(2)]
        public DateTime m_beginDate;

        [ProtoMember(3)]
        public int m_awardState;
        [ProtoMember(4)]
        public int m_value;
        /// <summary>
        /// The level info and value dictionaries start empty rather than null, so code reading a
        /// freshly decoded record can enumerate them without a null check.
        /// </summary>
        [ProtoMember(5)]
        public Dictionary<int, MActivityRoleActivityLevelInfo> m_RoleActivityLevelInfos = new Dictionary<int, MActivityRoleActivityLevelInfo>();
        [ProtoMember(6)]
        public Dictionary<int, MRoleActivityValues> m_values = new Dictionary<int, MRoleActivityValues>();

        [ProtoMember(7)]
        public string m_custom = "";
    }

    /// <summary>
    /// Create and Update have identical fields and tags; only the message type tells the receiver
    /// which action is meant.
    /// </summary>
    [ProtoContract]
    public class MsgRoleActivityCreate
    {
        [ProtoMember(1)]
        public long m_roleID = 0;
        [ProtoMember(2)]
        public MRoleActivity m_data;
    }

    [ProtoContract]
    public class MsgRoleActivityUpdate
    {
        [ProtoMember(1)]
        public long m_roleID = 0;
        [ProtoMember(2)]
        public MRoleActivity m_data;
    }

    /// <summary>
    /// Carries one level's award state with the role and activity ids, so a single level can change
    /// without resending the whole MRoleActivity.
    /// </summary>
    [ProtoContract]
    public class MsgRoleActivityUpdateActivityLevel
    {
        [ProtoMember(1)]
        public long m_roleID = 0;
        [ProtoMember(2)]
        public int m_activityId;
        [ProtoMember(3)]
        public int m_ActivityLevelID;
        [ProtoMember(4)]
        public int m_awardState;

    }


    /// <summary>
    /// Carries only the custom string for one role and activity, in place of a full record update.
    /// </summary>
    [ProtoContract]
    public class MsgRoleActivityUpdateCustom
    {
        [ProtoMember(1)]
        public long m_roleID = 0;
        [ProtoMember(2)]
        public int m_activityId;
        [ProtoMember(3)]
        public string m_custom;

    }

    /// <summary>
    /// Sends many MRoleActivity records for one role at once; the list starts empty, so an empty
    /// update decodes to an empty list, not null.
    /// </summary>
    [ProtoContract]
    public class MsgRoleActivityListUpdate
    {
        [ProtoMember(1)]
        public long m_roleID = 0;
        [ProtoMember(2)]
        public List<MRoleActivity> m_list = new List<MRoleActivity>();
    }

    [ProtoContract]
    public class MsgMActivityReq
    {
        [ProtoMember(1)]
        public int m_Id;
    }

    [ProtoContract]
    public class MsgMActivityAwardReq
    {
        [ProtoMember(1)]
        public int m_Id;
        [ProtoMember(2)]
        public int m_ActivityLevelId;
    }

    /// <summary>
    /// m_ActivityLevelIds has no initializer, so when it is sent empty or left out it decodes as
    /// null and must be null-checked, unlike the red point id list below.
    /// </summary>
    [ProtoContract]
    public class MsgMActivityAwardsReq
    {
        [ProtoMember(1)]
        public int m_Id;

        [ProtoMember(2)]
        public List<int> m_ActivityLevelIds;

        [ProtoMember(3)]
        public int ActivityLevelId;
        [ProtoMember(4)]
        public int cout;
        
    }

    [ProtoContract]
    public class MsgMActivityRedPointReq
    {
        [ProtoMember(1)]
        public List<int> m_Ids = new List<int>();
    }

    /// <summary>
    /// Maps int keys to int values; the dictionary starts empty, so a response with no entries
    /// still decodes to a usable container.
    /// </summary>
    [ProtoContract]
    public class MsgMActivityRedPointRsp
    {
        [ProtoMember(1)]
        public Dictionary<int, int> m_redpoint = new Dictionary<int, int>();
    }

    /// <summary>
    /// Has no members, so it encodes to zero bytes and its type alone forms the request.
    /// </summary>
    [ProtoContract]
    public class MsgMActivityListReq
    {
    }

    [ProtoContract]
    public class MsgMActivityDateRsp
    {
        [ProtoMember(1)]
        public int m_id;
        [ProtoMember(2)]
        public DateTime m_beginDate;

        [ProtoMember(3)]
        public DateTime m_endDate;
    }

    [ProtoContract]
    public class MsgMActivityAwardDrawReq
    {
        [ProtoMember(1)]
        public int m_Id;
    }

    /// <summary>
    /// m_error travels next to the ids, and the ids are only meaningful when the error field says
    /// so, which this type itself does not check.
    /// </summary>
    [ProtoContract]
    public class MsgMActivityAwardDrawRsp
    {
        [ProtoMember(1)]
        public int m_error;
        [ProtoMember(2)]
        public int m_Id;
        [ProtoMember(3)]
        public int m_awardId;
    }

    [ProtoContract]
    public class MsgMActivityRoleDataRsp
    {
        [ProtoMember(1)]
        public int m_error;
        [ProtoMember(2)]
        public MRoleActivity m_roleActivity;
    }

    [ProtoContract]
    public class MsgRankItem
    {
        [ProtoMember(1)]
        public int m_minValue;
        [ProtoMember(2)]
        public int m_displayRankValue;
        [ProtoMember(3)]
        public int m_displayMinValue;
        /// <summary>
        /// No initializer: an empty award list decodes as null.
        /// </summary>
        [ProtoMember(4)]
        public List<GoodsData> m_awards;
    }

    [ProtoContract]
    public class MsgActivityLevelItem
    {
        [ProtoMember(1)]
        public int ActID;
        [ProtoMember(2)]
        public int ID;
        [ProtoMember(3)]
        public int PreID;
        [ProtoMember(4)]
        public int FunctionID;
        [ProtoMember(5)]
        public int Type;
        [ProtoMember(6)]
        public int Condition1;
        [ProtoMember(7)]
        public int Condition2;
        [ProtoMember(8)]
        public string Condition3;
        [ProtoMember(9)]
        public string Condition4;
        [ProtoMember(10)]
        public string Name;
        [ProtoMember(11)]
        public string Description;
        /// <summary>
        /// Awards, like m_awards above, has no initializer and is null whenever it was empty or
        /// unset on the sending side.
        /// </summary>
        [ProtoMember(12)]
        public Dictionary<int, AwardDataSet> Awards;

        [ProtoMember(13)]
        public int redpoint;
    }

    /// <summary>
    /// Bundles activity settings, the role record, ranks, award goods, draw data, overview items
    /// and levels in one reply; none of its collections has an initializer, so each may be null
    /// after decoding.
    /// </summary>
    [ProtoContract]
    public class MsgMActivityRsp
    {
        [ProtoMember(1)]
        public MActivity m_activity;
        [ProtoMember(2)]
        public MRoleActivity m_roleActivity;
        [ProtoMember(3)]
        public int m_ret;
        [ProtoMember(4)]
        public Dictionary<int, MsgRankItem> m_ranks;
        [ProtoMember(5)]
        public Dictionary<int, AwardDataSet> m_awardsGoods;
        [ProtoMember(6)]
        public ActivityDrawData m_drawData;
        /// <summary>
        /// Set null explicitly; since protobuf writes nothing for an empty list, an empty list sent
        /// here also arrives as null.
        /// </summary>
        [ProtoMember(7)]
        public List<XMLDataOverviewItem> m_overviewData = null;
        [ProtoMember(8)]
        public Dictionary<int, MsgActivityLevelItem> m_ActivityLevels;
    }

    /// <summary>
    /// Both lists start empty, so a draw with no pool entries or records still decodes to empty
    /// lists.
    /// </summary>
    [ProtoContract]
    public class ActivityDrawData
    {
        [ProtoMember(1)]
        public List<ReturnAwardItem> m_drawPool = new List<ReturnAwardItem>();
        [ProtoMember(2)]
        public List<DrawRecord> m_drawRecords = new List<DrawRecord>();
    }

    [ProtoContract]
    public class DrawRecord
    {
        [ProtoMember(1)]
        public long m_roleId;
        [ProtoMember(2)]
        public string m_roleName;
        [ProtoMember(3)]
        public GoodsData m_goodsData;
    }

    [ProtoContract]
    public class XMLDataOverviewItem
    {
        [ProtoMember(1)]
        public int ActID;
        [ProtoMember(2)]
        public int ID;
        [ProtoMember(3)]
        public string Name;
        [ProtoMember(4)]
        public string Time;
        [ProtoMember(5)]
        public string Descrube;
        [ProtoMember(6)]
        public string Image;
        [ProtoMember(7)]
        public string Link;
        [ProtoMember(8)]
        public DateTime FromDate;
        [ProtoMember(9)]
        public DateTime ToDate;
        [ProtoMember(10)]
        public string SubLink;
    }

    /// <summary>
    /// The level id list starts empty and holds ids for the activity named by m_Id.
    /// </summary>
    [ProtoContract]
    public class CSMActivitySetRedPointCheckBox
    {
        [ProtoMember(1)]
        public int m_Id;

        [ProtoMember(2)]
        public List<int> m_ActivityLevelIds = new List<int>();
    }
}
