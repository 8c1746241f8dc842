/*
 * Declares the protobuf-net message types that the server and client exchange for NPC interaction,
 * sequence jumps, safe-area running, map changes, buffs, angle changes, PK mode, per-instance
 * progress and the gold-map copies. Most classes are plain field holders serialized through their
 * ProtoContract and ProtoMember attributes, and each ProtoMember number is that field's wire tag.
 * Changing a tag or a field's type breaks messages encoded by the other side. PassiveSkillSync
 * also implements IProtoBuffData with hand-written fromBytes and toBytes through ProtoUtil, and
 * those methods must keep the same tags as its attributes.
 */
using System.Collections.Generic;
using ProtoBuf;
using Mellalia.Contract;
using System.Xml.Serialization;

namespace Server.Data
{
    /// <summary>
    /// NpcID is an int here but a long in SCStartInteractRsp; both are varint-encoded, so a
    /// non-negative id keeps its value across the pair.
    /// </summary>
    [ProtoContract]
    public class CSStartInteractReq
    {
        //角色ID
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public int NpcID = 0;
        [ProtoMember(3)]
        public int MountID = 0;
    }

    [ProtoContract]
    public class SCStartInteractRsp
    {
        /// <summary>
        /// In this response errCode takes tag 1 and shifts roleId to tag 2, so request and response
        /// tags cannot be matched by position.
        /// </summary>
        [ProtoMember(1)]
        public int errCode = 0;
        //角色ID
        [ProtoMember(2)]
        public long roleId = 0;
        [ProtoMember(3)]
        public long NpcID = 0;
        [ProtoMember(4)]
        public int MountID = 0;
    }

    /// <summary>
    /// Carries sequnceId together with a SkipFlag and a timerId, all defaulting to 0.
    /// </summary>
    [ProtoContract]
    public class PlaySequnce
    {
        [ProtoMember(1)]
        public int sequnceId = 0;
        [ProtoMember(2)]
        public int SkipFlag = 0;
        [ProtoMember(3)]
        public int timerId = 0;
    }

    [ProtoContract]
    public class CSEndInteractReq
    {
        //角色ID
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public int NpcID = 0;
        [ProtoMember(3)]
        public int MountID = 0;
    }

    /// <summary>
    /// Has the same layout as SCStartInteractRsp tag for tag, including NpcID widened to long.
    /// </summary>
    [ProtoContract]
    public class SCEndInteractRsp
    {
        [ProtoMember(1)]
        public int errCode = 0;
        //角色ID
        [ProtoMember(2)]
        public long roleId = 0;
        [ProtoMember(3)]
        public long NpcID = 0;
        [ProtoMember(4)]
        public int MountID = 0;
    }

    [ProtoContract]
    public class JumpSequnceReq
    {
        //角色ID
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public int SequnceID = 0;
        [ProtoMember(3)]
        public int TimerID = 0;
    }

    /// <summary>
    /// Unlike the interact responses, roleId stays at tag 1 and errCode comes second, at tag 2.
    /// </summary>
    [ProtoContract]
    public class JumpSequnceRsp
    {
        //角色ID
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public int errCode = 0;
        [ProtoMember(3)]
        public int SequnceID = 0;
    }

    [ProtoContract]
    public class ClearBindNpc
    {
        //角色ID
        [ProtoMember(1)]
        public long roleId = 0;
    }

    [ProtoContract]
    public class SyncNpcTalkReq
    {
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public long NpcID = 0;
        [ProtoMember(3)]
        public int Option = 0;
    }

    /// <summary>
    /// Carries no roleId, while CSTaskReduceSpeedBuff has roleID instead of taskId; both have
    /// buffID at tag 2.
    /// </summary>
    [ProtoContract]
    public class CSTaskAddSpeedBuff
    {
        [ProtoMember(1)]
        public int taskId;

        [ProtoMember(2)]
        public int buffID;
    }


    [ProtoContract]
    public class CSTaskReduceSpeedBuff
    {
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public int buffID;
    }

    /// <summary>
    /// Reports its result in ret rather than errCode, and has no roleId field.
    /// </summary>
    [ProtoContract]
    public class SyncNpcTalkRsp
    {
        [ProtoMember(1)]
        public int ret = 0;
        [ProtoMember(2)]
        public long NpcID = 0;
        [ProtoMember(3)]
        public int Option = 0;
    }

    [ProtoContract]
    public class DailyPrestigeTaskCompleteRsp
    {
        [ProtoMember(1)]
        public int errCode;
        [ProtoMember(2)]
        public long roleID;
    }


    [ProtoContract]
    public class CSStartActionComp
    {
        [ProtoMember(1)]
        public long roleID = 0;
        [ProtoMember(2)]
        public int NpcID = 0;
        [ProtoMember(3)]
        public int MountID = 0;
    }

