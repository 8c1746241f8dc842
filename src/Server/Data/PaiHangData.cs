/*
 * Ranking data sent to clients: a ranking type with its entries and the viewer's own rank info,
 * plus small request and reply types for querying ranks and for the admire action. Each
 * PaiHangItemData holds a role's display data and an optional StrPara string. Two lazily parsed
 * properties without protobuf tags split StrPara into parallel lists of role IDs and strings.
 * Either property fills both caches on first use, after which both return the cached lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Server.Data;
using AldaRix;

namespace Server.Data
{
    [ProtoContract]
    public class PaiHangData
    {
        [ProtoMember(1)]
        public int PaiHangType;

        [ProtoMember(2)]
        public List<PaiHangItemData> PaiHangList = null;

        [ProtoMember(3)]
        public MyRankInfo myRankInfo = null;
    }
    [ProtoContract]
    public class MyRankInfo
    {
        [ProtoMember(1)]
        public List<long> HaveAdmiredPlayers = null;

        [ProtoMember(2)]
        public List<long> MyValues;

        [ProtoMember(3)]
        public int YesterdayRank;

        [ProtoMember(4)]
        public int MyRank;

        [ProtoMember(5)]
        public byte[] Param;
    }

    [ProtoContract]
    public class PaiHangItemData
    {
        [ProtoMember(1)]
        public long RoleID;

        [ProtoMember(2)]
        public long ShowParam1;

        [ProtoMember(3)]
        public int ShowParam2;

        [ProtoMember(4)]
        public int Occupation;

        [ProtoMember(5)]
        public int SchoolID;

        [ProtoMember(6)]
        public string RoleName;

        [ProtoMember(7)]
        public string FactionName = "";

        [ProtoMember(8)]
        public List<long> values;

        [ProtoMember(9)]
        public int ShowParam3;

        [ProtoMember(10)]
        public bool IsShowTouKui;

        [ProtoMember(11)]
        public string StrPara;

        #region 不序列化
        /// <summary>
        /// Cache shared with RoleIDList; both stay null until StrPara has been parsed, and neither
        /// carries a ProtoMember, so neither is serialized.
        /// </summary>
        private List<string> mStrList = null;
        /// <summary>
        /// Parses StrPara as semicolon-separated "id,text" pairs, e.g. "1001,A;1002,B" gives
        /// StrList ["A","B"] and RoleIDList [1001,1002]; entries without exactly one comma, such as
        /// "x" or "1,a,b", are skipped in both lists so their indexes stay aligned.
        /// </summary>
        public List<string> StrList
        {
            get
            {
                if (null != mStrList)
                {
                    return mStrList;
                }

                // With StrPara null or empty nothing is cached and null is returned, so this check
                // repeats on every access until StrPara gets a value.
                if(string.IsNullOrEmpty(StrPara))
                {
                    return mStrList;
                }

                string[] fields = StrPara.Split(';');
                if (null != fields && fields.Length > 0)
                {
                    // Both lists are created here, so a later RoleIDList read returns this result
                    // instead of parsing again; a change to StrPara afterwards is not reflected in
                    // either list.
                    mStrList = new List<string>();
                    mRoleIDList = new List<long>();

                    foreach (var item in fields)
                    {
                        var sinfo = item.Split(',');
                        if (null != sinfo && sinfo.Length == 2)
                        {
                            mStrList.Add(sinfo[1]);
                            mRoleIDList.Add(ConvertExt.SafeConvertToInt64(sinfo[0]));
                        }
                    }
                }

                return mStrList;
            }
        }
        #endregion


        [ProtoMember(13)]
        public Fashion2DRoleData fashion;

        [ProtoMember(14)]
        public int IsStartUpVIP;

        [ProtoMember(15)]
        public long FactionID;

        [ProtoMember(16)]
        public List<int> ExtParam;

        [ProtoMember(17)]
        public int Sex;

        [ProtoMember(18)]
        public int SDKLoginPlatfrom;

        #region 不序列化
        private List<long> mRoleIDList = null;
        /// <summary>
        /// Mirror of StrList, with the same parsing, the same skipping rule and the same shared
        /// caches, but it returns the ID list; the two getters must parse identically or the lists
        /// could differ depending on which is read first.
        /// </summary>
        public List<long> RoleIDList
        {
            get
            {
                if (null != mRoleIDList)
                {
                    return mRoleIDList;
                }

                if (string.IsNullOrEmpty(StrPara))
                {
                    return mRoleIDList;
                }

                string[] fields = StrPara.Split(';');
                if (null != fields && fields.Length > 0)
                {
                    mStrList = new List<string>();
                    mRoleIDList = new List<long>();

                    foreach (var item in fields)
                    {
                        var sinfo = item.Split(',');
                        if (null != sinfo && sinfo.Length == 2)
                        {
                            mRoleIDList.Add(ConvertExt.SafeConvertToInt64(sinfo[0]));
                            mStrList.Add(sinfo[1]);                           
                        }
                    }
                }

                return mRoleIDList;
            }
        }
        #endregion

        [ProtoMember(19)]
        public byte[] Param = null;
    }

    [ProtoContract]
    public class CSPaiHangData
    {
        [ProtoMember(1)]
        public int PaiHangType;

        [ProtoMember(2)]
        public int custParam;
    }

    [ProtoContract]
    public class CSPaiHangStates
    {
        [ProtoMember(1)]
        public long roleID;
    }

    [ProtoContract]
    public class SCPaiHangStates
    {
        [ProtoMember(1)]
        public List<int> rankTypes;
    }

    /// <summary>
    /// Result of an admire action: error code, both role IDs, today's count, the target's running
    /// total, and a money type with two separate added amounts.
    /// </summary>
    [ProtoContract]
    public class SCAdmireResult
    {
        [ProtoMember(1)]
        public int ErrorCode;

        [ProtoMember(2)]
        public long MyRoleID;

        [ProtoMember(3)]
        public long TargetRoleID;

        [ProtoMember(4)]
        public int TodayAdmireCount;

        [ProtoMember(5)]
        public int TargetTotalRenQi;

        [ProtoMember(6)]
        public int MoneyType;

        [ProtoMember(7)]
        public long AddMoney;

        [ProtoMember(8)]
        public long AddMoneyBySameBH;
    }

}
