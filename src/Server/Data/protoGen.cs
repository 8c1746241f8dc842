using System;
using System.Collections.Generic;
using ProtoBuf;
using Mellalia.Contract;

#if !__CLIENT__
namespace Server.Data
#else
namespace ProtoObject
#endif
{
//Server.Data
    [ProtoContract]
    public class LoadAlreadyDataReq
    {
        //角色ID
        [ProtoMember(1)]
        public long RoleID = 0;
        //其他角色ID
        [ProtoMember(2)]
        public long otherRoleID = 0;
    }
    [ProtoContract]
    public class MonsterData : IProtoBuffData
    {
        public MonsterData()
        {
        }
        //角色ID
        [ProtoMember(1)]
        public long RoleID = 0;
        //玩家姓名
        public string _Name;
        [ProtoMember(2)]
        public string RoleName
        {
            get
            {
                return _Name;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    if (value.Contains(";"))
                    {
                        _Name = value;
                        return;
                    }
                }

                _Name = AldaRix.GameLogic.MultiLangModule.FormatServerInfoMsg(value);
            }
        }
        //位置
        [ProtoMember(3)]
        public int PosX = 0;
        //位置
        [ProtoMember(4)]
        public int PosY = 0;
        //角色朝向
        [ProtoMember(5)]
        public int RoleDirection = 0;
        //生命力值
        [ProtoMember(6)]
        public double LifeV = 0;
        //最大生命力值
        [ProtoMember(7)]
        public double MaxLifeV = 0;
        //魔法力值
        [ProtoMember(8)]
        public double MagicV = 0;
        //最大魔法力值
        [ProtoMember(9)]
        public double MaxMagicV = 0;
        //宠物的主人的id
        [ProtoMember(10)]
        public long MasterRoleID = 0;
        //魔王之战中属于的阵营
        [ProtoMember(11)]
        public int BattleWitchSide = 0;
        //诞生时间
        [ProtoMember(12)]
        public long BirthTime = 0;
        //buff数据
        [ProtoMember(13)]
        public List<BuffData> BuffDataList;
        //buff状态显示
        [ProtoMember(14)]
        public long BuffStatus = 0;
        //buff效果
        [ProtoMember(15)]
        public long BuffEffects = 0;
        //属于的队伍
        [ProtoMember(16)]
        public long BelongTeamId = 0;
        //属于的玩家的名字
        [ProtoMember(17)]
        public string BelongRoleName = null;
        //宠物属于的玩家的名字
        [ProtoMember(18)]
        public string SummonAscription = null;
        //高度值
        [ProtoMember(19)]
        public int PosZ = 0;
        //道具ID
        [ProtoMember(20)]
        public int ExtensionID = 0;
        //怪物等级
        [ProtoMember(21)]
        public int Level = 1;
        //怪物所有阵营
        [ProtoMember(22)]
        public int Camp = 0;
        //临时阵营
        [ProtoMember(23)]
        public int TempCamp = 0;
        //出生时播放的魔法ID
        [ProtoMember(24)]
        public int BirthMagicId = 0;

        //所属军团id
        [ProtoMember(25)]
        public int LegionID = 0;

		//alive time
		[ProtoMember(26)]
		public long AliveSeconds = 0;
        

        public int fromBytes(byte[] data, int offset, int count)
        {
            int idx = offset;
            int alllen = 0;
            while (alllen < count)
            {
                int tag = -1;
                int wireType = -1;
                ProtoUtil.GetTag(data, ref idx, ref tag, ref wireType, ref alllen);
                switch (tag)
                {
                    case 1:
                        RoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 2:
                        RoleName = ProtoUtil.StringMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 3:
                        PosX = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 4:
                        PosY = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 5:
                        RoleDirection = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 6:
                        LifeV = ProtoUtil.DoubleMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 7:
                        MaxLifeV = ProtoUtil.DoubleMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 8:
                        MagicV = ProtoUtil.DoubleMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 9:
                        MaxMagicV = ProtoUtil.DoubleMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 10:
                        MasterRoleID = ProtoUtil.LongMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 11:
                        BattleWitchSide = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 12:
                        BirthTime = ProtoUtil.LongMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 13:
                        ProtoUtil.ListMemberFromBytes<BuffData>(ref this.BuffDataList, data, wireType, ref idx, ref alllen);
                        break;
                    case 14:
                        BuffStatus = ProtoUtil.LongMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 15:
                        BuffEffects = ProtoUtil.LongMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 16:
                        BelongTeamId = ProtoUtil.LongMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 17:
                        BelongRoleName = ProtoUtil.StringMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 18:
                        SummonAscription = ProtoUtil.StringMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 19:
                        PosZ = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 20:
                        ExtensionID = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 21:
                        Level = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 22:
                        Camp = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 23:
                        TempCamp = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 24:
                        BirthMagicId = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 25:
                        LegionID = ProtoUtil.IntMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    case 26:
                        AliveSeconds = ProtoUtil.LongMemberFromBytes(data, wireType, ref idx, ref alllen);
                        break;
                    default:
                        throw new ArgumentException("error!!!");
                }
            }
            return idx;
        }

        public byte[] toBytes()
        {
            int len = 0;
            len += ProtoUtil.GetLongSize(RoleID, true, 1, true, 0);
            len += ProtoUtil.GetStringSize(RoleName, true, 2);
            len += ProtoUtil.GetIntSize(PosX, true, 3, true, 0);
            len += ProtoUtil.GetIntSize(PosY, true, 4, true, 0);
            len += ProtoUtil.GetIntSize(RoleDirection, true, 5, true, 0);
            len += ProtoUtil.GetDoubleSize(LifeV, true, 6, true, 0);
            len += ProtoUtil.GetDoubleSize(MaxLifeV, true, 7, true, 0);
            len += ProtoUtil.GetDoubleSize(MagicV, true, 8, true, 0);
            len += ProtoUtil.GetDoubleSize(MaxMagicV, true, 9, true, 0);
            len += ProtoUtil.GetLongSize(MasterRoleID, true, 10, true, 0);
            len += ProtoUtil.GetIntSize(BattleWitchSide, true, 11, true, 0);
            len += ProtoUtil.GetLongSize(BirthTime, true, 12, true, 0);
            len += ProtoUtil.GetListBytesSize<BuffData>(BuffDataList, true, 13);
            len += ProtoUtil.GetLongSize(BuffStatus, true, 14, true, 0);
            len += ProtoUtil.GetLongSize(BuffEffects, true, 15, true, 0);
            len += ProtoUtil.GetLongSize(BelongTeamId, true, 16, true, 0);
            len += ProtoUtil.GetStringSize(BelongRoleName, true, 17);
            len += ProtoUtil.GetStringSize(SummonAscription, true, 18);
            len += ProtoUtil.GetIntSize(PosZ, true, 19, true, 0);
            len += ProtoUtil.GetIntSize(ExtensionID, true, 20, true, 0);
            len += ProtoUtil.GetIntSize(Level, true, 21, true, 0);
            len += ProtoUtil.GetIntSize(Camp, true, 22, true, 0);
            len += ProtoUtil.GetIntSize(TempCamp, true, 23, true, 0);
            len += ProtoUtil.GetIntSize(BirthMagicId, true, 24, true, 0);
            len += ProtoUtil.GetIntSize(LegionID, true, 25, true, 0);
			len += ProtoUtil.GetLongSize(AliveSeconds, true, 26, true, 0);
			
			byte[] data = new byte[len];
            int idx = 0;
            ProtoUtil.LongMemberToBytes(data, 1, ref idx, RoleID, true, 0);
            ProtoUtil.StringMemberToBytes(data, 2, ref idx, RoleName);
            ProtoUtil.IntMemberToBytes(data, 3, ref idx, PosX, true, 0);
            ProtoUtil.IntMemberToBytes(data, 4, ref idx, PosY, true, 0);
            ProtoUtil.IntMemberToBytes(data, 5, ref idx, RoleDirection, true, 0);
            ProtoUtil.DoubleMemberToBytes(data, 6, ref idx, LifeV, true, 0);
            ProtoUtil.DoubleMemberToBytes(data, 7, ref idx, MaxLifeV, true, 0);
            ProtoUtil.DoubleMemberToBytes(data, 8, ref idx, MagicV, true, 0);
            ProtoUtil.DoubleMemberToBytes(data, 9, ref idx, MaxMagicV, true, 0);
            ProtoUtil.LongMemberToBytes(data, 10, ref idx, MasterRoleID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 11, ref idx, BattleWitchSide, true, 0);
            ProtoUtil.LongMemberToBytes(data, 12, ref idx, BirthTime, true, 0);
            ProtoUtil.ListToBytes<BuffData>(BuffDataList, 13, ref idx, data);
            ProtoUtil.LongMemberToBytes(data, 14, ref idx, BuffStatus, true, 0);
            ProtoUtil.LongMemberToBytes(data, 15, ref idx, BuffEffects, true, 0);
            ProtoUtil.LongMemberToBytes(data, 16, ref idx, BelongTeamId, true, 0);
            ProtoUtil.StringMemberToBytes(data, 17, ref idx, BelongRoleName);
            ProtoUtil.StringMemberToBytes(data, 18, ref idx, SummonAscription);
            ProtoUtil.IntMemberToBytes(data, 19, ref idx, PosZ, true, 0);
            ProtoUtil.IntMemberToBytes(data, 20, ref idx, ExtensionID, true, 0);
            ProtoUtil.IntMemberToBytes(data, 21, ref idx, Level, true, 0);
            ProtoUtil.IntMemberToBytes(data, 22, ref idx, Camp, true, 0);
            ProtoUtil.IntMemberToBytes(data, 23, ref idx, TempCamp, true, 0);
            ProtoUtil.IntMemberToBytes(data, 24, ref idx, BirthMagicId, true, 0);
            ProtoUtil.IntMemberToBytes(data, 25, ref idx, LegionID, true, 0);
			ProtoUtil.LongMemberToBytes(data, 26, ref idx, AliveSeconds, true, 0);
			
			
			return data;
        }

        public void CopyFrom(MonsterData other)
        {
            RoleName = other.RoleName;
            PosX = other.PosX;
            PosY = other.PosY;
            RoleDirection = other.RoleDirection;
            RoleName = other.RoleName;
            LifeV = other.LifeV;
            MaxLifeV = other.MaxLifeV;
            MagicV = other.MagicV;
            MaxMagicV = other.MaxMagicV;
            MasterRoleID = other.MasterRoleID;
            BattleWitchSide = other.BattleWitchSide;
            BirthTime = other.BirthTime;
            BuffDataList = other.BuffDataList;
            BuffStatus = other.BuffStatus;
            BuffEffects = other.BuffEffects;
            BelongTeamId = other.BelongTeamId;
            BelongRoleName = other.BelongRoleName;
            SummonAscription = other.SummonAscription;
            PosZ = other.PosZ;
            ExtensionID = other.ExtensionID;
            Level = other.Level;
            Camp = other.Camp;
            TempCamp = other.TempCamp;
            BirthMagicId = other.BirthMagicId;
            LegionID = other.LegionID;
            AliveSeconds = other.AliveSeconds;
        }
    }
    /// <summary>
    /// 统一返回的复活结果信息
    /// </summary>
    [ProtoContract]
    public class SCRealiveData
    {
        //角色ID
        [ProtoMember(1)]
        public long RoleID = 0;
        //复活出生点的X坐标
        [ProtoMember(2)]
        public int PosX = 0;
        //复活的出生点的Y坐标
        [ProtoMember(3)]
        public int PosY = 0;
        //复活后的朝向
        [ProtoMember(4)]
        public int Direction = 0;
        //选【原地复活】后，角色满状态恢复后剩下的时间（单位：秒）。若角色不是倒计时复活，则不会下发该协议。
        [ProtoMember(5)]
        public int LeftTime = 0;
        //当无限鼓舞卡不足时，原地复活会出错。出错时会传出：61：没有复活卡。非0表示出错。
        [ProtoMember(6)]
        public int ErrorCode = 0;
        //是否客户端位置纠正
        [ProtoMember(7)]
        public int IsSituRealive = 0;
    }

    /// <summary>
    /// 复活请求信息
    /// </summary>
    [ProtoContract]
    public class CSRealiveData
    {
        //角色ID
        [ProtoMember(1)]
        public long RoleID = 0;
        //复活选项(0:常规复活,1:选【原地复活】,2.选[回城复活]  3.[副本外复活],4.客户端发过来的正常复活干掉服务端倒计时 5.plc脚本复活(플레이 도시 복귀 (플레이어 통과 처리)) 
        [ProtoMember(2)]
        public int reliveOption = 0;
        //复活选项(复活参数 例如复活点 地图不跳转是没有这参数 client传过来的)
        [ProtoMember(3)]
        public int birthIndex = 0;
    }
    //真实进地图
    [ProtoContract]
    public class CSRealLoginMapCopyReq
    {
        //roleId
        [ProtoMember(1)]
        public long roleId;
        //副本地图的ID
        [ProtoMember(2)]
        public int fuBenId;
    }
    [ProtoContract]
    public class SCFairyNameChangeBroadcast
    {
        [ProtoMember(1)]
        public long fairyRoleID;
        private string _name;
        [ProtoMember(2)]
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = AldaRix.GameLogic.MultiLangModule.FormatServerInfoMsg(value);
            }
        }
    }
    [ProtoContract]
    public class SCFairyLevChangeBroadcast
    {
        [ProtoMember(1)]
        public long fairyRoleID;
        [ProtoMember(2)]
        public int lev;
    }
