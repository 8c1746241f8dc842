/*
 * Defines the protobuf-net message contracts for achievement tabs, awards, achievement points,
 * sharing and world achievements, plus the AchievementInfo record that several of them carry in
 * lists. Most classes are plain field holders serialized by attribute. AchievementInfo and
 * SCNotifyAchievementComplete also implement a hand-written ProtoUtil encoding whose tag numbers
 * repeat their ProtoMember numbers. In those two, toBytes sizes every field before writing, and
 * fromBytes reads tagged fields until the consumed count reaches the given length; the
 * notification nests an AchievementInfo through ProtoUtil's object helpers. IsMeFinish compares an
 * achievement against the current role held in Global.Data.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using ProtoBuf;
using Mellalia.Contract;
using AldaRix;


namespace Server.Data
{
    //---------------------------成就-------------------
    [ProtoContract]
    public class CSGetAchievementParentTabInfo
    {
        [ProtoMember(1)]
        public Int32 tabId;
    }

    [ProtoContract]
    public class SCGetAchievementParentTabInfo
    {
        [ProtoMember(1)]
        public Dictionary<Int32, Int32> tabinfos = new Dictionary<int, int>();
        [ProtoMember(2)]
        public List<AchievementInfo> lastComplete = new List<AchievementInfo>();
        [ProtoMember(3)]
        public List<AchievementInfo> ReadyToComplete = new List<AchievementInfo>();
    }

    [ProtoContract]
    public class CSGetAchievementAward
    {
        [ProtoMember(1)]
        public Int32 tabId;
        /// <summary>
        /// Unlike the reply lists, achievementId has no initializer and is null on a new instance
        /// until assigned; sucessIds below is the same.
        /// </summary>
        [ProtoMember(2)]
        public List<Int32> achievementId;
    }

    [ProtoContract]
    public class SCGetAchievementAward
    {
        [ProtoMember(1)]
        public Int32 tabId;
        [ProtoMember(2)]
        public List<Int32> sucessIds;
        [ProtoMember(3)]
        public Int32 errorCode;
        [ProtoMember(4)]
        public List<AchievementInfo> newShow = new List<AchievementInfo>(); //可以显示成就
        [ProtoMember(5)]
        public int curPoint = 0; //当前成就点
    }

    [ProtoContract]
    public class AchievementPointInfo
    {
        [ProtoMember(1)]
        public Int32 id;//成就点id
        [ProtoMember(2)]
        public Int32 curValue;//成就点当前数值
        [ProtoMember(3)]
        public Int32 awardState;//成就点状态 0表示不能领取 1表示可以领取2 表示已领取
    }

    [ProtoContract]
    public class CSGetAchievementPointInfo
    {
    }

    [ProtoContract]
    public class SCGetAchievementPointInfo
    {
        [ProtoMember(1)]
        public Int64 roleId;
        [ProtoMember(2)]
        public List<int> infos; //成就点信息
    }

    [ProtoContract]
    public class CSGetAchievementPointAward
    {
        [ProtoMember(1)]
        public Int32 pointId; //其实和client是差不多的
    }

    [ProtoContract]
    public class SCGetAchievementPointAward
    {
        [ProtoMember(1)]
        public Int64 roleId;
        [ProtoMember(2)]
        public Int32 pointId;
        [ProtoMember(3)]
        public Int32 errcode;
    }

    //-------------------成就分享------------被分享者信息
    [ProtoContract]
    public class CSShareAchievement
    {
        [ProtoMember(1)]
        public Int64 roleId;
        [ProtoMember(2)]
        public Int32 achievement;
    }

    //------------------获取世界成就-------------------
    [ProtoContract]
    public class CSGetWorldAchievementInfo
    {
        [ProtoMember(1)]
        public Int32 tabid;
    }

    [ProtoContract]
    public class SCGetWorldAchievementInfo
    {
        [ProtoMember(1)]
        public Int64 roleid;
        [ProtoMember(2)]
        public Int32 tabid;
        [ProtoMember(3)]
        public List<AchievementInfo> worldInfos = new List<AchievementInfo>();
    }

    //------------------获得世界成就领奖-----------------
    [ProtoContract]
    public class CSGetWorldAchievementAward
    {
        [ProtoMember(1)]
        public Int32 worldAchievementId;
    }

    [ProtoContract]
    public class SCGetWorldAchievementAward
    {
        [ProtoMember(1)]
        public Int32 worldAchievementId;
        [ProtoMember(2)]
        public Int32 errorCode;
    }

    //--------------数据模型-----------------
    [ProtoContract]
    public class AchievementInfo : IProtoBuffDataEx
    {
        [ProtoMember(1)]
        public Int32 id;
        [ProtoMember(2)]
        public Int32 curValue;
        [ProtoMember(3)]//时间戳
        public Int64 sucTime;
        [ProtoMember(4)]
        public Int32 awardState;// 是否完成 领奖了
        [ProtoMember(5)]
        public String rolename;//达成者名称
        [ProtoMember(6)]
        public Int64 roleid; //达成者id 
        [ProtoMember(7)]
        public String info; //信息

        /// <summary>
        /// Returns true when roleid equals the current role's id. Otherwise info is read as a
        /// comma-separated list of role ids, and each entry is converted with SafeConvertToInt64
        /// and compared. For example, with current role 1002 and info "1001,1002", the second entry
        /// matches and the result is true. With roleid different and info null or empty, the result
        /// is false.
        /// </summary>
        public bool IsMeFinish()
        {
            Int64 my_roleid = Global.Data.roleData.RoleID;

            if (roleid == my_roleid)
                return true;
            else if(!string.IsNullOrEmpty(info))
            {
                string[] lines = info.Split(',');
                if(lines!=null && lines.Length>0)
                {
                    for(int i=0;i<lines.Length;++i)
                    {
                        if (lines[i].SafeConvertToInt64() == my_roleid)
                            return true;
                    }
                }
            }
            return false;
        }

        public bool IsReceiveReward()
        {
            // True only for awardState 1; any other value, including 0, gives false.
            return awardState == 1;
        }

        /// <summary>
        /// Fills the fields from data starting at offset and returns the index just past the last
        /// field read. Each ProtoUtil call advances startIndex and endIndex by reference. The loop
        /// stops once endIndex is no longer below count, so count bounds how much of the buffer is
        /// consumed. Tags absent from the data leave their field at its current value.
        /// </summary>
        public int fromBytes(Byte[] data, int offset, int count)
        {
            int startIndex = offset;
            int endIndex = 0;
            while (endIndex < count)
            {
                int tag = -1;
                int wireType = -1;
                // GetTag reads the next field key, yielding the tag and wire type that the
                // matching reader below needs to decode the value.
                ProtoUtil.GetTag(data, ref startIndex, ref tag, ref wireType, ref endIndex);
                switch (tag)
                {
                    case 1:
                        id = ProtoUtil.IntMemberFromBytes(data, wireType, ref startIndex, ref endIndex);
                        break;
                    case 2:
                        curValue = ProtoUtil.IntMemberFromBytes(data, wireType, ref startIndex, ref endIndex);
                        break;
                    case 3:
                        sucTime = ProtoUtil.LongMemberFromBytes(data, wireType, ref startIndex, ref endIndex);
                        break;
                    case 4:
                        awardState = ProtoUtil.IntMemberFromBytes(data, wireType, ref startIndex, ref endIndex);
                        break;
                    case 5:
                        rolename = ProtoUtil.StringMemberFromBytes(data, wireType, ref startIndex, ref endIndex);
                        break;
                    case 6:
                        roleid = ProtoUtil.LongMemberFromBytes(data, wireType, ref startIndex, ref endIndex);
                        break;
                    case 7:
                        info = ProtoUtil.StringMemberFromBytes(data, wireType, ref startIndex, ref endIndex);
                        break;
                    default:
                        // Any tag without a case throws, so a field added to the wire format must
                        // also get a case here, or every message carrying it fails to parse.
                        throw new Exception(tag + "error!!!");
                }
            }
            return startIndex;
        }

        /// <summary>
        /// Encodes the seven fields in tag order into an array allocated to the exact summed size.
        /// The size calls and write calls pass the same tag and default arguments, so each field is
        /// measured the way it is written. Changing one without the other makes the array too small
        /// or leaves unwritten bytes at its end.
        /// </summary>
        public byte[] toBytes()
        {
            int totalSize = 0;
            totalSize += ProtoUtil.GetIntSize(id, true, 1, true, 0);
            totalSize += ProtoUtil.GetIntSize(curValue, true, 2, true, 0);
            totalSize += ProtoUtil.GetLongSize(sucTime, true, 3, true, 0L);
            totalSize += ProtoUtil.GetIntSize(awardState, true, 4, true, 0);
            totalSize += ProtoUtil.GetStringSize(rolename, true, 5);
            totalSize += ProtoUtil.GetLongSize(roleid, true, 6, true, 0L);
            totalSize += ProtoUtil.GetStringSize(info, true, 7);
            byte[] data = new byte[totalSize];
            int curPos = 0;
            ProtoUtil.IntMemberToBytes(data, 1, ref curPos, id, true, 0);
            ProtoUtil.IntMemberToBytes(data, 2, ref curPos, curValue, true, 0);
            ProtoUtil.LongMemberToBytes(data, 3, ref curPos, sucTime, true, 0L);
            ProtoUtil.IntMemberToBytes(data, 4, ref curPos, awardState, true, 0);
            ProtoUtil.StringMemberToBytes(data, 5, ref curPos, rolename);
            ProtoUtil.LongMemberToBytes(data, 6, ref curPos, roleid, true, 0L);
            ProtoUtil.StringMemberToBytes(data, 7, ref curPos, info);
            return data;
        }

        /// <summary>
        /// Repeats the size sum from toBytes without allocating. It must stay in step with toBytes
        /// whenever a field is added or its arguments change.
        /// </summary>
        public int getBytesSize()
        {
            int totalSize = 0;
            totalSize += ProtoUtil.GetIntSize(id, true, 1, true, 0);
            totalSize += ProtoUtil.GetIntSize(curValue, true, 2, true, 0);
            totalSize += ProtoUtil.GetLongSize(sucTime, true, 3, true, 0L);
            totalSize += ProtoUtil.GetIntSize(awardState, true, 4, true, 0);
            totalSize += ProtoUtil.GetStringSize(rolename, true, 5);
            totalSize += ProtoUtil.GetLongSize(roleid, true, 6, true, 0L);
            totalSize += ProtoUtil.GetStringSize(info, true, 7);
            return totalSize;
        }
    }

    //---------通知完成 成就 包含tabid--------------

    [ProtoContract]
    public class SCNotifyAchievementComplete : IProtoBuffData
    {
        [ProtoMember(1)]
        public AchievementInfo info; //item的信息 移动proto
        [ProtoMember(2)]
        public int curPoint = 0; //当前成就点
        [ProtoMember(3)]
        public int isworld = 0;
        /// <summary>
        /// Works like AchievementInfo.fromBytes, except that tag 1 is decoded as a nested
        /// AchievementInfo through ObjectFromBytes; unknown tags throw in the same way.
        /// </summary>
        public int fromBytes(Byte[] data, int offset, int count)
        {
            int startIndex = offset;
            int endIndex = 0;

            while (endIndex < count)
            {
                int tag = -1;
                int wireType = -1;
                ProtoUtil.GetTag(data, ref startIndex, ref tag, ref wireType, ref endIndex);
                switch (tag)
                {
                    case 1:
                        info = ProtoUtil.ObjectFromBytes<AchievementInfo>(data, wireType, ref startIndex, ref endIndex);
                        break;
                    case 2:
                        curPoint = ProtoUtil.IntMemberFromBytes(data, wireType, ref startIndex, ref endIndex);
                        break;
                    case 3:
                        isworld = ProtoUtil.IntMemberFromBytes(data, wireType, ref startIndex, ref endIndex);
                        break;
                    default:
                        throw new Exception(tag + "error!!!");
                }
            }
            return startIndex;
        }

        public byte[] toBytes()
        {
            int totalSize = 0;
            // The nested info is sized with GetObjectSize before writing, so the single allocation
            // also covers the embedded message.
            totalSize += ProtoUtil.GetObjectSize<AchievementInfo>(info, true, 1);
            totalSize += ProtoUtil.GetIntSize(curPoint, true, 2, true, 0);
            totalSize += ProtoUtil.GetIntSize(isworld, true, 3, true, 0);
            byte[] data = new byte[totalSize];
            int curPos = 0;
            ProtoUtil.ObjectToBytes<AchievementInfo>(info, 1, ref curPos, data);
            ProtoUtil.IntMemberToBytes(data, 2, ref curPos, curPoint, true, 0);
            ProtoUtil.IntMemberToBytes(data, 3, ref curPos, isworld, true, 0);
            return data;
        }

        /// <summary>
        /// True only when isworld is 1; any other value counts as not world.
        /// </summary>
        public bool IsWorld()
        {
            return isworld == 1;
        }
    }
}