    [ProtoContract]
    public class LeaveMsg
    {
        [ProtoMember(1)]
        public long ID = 0;
        [ProtoMember(2)]
        public int GSpriteTypes = 0;
    }

    //安全区跑跳同步消息
    [ProtoContract]
    public class CSSafeAreaRunReq
    {
        /// <summary>
        /// CSSafeAreaRunReq and SCSafeAreaRunRsp share this roleId and runState layout tag for tag.
        /// </summary>
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public int runState = 0; 
    }

    [ProtoContract]
    public class SCSafeAreaRunRsp
    {
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public int runState = 0;
    }

    [ProtoContract]
    public class NotifyChangeMap
    {
        /// <summary>
        /// Carries seven values in a single message, so a map change needs only this one message.
        /// </summary>
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public int toMapCode = 0;
        [ProtoMember(3)]
        public int maxX = 0;
        [ProtoMember(4)]
        public int mapY = 0;
        [ProtoMember(5)]
        public int direction = 0;
        [ProtoMember(6)]
        public int relife = 0;
        [ProtoMember(7)]
        public int MapInstID = 0;
    }

    [ProtoContract]
    public class BuffRemoveReq
    {
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public int buffId = 0;
    }


    [ProtoContract]
    public class SCSchoolUpAddBuffRsp
    {
        [ProtoMember(1)]
        public int errCode;
        [ProtoMember(2)]
        public long roleId;
    }

    [ProtoContract]
    public class CSSchoolUpAddBuffReq
    {
        [ProtoMember(1)]
        public int buffID;

        [ProtoMember(2)]
        public long roleId;
    }
    [ProtoContract]
    public class RemoveDamageEntity
    {
        [ProtoMember(1)]
        public long objID = 0;
    }

    /// <summary>
    /// The request carries x and y with yAngle, while ChangeAngleRsp echoes only roleId and yAngle.
    /// </summary>
    [ProtoContract]
    public class ChangeAngleReq
    {
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public int x = 0;
        [ProtoMember(3)]
        public int y = 0;
        [ProtoMember(4)]
        public int yAngle = 0;
    }

    [ProtoContract]
    public class ChangeAngleRsp
    {
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public int yAngle = 0;
    }


    [ProtoContract]
    public class GetFubenBeginInfoReq
    {
        [ProtoMember(1)]
        public long roleId = 0;
    }

    [ProtoContract]
    public class GetFubenBeginInfoRsp
    {
        /// <summary>
        /// The killed and total counts come in pairs (normal at tags 5 and 6, boss at 7 and 8), so
        /// progress can be shown as killed out of total.
        /// </summary>
        [ProtoMember(1)]
        public long roleId = 0;
        [ProtoMember(2)]
        public int fubenID = 0;
        [ProtoMember(3)]
        public long startTicks = 0;
        [ProtoMember(4)]
        public long endTicks = 0;
        [ProtoMember(5)]
        public int killedNormalNum = 0;
        [ProtoMember(6)]
        public int totalNormalNum = 0;
        [ProtoMember(7)]
        public int killedBossNum = 0;
        [ProtoMember(8)]
        public int totalBossNum = 0;
		[ProtoMember(9)]
		public long nAwardValue;		
        /// <summary>
        /// HotFixBytes has no initializer, so it is null until a handler assigns it.
        /// </summary>
        [ProtoMember(10)]
        public byte[] HotFixBytes;
    }

    [ProtoContract]
    public class FubenObjInfoReq
    {
        [ProtoMember(1)]
        public long roleId = 0;

        // 副本是否已经结束
        [ProtoMember(2)]
        public int bOver = 0;
    }

    [ProtoContract]
    public class RemoveAreaList
    {
        [ProtoMember(1)]
        public long roleId = 0;
        /// <summary>
        /// list starts as an empty List&lt;int&gt; rather than null, so code can call Add on a new
        /// message without creating the list first.
        /// </summary>
        [ProtoMember(2)]
        public List<int> list = new List<int>();
    }

    [ProtoContract]
    public class NormaliShieldSync
    {
        [ProtoMember(1)]
        public long roleId;
        [ProtoMember(2)]
        public int curNormalShield;
    }

    [ProtoContract]
    public class PassiveSkillSync : IProtoBuffData
    {
        [ProtoMember(1)]
        public long roleId;
        [ProtoMember(2)]
        public int skillId;
        [ProtoMember(3)]
        public int type = 0;

        /// <summary>
        /// Parses count bytes of data starting at offset. Each pass reads one tag with GetTag, and
        /// the matching ProtoUtil reader moves nSize and flagSize forward. The loop stops once
        /// flagSize reaches count. A field whose tag is not found keeps its current value, such as
        /// type staying 0.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            // nSize is an absolute position in data, not a count, so the value returned is the
            // index just past the last byte read.
            int nSize = offset;
            