//Server.Data
    [ProtoContract]
    public class MsgBagUnlockReq
    {
        //背包类型
        [ProtoMember(1)]
        public int m_type;
    }
    [ProtoContract]
    public class MsgBagResetReq
    {
        //背包类型
        [ProtoMember(1)]
        public int m_type;
    }
    [ProtoContract]
    public class MsgBagGoodsDataReq
    {
        //背包类型
        [ProtoMember(1)]
        public int m_type;
    }
    [ProtoContract]
    public class MsgBagGoodsMoveReq
    {
        //装备/背包栏位
        [ProtoMember(1)]
        public int m_src_type;
        //装备/背包栏位
        [ProtoMember(2)]
        public int m_dest_type = 0;
        //物品的唯一性ID
        [ProtoMember(3)]
        public long m_goodsDbId;
        //同一类物品的数量
        [ProtoMember(4)]
        public int m_goodsCount;
    }
    [ProtoContract]
    public class BagGridData
    {
        //操作的结果
        [ProtoMember(1)]
        public int ErrorCode = 0;
        //开放数量
        [ProtoMember(2)]
        public int OpenNum = 0;
        //使用数量
        [ProtoMember(3)]
        public int UseCount = 0;
        //栏位类型
        [ProtoMember(4)]
        public int BagType = 0;
        //开放时间点
        [ProtoMember(5)]
        public int OpenTick = 0;
    }
    [ProtoContract]
    public class MsgBagGoodsMoveRsp
    {
        //装备/背包栏位
        [ProtoMember(1)]
        public int m_src_type;
        //装备/背包栏位
        [ProtoMember(2)]
        public int m_dest_type = 0;
        //物品的唯一性ID
        [ProtoMember(3)]
        public long m_src_goodsDbId;
        //物品的唯一性ID
        [ProtoMember(4)]
        public long m_dest_goodsDbId;
        //同一类物品的数量
        [ProtoMember(5)]
        public int m_src_goodsCount;
        //同一类物品的数量
        [ProtoMember(6)]
        public int m_dest_goodsCount;
        //错误码（默认为0，不为0表示服务端执行失败了）
        [ProtoMember(7)]
        public int m_errorCode;
        //背包内物品位置索引
        [ProtoMember(8)]
        public int m_dest_index;
        //提示
        [ProtoMember(9)]
        public int m_notify;
    }
    [ProtoContract]
    public class BagGridDatas
    {
        [ProtoMember(1)]
        public List<int> m_bagList = new List<int>();
    }
    [ProtoContract]
    public class MsgBagGoodsMoveAll
    {
        //背包类别
        [ProtoMember(1)]
        public int m_src_type;
        //装备/背包栏位
        [ProtoMember(2)]
        public int m_dest_type;
    }
    [ProtoContract]
    public class SCMsgBagGoodsMoveAll
    {
        //错误码
        [ProtoMember(1)]
        public int errorCode;
        //装备/背包栏位
        [ProtoMember(2)]
        public int m_src_type;
        //装备/背包栏位
        [ProtoMember(3)]
        public int m_dest_type = 0;
        //物品数据库ids
        [ProtoMember(4)]
        public List<long> dbids;
    }
    [ProtoContract]
    public class MsgBagUnlockGridReq
    {
        //开放格子数量
        [ProtoMember(1)]
        public int m_count;
        //栏位类型
        [ProtoMember(2)]
        public int m_type;
        //使用钻石开格子
        [ProtoMember(3)]
        public int m_useDiamond;
    }
    [ProtoContract]
    public class MsgBagGridTickReq
    {
        //栏位类型
        [ProtoMember(1)]
        public int m_type;
        //是否请求  0 表示请求  1 表示查询使用钻石
        [ProtoMember(2)]
        public int mNone;
    }
    [ProtoContract]
    public class MsgBagGridTickRsp
    {
        //栏位类型
        [ProtoMember(1)]
        public int m_type;
        //开放时间点
        [ProtoMember(2)]
        public int m_openTick;
    }
    [ProtoContract]
    public class MsgBagGoodsDataRsp
    {
        [ProtoMember(1)]
        public List<GoodsData> GoodsDataList;
        [ProtoMember(2)]
        public BagGridData BagInfoData;
    }
    [ProtoContract]
    public class MsgBagGoodsDestoryRsp
    {
        //错误码（默认为0，不为0表示服务端执行失败了）
        [ProtoMember(1)]
        public int m_errorCode;
        //原因
        [ProtoMember(2)]
        public int m_reason;
        //栏位类型
        [ProtoMember(3)]
        public int m_type;
        //物品的唯一性ID
        [ProtoMember(4)]
        public long m_goodsDbId;
    }
    [ProtoContract]
    public class MsgBagGoodsUpdateRsp
    {
        //错误码（默认为0，不为0表示服务端执行失败了）
        [ProtoMember(1)]
        public int m_errorCode;
        //装备/背包栏位
        [ProtoMember(2)]
        public int m_type;
        [ProtoMember(3)]
        public GoodsData m_goodsData;
    }
    [ProtoContract]
    public class MsgBagGoodsSplitReq
    {
        //物品数据库ID
        [ProtoMember(1)]
        public long m_dbId;
        //栏位类型
        [ProtoMember(2)]
        public int m_type;
        //拆分数量
        [ProtoMember(3)]
        public int m_splitCount;
    }
    [ProtoContract]
    public class MsgBagGoodsSplitRsp
    {
        //错误码(默认为0，不为0表示服务端执行失败了）
        [ProtoMember(1)]
        public int m_errorCode;
        //物品数据库ID
        [ProtoMember(2)]
        public long m_dbId;
        //栏位类型
        [ProtoMember(3)]
        public int m_type;
        //拆分数量
        [ProtoMember(4)]
        public int m_splitCount;
        //拆分生成物品
        [ProtoMember(5)]
        public GoodsData m_splitNewGoodsData;
    }
    [ProtoContract]
    public class BagAccessSettingReq
    {
        //角色Id
        [ProtoMember(1)]
        public long roleID;
        //开启/关闭
        [ProtoMember(2)]
        public int @set;
    }
    [ProtoContract]
    public class BagAccessSettingRsp
    {
        //角色Id
        [ProtoMember(1)]
        public long roleID;
        //开启/关闭
        [ProtoMember(2)]
        public int @set;
    }
    [ProtoContract]
    public class OnekeyQuickSaleOut
    {
        //角色ID
        [ProtoMember(1)]
        public long roleID;
        //物品Quality:outQuality 物品RefineLev:outRefineLev
        [ProtoMember(2)]
        public int oType;
        //物品ID:变长字符串
        [ProtoMember(3)]
        public string goodsDbIds;
        //物品的数量:变长字符串
        [ProtoMember(4)]
        public string goodsCount;
        //叠加状态的背包:bagType
        [ProtoMember(5)]
        public int bagType;
    }
}
