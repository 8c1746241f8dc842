/*
 * Declares protobuf-contract message and record classes that the server sends or stores. Five of
 * them (SurfaceData, ExtPropData, SurfaceDataList, CSGoodsData_Identify, SCGoodsData_Identify)
 * also carry hand-written fromBytes/toBytes codecs built on ProtoUtil. The other classes are plain
 * field holders serialized only through their ProtoMember attributes. Every hand codec follows one
 * scheme. Decoding moves a shared start/end cursor tag by tag, dispatches on the field number and
 * throws on any number it does not know. Encoding first sums per-field sizes, then allocates an
 * exact buffer and writes the fields in tag order.
 */
using AldaRix.GameFramework;
using System;
using System.Collections.Generic;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    #region 装备栏相关
    //位置数据表示
    [ProtoContract]
    public class SurfaceData : IProtoBuffDataEx
    {
        /// <summary>
        /// Tags 1–6 here must match the case labels in fromBytes and the field arguments in toBytes
        /// and getBytesSize, because the hand codec never reads these attributes.
        /// </summary>
        [ProtoMember(1)]
        public long rid = 0;
		[ProtoMember(2)]
        public int categoriy = 0;
		[ProtoMember(3)]
        public int state = 0;
		[ProtoMember(4)]
        public long goods_dbid = 0;
        [ProtoMember(5)]
        public int goodId = 0;
        [ProtoMember(6)]
        public int bagIndex;

        public SurfaceData() {}
        /// <summary>
        /// The type argument is stored in categoriy, and goods_dbid, goodId and bagIndex stay 0. An
        /// instance built here therefore reports isAvailable() false until goodId is set.
        /// </summary>
        public SurfaceData(long rid, int type, int state)
        {
            this.rid = rid;
            this.categoriy = type;
            this.state = state;
        }

        /// <summary>
        /// 是否是有效对象
        /// </summary>
        public bool isAvailable()
        {
            // Availability rests only on goodId; rid, state and goods_dbid are not consulted, so
            // an entry with goods_dbid set but goodId 0 still counts as unavailable.
            return goodId != 0;
        }

        #region Netty封包解包处理

        /// <summary>
        /// Decodes fields from data starting at offset until end reaches count. start is the
        /// absolute read position in data and end is compared against count, and both go by ref
        /// into every ProtoUtil call, which advance them. Fields may arrive in any order. A
        /// repeated tag overwrites the earlier value, and a field absent from the input keeps its
        /// current value instead of being reset.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int start = offset;
            int end = 0;

            while (end < count)
            {
                int fieldNumber = -1;
                int wireType = -1;
                // GetTag reads the next field key into fieldNumber and wireType; the wireType is
                // handed to the value reader so it decodes the matching wire format.
                ProtoUtil.GetTag(data, ref start, ref fieldNumber, ref wireType, ref end);
                switch (fieldNumber)
                {
                    case 1: //long rid
                        {
                            this.rid = ProtoUtil.LongMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 2: //int categoriy
                        {
                            this.categoriy = ProtoUtil.IntMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 3: //int state
                        {
                            this.state = ProtoUtil.IntMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 4: //long goods_dbid
                        {
                            this.goods_dbid = ProtoUtil.LongMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 5://int goodId
                        {
                            this.goodId = ProtoUtil.IntMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 6://int bagIndex
                        {
                            this.bagIndex = ProtoUtil.IntMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    // Any field number outside 1–6 aborts the whole decode with an exception
                    // instead of being skipped, so a sender that adds a tag needs this switch
                    // updated first.
                    default:
                        throw new Exception(fieldNumber + "error!!!");
                }
            }
            // Returns start, the absolute index in data past the last field read, not a length
            // counted from offset.
            return start;
        }

        public byte[] toBytes()
        {
            // Sizes are summed before allocating so the array has its final length. The size calls
            // here and in getBytesSize must use the same field numbers and values as the writes
            // below, so that the writes fill the buffer exactly.
            int totalLen = 0;
            totalLen += ProtoUtil.GetLongSize(this.rid, true, 1);
            totalLen += ProtoUtil.GetIntSize(this.categoriy, true, 2);
            totalLen += ProtoUtil.GetIntSize(this.state, true, 3);
            totalLen += ProtoUtil.GetLongSize(this.goods_dbid, true, 4);
            totalLen += ProtoUtil.GetIntSize(this.goodId, true, 5);
            totalLen += ProtoUtil.GetIntSize(this.bagIndex, true, 6);

            byte[] data = new byte[totalLen];
            int start = 0;

            // Fields are written in tag order 1–6, and each call advances start past what it
            // wrote.
            ProtoUtil.LongMemberToBytes(data, 1, ref start, this.rid);
            ProtoUtil.IntMemberToBytes(data, 2, ref start, this.categoriy);
            ProtoUtil.IntMemberToBytes(data, 3, ref start, this.state);
            ProtoUtil.LongMemberToBytes(data, 4, ref start, this.goods_dbid);
            ProtoUtil.IntMemberToBytes(data, 5, ref start, this.goodId);
            ProtoUtil.IntMemberToBytes(data, 6, ref start, this.bagIndex);

            return data;
        }

        /// <summary>
        /// Repeats the size sum from toBytes without allocating, so a caller can learn the encoded
        /// length up front. It must be changed together with toBytes whenever a field is added or
        /// altered.
        /// </summary>
        public int getBytesSize()
        {
            int totalLen = 0;
            totalLen += ProtoUtil.GetLongSize(this.rid, true, 1);
            totalLen += ProtoUtil.GetIntSize(this.categoriy, true, 2);
            totalLen += ProtoUtil.GetIntSize(this.state, true, 3);
            totalLen += ProtoUtil.GetLongSize(this.goods_dbid, true, 4);
            totalLen += ProtoUtil.GetIntSize(this.goodId, true, 5);
            totalLen += ProtoUtil.GetIntSize(this.bagIndex, true, 6);

            return totalLen;
        }
        #endregion
    }
    #endregion

    #region 扩展属性栏

    /// <summary>
    /// Holds one property id with its value, a combat-power figure and a display flag. Both doubles
    /// go through the double helpers, while the bool travels as an int.
    /// </summary>
    [ProtoContract]
    public class ExtPropData : IProtoBuffDataEx
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        [ProtoMember(1)]
        public int PropID = 0;

        /// <summary>
        /// 属性值
        /// </summary>
        [ProtoMember(2)]
        public double PropValue = 0.0;

        /// <summary>
        /// 战力
        /// </summary>
        [ProtoMember(3)]
        public double ZhanLi = 0.0;

        /// <summary>
        /// 是否不可隐藏(1显示0隐藏)
        /// </summary>
        [ProtoMember(4)]
        public bool isLock = false;

        public ExtPropData() { }
        /// <summary>
        /// ZhanLi and isLock keep their defaults of 0.0 and false.
        /// </summary>
        public ExtPropData(int propID, double propValue)
        {
            PropID = propID;
            PropValue = propValue;
        }

        #region Netty封包解包处理


        /// <summary>
        /// Uses the same cursor scheme as SurfaceData.fromBytes: start is the absolute position,
        /// end is compared with count, and the loop stops once end reaches count.
        /// </summary>
        public int fromBytes(byte[] data, int offset, int count)
        {
            int start = offset;
            int end = 0;

            while (end < count)
            {
                int fieldNumber = -1;
                int wireType = -1;
                ProtoUtil.GetTag(data, ref start, ref fieldNumber, ref wireType, ref end);
                switch (fieldNumber)
                {
                    case 1: //int PropID
                        {
                            this.PropID = ProtoUtil.IntMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 2: //double PropValue
                        {
                            this.PropValue = ProtoUtil.DoubleMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 3: //double ZhanLi
                        {
                            this.ZhanLi = ProtoUtil.DoubleMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 4: //bool isLock
                        {
                            // isLock arrives as an int and only exactly 1 maps to true, so 0, 2 or
                            // -1 all decode as false; toBytes only ever writes 1 or 0.
                            int nin = ProtoUtil.IntMemberFromBytes(data, wireType, ref start, ref end);
                            this.isLock = (nin == 1);
                        }
                        break;
                    default:
                        // Field numbers other than 1–4 throw, so extending this message needs
                        // every reader updated.
                        throw new Exception(fieldNumber + "error!!!");
                }
            }
            return start;
        }

        public byte[] toBytes()
        {
            int totalLen = 0;
            totalLen += ProtoUtil.GetIntSize(this.PropID, true, 1);
            totalLen += ProtoUtil.GetDoubleSize(this.PropValue, true, 2);
            totalLen += ProtoUtil.GetDoubleSize(this.ZhanLi, true, 3);
            // The bool is turned into 1 or 0 before sizing, and the write below uses the same
            // mapping so the size and the bytes agree.
            totalLen += ProtoUtil.GetIntSize(this.isLock ? 1 : 0, true, 4);

            byte[] data = new byte[totalLen];
            int start = 0;

            ProtoUtil.IntMemberToBytes(data, 1, ref start, this.PropID);
            ProtoUtil.DoubleMemberToBytes(data, 2, ref start, this.PropValue);
            ProtoUtil.DoubleMemberToBytes(data, 3, ref start, this.ZhanLi);
            ProtoUtil.IntMemberToBytes(data, 4, ref start, this.isLock ? 1 : 0);

            return data;
        }

        /// <summary>
        /// Mirrors the size sum in toBytes, including the 1/0 mapping of isLock.
        /// </summary>
        public int getBytesSize()
        {
            int totalLen = 0;
            totalLen += ProtoUtil.GetIntSize(this.PropID, true, 1);
            totalLen += ProtoUtil.GetDoubleSize(this.PropValue, true, 2);
            totalLen += ProtoUtil.GetDoubleSize(this.ZhanLi, true, 3);
            totalLen += ProtoUtil.GetIntSize(this.isLock ? 1 : 0, true, 4);

            return totalLen;
        }
        #endregion
    }
    #endregion

    #region 显示所有装备数据列表
    /// <summary>
    /// Wraps a list of SurfaceData as field 1 and hosts the error-code lookup. Unlike SurfaceData
    /// it implements IProtoBuffData and has no getBytesSize.
    /// </summary>
    [ProtoContract]
    public class SurfaceDataList : IProtoBuffData
    {
        /// <summary>
        /// 错误码转换为错误字符串
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetErrorStr(int code)
        {
            // The int is cast with no range check. A code with no case below, including one that
            // names no Surface_Error member, falls through, and the method returns string.Empty.
            Surface_Error rcode = (Surface_Error)code;
            string ErrorStr = string.Empty;
            switch (rcode)
            {
                // Each case fetches text by key through Global.GetLang. The keys mostly run in
                // enum order, but Setting_Ofen's key lies outside the run, so read the key table
                // rather than counting when a case is added.
                case Surface_Error.GoodsData_Error: ErrorStr = Global.GetLang("STR_102176"); break;
                case Surface_Error.Categoriy_Error: ErrorStr = Global.GetLang("STR_102177"); break;
                case Surface_Error.Surface_Error: ErrorStr = Global.GetLang("STR_102178"); break;
                case Surface_Error.Params_Error: ErrorStr = Global.GetLang("STR_102179"); break;
                case Surface_Error.Occupation_Error: ErrorStr = Global.GetLang("STR_102180"); break;
                case Surface_Error.Sex_Error: ErrorStr = Global.GetLang("STR_102181"); break;
                case Surface_Error.ZhuanShengLevel_Error: ErrorStr = Global.GetLang("STR_102182"); break;
                case Surface_Error.Level_Error: ErrorStr = Global.GetLang("STR_102183"); break;
                case Surface_Error.Lack_Strength: ErrorStr = Global.GetLang("STR_102184"); break;
                case Surface_Error.Lack_Intelligence: ErrorStr = Global.GetLang("STR_102185"); break;
                case Surface_Error.Lack_Dexterity: ErrorStr = Global.GetLang("STR_102186"); break;
                case Surface_Error.Lack_Constitution: ErrorStr = Global.GetLang("STR_102187"); break;
                case Surface_Error.GongNengOpen_Error: ErrorStr = Global.GetLang("STR_102188"); break;
                case Surface_Error.Using_Error: ErrorStr = Global.GetLang("STR_102189"); break;
                case Surface_Error.DB_Busy: ErrorStr = Global.GetLang("STR_102190"); break;
                case Surface_Error.OverTime_Error: ErrorStr = Global.GetLang("STR_102191"); break;
                case Surface_Error.SystemLevel_Error: ErrorStr = Global.GetLang("STR_102192"); break;
                case Surface_Error.Load_Repeat_Error: ErrorStr = Global.GetLang("STR_102193"); break;
                case Surface_Error.UnLoad_Cache_Error:  ErrorStr = Global.GetLang("STR_102194"); break;
                case Surface_Error.Bag_Full: ErrorStr = Global.GetLang("STR_102195"); break;
                case Surface_Error.Platfrom_Error:  ErrorStr = Global.GetLang("STR_102196"); break;
                case Surface_Error.Wing_NotOpen:  ErrorStr = Global.GetLang("STR_102197"); break;
                case Surface_Error.HunQi_NotOpen:  ErrorStr = Global.GetLang("STR_102198"); break;
                case Surface_Error.Load_Repeat: ErrorStr = Global.GetLang("STR_102199"); break;
                case Surface_Error.Setting_Ofen:  ErrorStr = Global.GetLang("STR_102117"); break;
                case Surface_Error.Setting_Equip_NoChange:  ErrorStr = Global.GetLang("STR_102200"); break;
            
            }
            return ErrorStr;
        }

        /// <summary>
        /// Starts as an empty list, so a fresh instance holds no entries rather than null.
        /// </summary>
        [ProtoMember(1)]
        public List<SurfaceData> surfaceList = new List<SurfaceData>();

        public int fromBytes(byte[] data, int offset, int count)
        {
            int start = offset;
            int end = 0;

            while (end < count)
            {
                int fieldNumber = -1;
                int wireType = -1;
                ProtoUtil.GetTag(data, ref start, ref fieldNumber, ref wireType, ref end);
                switch (fieldNumber)
                {
                    case 1: //List<SurfaceData> surfaceList
                        {
                            // The list goes by ref so the helper can add to it or replace it.
                            // Nothing here clears surfaceList before the call.
                            ProtoUtil.ListMemberFromBytes<SurfaceData>(ref this.surfaceList, data, wireType, ref start, ref end);
                        }
                        break;
                    default:
                        // Only field 1 is accepted; any other number throws.
                        throw new Exception(fieldNumber + "error!!!");
                }
            }
            return start;
        }

        public byte[] toBytes()
        {
            int totalLen = 0;
            // The whole list, as field 1, is sized by one helper call, and the buffer below is
            // allocated to that length.
            totalLen += ProtoUtil.GetListBytesSize<SurfaceData>(this.surfaceList, true, 1);

            byte[] data = new byte[totalLen];
            int start = 0;

            // ListToBytes returns the array to use. That returned reference, not the one allocated
            // above, becomes the result.
            data = ProtoUtil.ListToBytes<SurfaceData>(this.surfaceList, 1, ref start, data);

            return data;
        }
    }
    #endregion

    #region 装备鉴定
    /// <summary>
    /// Request holding a single long identifier. Its codec is the one-field case of the scheme
    /// above and has no getBytesSize.
    /// </summary>
    [ProtoContract]
    public class CSGoodsData_Identify : IProtoBuffData
    {
        [ProtoMember(1)]
        public long dbid;

        public int fromBytes(byte[] data, int offset, int count)
        {
            int start = offset;
            int end = 0;

            while (end < count)
            {
                int fieldNumber = -1;
                int wireType = -1;
                ProtoUtil.GetTag(data, ref start, ref fieldNumber, ref wireType, ref end);
                switch (fieldNumber)
                {
                    case 1: //long dbid
                        {
                            this.dbid = ProtoUtil.LongMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    default:
                        throw new Exception(fieldNumber + "error!!!");
                }
            }
            return start;
        }

        public byte[] toBytes()
        {
            int totalLen = 0;
            totalLen += ProtoUtil.GetLongSize(this.dbid, true, 1);
            byte[] data = new byte[totalLen];
            int start = 0;

            ProtoUtil.LongMemberToBytes(data, 1, ref start, this.dbid);

            return data;
        }
    }

    /// <summary>
    /// Reply with an error code, an id and item detail fields. The hand codec covers all six tags
    /// in both directions.
    /// </summary>
    [ProtoContract]
    public class SCGoodsData_Identify : IProtoBuffData
    {
        [ProtoMember(1)]
        public int errorCode;
        [ProtoMember(2)]
        public long dbid;//武器dbid
        [ProtoMember(3)]
        public Dictionary<long, double> ExcellenceDic = null;

        [ProtoMember(4)]
        public int EquipSuitGroupId = 0;

        [ProtoMember(5)]
        public string Jewellist = "";//附加宝石信息

        [ProtoMember(6)]
        public int Forge_Star = 0;//锻造星星

        public int fromBytes(byte[] data, int offset, int count)
        {
            int start = offset;
            int end = 0;

            while (end < count)
            {
                int fieldNumber = -1;
                int wireType = -1;
                ProtoUtil.GetTag(data, ref start, ref fieldNumber, ref wireType, ref end);
                switch (fieldNumber)
                {
                    case 1: //int errorCode
                        {
                            this.errorCode = ProtoUtil.IntMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 2://long dbid
                        {
                            this.dbid = ProtoUtil.LongMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 3: //Dictionary<long, double> ExcellenceDic;
                        {
                            // Unlike the scalar readers, this call also passes the field number 3
                            // and the message count along with the cursor.
                            ProtoUtil.DictionaryMemberFromBytes<long, double>(data, wireType, ref start, ref end, 3, count, ref this.ExcellenceDic);
                        }
                        break;
                    case 4: //int EquipSuitGroupId;
                        {
                            this.EquipSuitGroupId = ProtoUtil.IntMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 5: //string Jewellist;
                        {
                            // When field 5 is absent, Jewellist keeps its initial "".
                            this.Jewellist = ProtoUtil.StringMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    case 6: //int Forge_Star;
                        {
                            this.Forge_Star = ProtoUtil.IntMemberFromBytes(data, wireType, ref start, ref end);
                        }
                        break;
                    default:
                        throw new Exception(fieldNumber + "error!!!");
                }
            }
            return start;
        }

        public byte[] toBytes()
        {
            int totalLen = 0;
            totalLen += ProtoUtil.GetIntSize(this.errorCode, true, 1);
            totalLen += ProtoUtil.GetLongSize(this.dbid, true, 2);
            // The dictionary's size is added with tag 3, and the write below must use the same tag
            // so the totals agree.
            totalLen += ProtoUtil.GetDictionarySize(this.ExcellenceDic, true, 3);
            totalLen += ProtoUtil.GetIntSize(this.EquipSuitGroupId, true, 4);
            totalLen += ProtoUtil.GetStringSize(this.Jewellist, true, 5);
            totalLen += ProtoUtil.GetIntSize(this.Forge_Star, true, 6);

            byte[] data = new byte[totalLen];
            int start = 0;

            ProtoUtil.IntMemberToBytes(data, 1, ref start, this.errorCode);
            ProtoUtil.LongMemberToBytes(data, 2, ref start, this.dbid);
            ProtoUtil.DictionaryMemberToBytes(data, 3, ref start, this.ExcellenceDic);
            ProtoUtil.IntMemberToBytes(data, 4, ref start, this.EquipSuitGroupId);
            ProtoUtil.StringMemberToBytes(data, 5, ref start, this.Jewellist);
            ProtoUtil.IntMemberToBytes(data, 6, ref start, this.Forge_Star);

            return data;
        }
    }
    #endregion


    #region 附魂数据
    /// <summary>
    /// Plain record serialized only through its attributes. LuckValue is a byte, so it holds 0–255,
    /// and this class sets no tighter limit.
    /// </summary>
    [ProtoContract]
    public class MerLinBookData
    {
        /// <summary>
        /// 附魂ID
        /// </summary>
        [ProtoMember(1)]
        public int FuWenId = 0;

        /// <summary>
        /// 幸运值,百分比数值
        /// </summary>
        [ProtoMember(2)]
        public byte LuckValue = 0;
    }
    #endregion

    #region 魔魂数据部分

    /// <summary>
    /// Plain record of four ints, serialized only through its attributes, with no codec or logic.
    /// </summary>
    [ProtoContract]
    public class MohunProperty
    {
        #region 魔魂升级
        [ProtoMember(1)]
        public int mohunlevel = 0;
        [ProtoMember(2)]
        public int costqifu = 0;

        #region
        [ProtoMember(3)]
        public int vipsale_day = 0;				//每天限购，第几天，

        [ProtoMember(4)]
        public int vipsale_count = 0;			//每天限购，购买数量
        #endregion
        #endregion
    }
    #endregion

    #region 新坐骑系统（2015/3/2）
    /// <summary>
    /// Mount record that stores its flags and small counters as bytes; isRide gives a bool view
    /// over riding.
    /// </summary>
    [ProtoContract]
    public class MountsData
    {

        /// <summary>
        /// 坐骑id
        /// </summary>
        [ProtoMember(1)]
        public int MountsId = 0;

        /// <summary>
        /// 炼魂等级
        /// </summary>
        [ProtoMember(2)]
        public byte Level = 0;

        /// <summary>
        /// 是否使用,1是在使用;0:没有使用
        /// </summary>
        [ProtoMember(3)]
        public byte IsUse = 0;

        /// <summary>
        /// 到期时间
        /// </summary>
        [ProtoMember(4)]
        public long Time = 0;

        /// <summary>
        /// 是否骑乘
        /// 0：没有，1：骑乘
        /// </summary>
        [ProtoMember(5)]
        public byte riding = 0;

        /// <summary>
        /// 进阶
        /// </summary>
        [ProtoMember(6)]
        public byte Rank = 0;

        /// <summary>
        /// 星级
        /// </summary>
        [ProtoMember(7)]
        public byte Star = 0;

        /// <summary>
        /// 进阶经验
        /// </summary>
        [ProtoMember(8)]
        public int RankUpExp = 0;

        /// <summary>
        /// 星级经验
        /// </summary>
        [ProtoMember(9)]
        public int StarUpExp = 0;

        /// <summary>
        /// 是否骑乘
        /// 0：没有，1：骑乘
        /// </summary>
        public bool isRide
        {
            get
            {
                // Any nonzero riding reads as true, while the setter below only ever stores 1 or
                // 0.
                return this.riding == 0 ? false : true;
            }
            set
            {
                if (value)
                    this.riding = 1;
                else
                    this.riding = 0;
            }
        }

        /// <summary>
        /// Copies seven fields by value and leaves RankUpExp and StarUpExp as they were on this
        /// instance. A null data throws NullReferenceException at the first read.
        /// </summary>
        public void Copy(MountsData data)
        {
            this.MountsId = data.MountsId;
            this.Level = data.Level;
            this.IsUse = data.IsUse;
            this.riding = data.riding;
            this.Time = data.Time;
            this.Rank = data.Rank;
            this.Star = data.Star;
        }
    }

    /// <summary>
    /// 坐骑
    /// </summary>
    [ProtoContract]
    public class MountsDataV2
    {

        /// <summary>
        /// 坐骑数据库自增id
        /// </summary>
        [ProtoMember(1)]
        public long DbID = 0;


        /// <summary>
        /// 坐骑ID
        /// </summary>
        [ProtoMember(2)]
        public int MountID = 0;

      
        /// <summary>
        /// Tag numbers follow the attributes, not declaration order: Level and LevelExp use 9 and
        /// 10 though declared before tag 3, and 11 and 12 follow 8. Renumbering changes the wire
        /// format, but reordering declarations does not. Level starts at 1 and EquipDeco at -1, and
        /// the other numbers start at 0.
        /// </summary>
        [ProtoMember(9)]
        public int Level = 1;

        /// <summary>
        /// 坐骑等级
        /// </summary>
        [ProtoMember(10)]
        public int LevelExp = 0;

        /// <summary>
        /// 是否使用,1是在使用;0:没有使用
        /// </summary>
        [ProtoMember(3)]
        public bool IsUse = false;

        /// <summary>
        /// 是否骑乘
        /// 0：没有，1：骑乘
        /// </summary>
        [ProtoMember(4)]
        public bool IsRiding = false;


        /// <summary>
        /// 星级经验
        /// </summary>
        [ProtoMember(5)]
        public int StarExp = 0;


        /// <summary>
        /// 星级升级失败次数
        /// </summary>
        [ProtoMember(6)]
        public int FailedNum = 0 ;


        /// <summary>
        /// 使用中坐骑皮肤ID
        /// 为0不时皮肤
        /// </summary>
        [ProtoMember(7)]
        public int UsingSkinID = 0 ;


        /// <summary>
        /// 坐骑拥有的皮肤集
        /// </summary>
        [ProtoMember(8)]
        public List<int> SkinIDs = new List<int>();


        /// <summary>
        /// 坐骑装备的装饰 -1：未装备
        /// </summary>
        [ProtoMember(11)]
        public int EquipDeco = -1;

        /// <summary>
        /// 坐骑皮肤时效戮
        /// </summary>
        [ProtoMember(12)]
        public List<string> SkinGainTimes = new List<string>();

        /// <summary>
        /// SkinIDs and SkinGainTimes are copied into new lists, so skin changes on the clone do not
        /// show in the source.
        /// </summary>
        public MountsDataV2 Clone() {
            // Builds a fresh object and copies all twelve fields. Value fields are copied
            // directly, so later changes to this mount's numbers or flags never reach the clone.
            MountsDataV2 rsp = new MountsDataV2();
            rsp.DbID =DbID;
            rsp.MountID= MountID;
            rsp.IsUse= IsUse;
            rsp.IsRiding=IsRiding;
            rsp.StarExp = StarExp;
            rsp.FailedNum = FailedNum;
            rsp.UsingSkinID = UsingSkinID;
            // A null list stays null in the clone instead of becoming empty. The strings in
            // SkinGainTimes are shared, which has no effect because strings are immutable.
            rsp.SkinIDs= SkinIDs == null ? null : new List<int>(SkinIDs);
            rsp.SkinGainTimes = SkinGainTimes == null ? null : new List<string>(SkinGainTimes);
            rsp.Level = Level;
            rsp.LevelExp = LevelExp;
            rsp.EquipDeco =  EquipDeco;

            return rsp;
        }
    }


    /// <summary>
    /// Carries part of MountsDataV2's display state plus the owner's RoleId, with -1 in EquipDecoID
    /// for no decoration. Its tags are numbered independently: IsUse and IsRiding keep 3 and 4, but
    /// UsingSkinID is 5 here and 7 in MountsDataV2.
    /// </summary>
    [ProtoContract]
    public class MountsNotifyDataV2
    {


        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long RoleId = 0;


        /// <summary>
        /// 坐骑ID
        /// </summary>
        [ProtoMember(2)]
        public int MountID = 0;


        /// <summary>
        /// 是否使用,1是在使用;0:没有使用
        /// </summary>
        [ProtoMember(3)]
        public bool IsUse = false;

        /// <summary>
        /// 是否骑乘
        /// 0：没有，1：骑乘
        /// </summary>
        [ProtoMember(4)]
        public bool IsRiding = false;
        

        /// <summary>
        /// 使用中坐骑皮肤ID
        /// 为0不时皮肤
        /// </summary>
        [ProtoMember(5)]
        public int UsingSkinID = 0;



        /// <summary>
        /// 坐骑装备的装饰 -1：未装备
        /// </summary>
        [ProtoMember(6)]
        public int EquipDecoID = -1;
    }


    #endregion

    #region NPC对话功能增加
        
    /// <summary>
    /// Uses auto-properties instead of fields. The ProtoMember attributes on them set the tags in
    /// the same way.
    /// </summary>
    [ProtoContract]
    public class NPCTaskState //只用于网络传输不存数据库
    {
        [ProtoMember(1)]
        public int NPCID
            { get; set; }
        [ProtoMember(2)]
        public int TaskState
            { get; set; }
    }    
    #endregion

    #region 修改支线任务状态接收
    /// <summary>
    /// Request holding one npc id as tag 1.
    /// </summary>
    [ProtoContract]
    public class CSNpcZhiXianFinishData
    {
        [ProtoMember(1)]
        public int npcId;
    }
    /// <summary>
    /// taskIds has no initializer, so it stays null until assigned; errorCode and npcId default to
    /// 0.
    /// </summary>
    [ProtoContract]
    public class SCNpcZhiXianFinishData
    {
        [ProtoMember(1)]
        public int errorCode;
        [ProtoMember(2)]
        public int npcId;
        [ProtoMember(3)]
        public List<int> taskIds;
    }
    #endregion

    #region NPC任务支线
    /// <summary>
    /// All int fields default to 0, and multiProgress has no initializer, so it is null until
    /// assigned.
    /// </summary>
    [ProtoContract]
    public class ModTaskRsp
    {
        /// <summary>
        /// 状态
        /// </summary>
        [ProtoMember(1)]
        public int state;

        /// <summary>
        /// 任务ID
        /// </summary>
        [ProtoMember(2)]
        public int taskID;

        /// <summary>
        /// 任务值1
        /// </summary>
        [ProtoMember(3)]
        public int taskVal1;

        /// <summary>
        /// 任务值2
        /// </summary>
        [ProtoMember(4)]
        public int taskVal2;

        /// <summary>
        /// 身上护送的NPC,用于刷新头顶头衔
        /// 预留参数
        /// </summary>
        [ProtoMember(5)]
        public int taskFocus;

        /// <summary>
        /// 场景品质
        /// </summary>
        [ProtoMember(6)]
        public int quality;

        /// <summary>
        /// 多倍任务和计数
        /// </summary>
        [ProtoMember(7)]
        public List<long> multiProgress;

    }
    #endregion

    #region npc状态改变
    /// <summary>
    /// npcID is a long here, while the other NPC messages in this document use int ids.
    /// </summary>
    [ProtoContract]
    public class UpdateNpcState //客户端请求协议
    {
        [ProtoMember(1)]
        public long npcID;
        [ProtoMember(2)]
        public int state;
    }
    #endregion

    #region PK值商城
    /// <summary>
    /// Request holding the npc id as tag 1.
    /// </summary>
    [ProtoContract]
    public class CSTakePKPointTask
    {
        /// <summary>
        /// 兑换的npcId
        /// </summary>
        [ProtoMember(1)]
        public int NpcID;
    }

    /// <summary>
    /// ErrorCode and TaskID default to 0 when unset.
    /// </summary>
    [ProtoContract]
    public class SCTakePKPointTask
    {
        [ProtoMember(1)]
        public int ErrorCode;

        [ProtoMember(2)]
        public int TaskID;
    }
    #endregion

    #region 背包消息的基本结构体
    /// <summary>
    /// Two counters for bag capacity and use; both start at 0, and this class does not relate them
    /// or limit them.
    /// </summary>
    [ProtoContract]
    public class PortableBagData
    {
        [ProtoMember(1)]
        public int ExtGridNum = 0;      //背包已经扩展的容量

        [ProtoMember(2)]
        public int GoodsUsedGridNum = 0;//已经被使用的格子数目
    }
    #endregion

}