            int flagSize = 0;
            while (flagSize < count)
            {
                // nTag and nOffset are reset to -1 on every pass, so a value left over from the
                // previous field is never reused.
                int nTag = -1;
                int nOffset = -1;
                
                ProtoBuf.ProtoUtil.GetTag(data, ref nSize, ref nTag, ref nOffset, ref flagSize);
                switch (nTag)
                {
                    case 1:
                        roleId = ProtoUtil.LongMemberFromBytes(data, nOffset, ref nSize, ref flagSize);
                        break;
                        
                    case 2:
                        skillId = ProtoUtil.IntMemberFromBytes(data, nOffset, ref nSize, ref flagSize);
                        break;
                        
                    case 3:
                        type = ProtoUtil.IntMemberFromBytes(data, nOffset, ref nSize, ref flagSize);
                        break;
                }
            }
            return nSize;
        }
        
        /// <summary>
        /// Works in two passes. It first adds up the encoded size of each field to allocate an
        /// exact buffer, then writes the fields in tag order 1, 2, 3.
        /// </summary>
        public byte[] toBytes()
        {
            int nSize = 0;
            nSize += ProtoUtil.GetLongSize(roleId, true, 1, true, 0);
            nSize += ProtoUtil.GetIntSize(skillId, true, 2, true, 0);
            nSize += ProtoUtil.GetIntSize(type, true, 3, true, 0);
            
            // The buffer has no spare room, so adding a field needs both a size line above and a
            // matching write line below, with the same tag and arguments.
            byte[] buffer = new byte[nSize];
            int offset = 0;
            
            // The write calls repeat the same tag numbers and trailing arguments as the size
            // calls, so the bytes written match the size computed for the buffer.
            ProtoUtil.LongMemberToBytes(buffer, 1, ref offset, roleId, true, 0);
            ProtoUtil.IntMemberToBytes(buffer, 2, ref offset, skillId, true, 0);
            ProtoUtil.IntMemberToBytes(buffer, 3, ref offset, type, true, 0);
            
            return buffer;
        }
    }

    [ProtoContract]
    public class DayNightWeather
    {
        /// <summary>
        /// Keyed only by mapCode with no roleId, which makes the message about a map rather than a
        /// single role.
        /// </summary>
        [ProtoMember(1)]
        public int mapCode;
        [ProtoMember(2)]
        public int schemeID;
        [ProtoMember(3)]
        public int type;
    }

    [ProtoContract]
    public class ChangePKModeReq
    {
        /// <summary>
        /// ChangePKModeReq and ChangePKModeRsp have the same roleID and pkModeId layout.
        /// </summary>
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public int pkModeId;
    }

    [ProtoContract]
    public class ChangePKModeRsp
    {
        [ProtoMember(1)]
        public long roleID;

        [ProtoMember(2)]
        public int pkModeId;
    }

    public class GoldCastleData
    {
    }

    /// <summary>
    /// 金币地图副本的信息
    /// </summary>
    [ProtoContract]
    public class CSGoldMapCopyInfos
    {
        [ProtoMember(1)]
        public int temp;
    }

    [ProtoContract]
    public class SCGoldMapCopyInfos
    {
        /// <summary>
        /// Uses errorCode, not the errCode name used by most other responses here.
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public int passLayer;
        [ProtoMember(3)]
        public int canAttendTimes;
        [ProtoMember(4)]
        public int passRound;
        [ProtoMember(5)]
        public int lastFreeTimes;
    }



    /// <summary>
    /// 金币地图副本的结果
    /// </summary>
    [ProtoContract]
    public class SCGoldMapResult
    {
        /// <summary>
        /// isWin is a bool, which protobuf encodes as a varint of 0 or 1.
        /// </summary>
        [ProtoMember(1)]
        public bool isWin;
        [ProtoMember(2)]
        public int passLayer;
        [ProtoMember(3)]
        public int passRound;
        [ProtoMember(4)]
        public long jiesuanStartTime;

    }

    /// <summary>
    /// 清扫副本的结果
    /// </summary>
    [ProtoContract]
    public class SCCleanOutGoldMapCopy
    {
        /// <summary>
        /// Returns lastFreeTimes and canAttendTimes again after the clear, at tags 2 and 3, whereas
        /// SCGoldMapCopyInfos has them at tags 5 and 3.
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;
        [ProtoMember(2)]
        public int lastFreeTimes;
        [ProtoMember(3)]
        public int canAttendTimes;
    }

    [ProtoContract]
    public class CSEnterGoldMapCopy
    {
        /// <summary>
        /// IsDouble is an int rather than a bool, so any value, not just 0 or 1, can arrive.
        /// </summary>
        [ProtoMember(1)]
        public int fubenID;
        [ProtoMember(2)]
        public int IsDouble;
    }



}
