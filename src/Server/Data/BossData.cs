using System.Collections.Generic;
using ProtoBuf;


namespace Server.Data 
{
    #region 邻近玩家信息
    /// <summary>
    /// 玩家附近的人
    /// </summary>
    [ProtoContract]
    public class CSArroundPlayerInfos
    {
        /// <summary>
        /// Requesting role; the position fields below give where that role is.
        /// </summary>
        [ProtoMember(1)]
        public long RoleId;

        /// <summary>
        /// Together with mapInstID, identifies which map instance the query applies to.
        /// </summary>
        [ProtoMember(2)]
        public int MapCode;

        /// <summary>
        /// 角色所在位置
        /// </summary>
        [ProtoMember(3)]
        public int PosX;

        /// <summary>
        /// 角色所在位置
        /// </summary> 
        [ProtoMember(4)]
        public int PosY;

        /// <summary>
        /// 20150115, 地图实例ID
        /// </summary>
        [ProtoMember(5)]
        public int mapInstID;
    }

    /// <summary>
    /// Reply listing nearby player positions, plus the requester's own position.
    /// </summary>
    [ProtoContract]
    public class SCArroundPlayerInfos
    {
        [ProtoMember(1)]
        public long RoleId;

        /// <summary>
        /// Null when no nearby data is set.
        /// </summary>
        [ProtoMember(2)]
        public List<MapPlayerPosData> posDatas = null;

        /// <summary>
        /// 角色所在位置
        /// </summary>
        [ProtoMember(3)]
        public int PosX;

        /// <summary>
        /// 角色所在位置
        /// </summary>
        [ProtoMember(4)]
        public int PosY;
    }

    /// <summary>
    /// Query that asks, for each listed position on a map instance, which players are there.
    /// </summary>
    [ProtoContract]
    public class QueryPosPlayersReq
    {
        [ProtoMember(1)]
        public int MapCode;

        /// <summary>
        /// Each entry's PosX/PosY are the query points; the reply returns them again in
        /// PosClientInformations.pos.
        /// </summary>
        [ProtoMember(2)]
        public List<MapPlayerPosData> pos;

        /// <summary>
        /// 20150115, 地图实例ID
        /// </summary>
        [ProtoMember(3)]
        public int mapInstID;
    }

    /// <summary>
    /// 请求返回的所有数据，服务器询问到的所有粒子内角色信息
    /// </summary>
    [ProtoContract]
    public class QueryPosPlayersRsp
    {
        /// <summary>
        /// 不同切片信息
        /// </summary>
        [ProtoMember(1)]
        public List<PosClientInformations> informations;
    }

    /// <summary>
    /// 根据前端位置请求返回的对应客户端信息
    /// </summary>
    [ProtoContract]
    public class PosClientInformations
    {
        /// <summary>
        /// 角色所在位置
        /// </summary>
        [ProtoMember(1)]
        public MapPlayerPosData pos;

        /// <summary>
        /// 改位置下所有角色的数据
        /// </summary>
        [ProtoMember(2)]
        public List<MapPlayerPosData> datas;
    }

    /// <summary>
    /// 地图上玩家位置信息
    /// </summary>
    [ProtoContract]
    public class MapPlayerPosData
    {
        /// <summary>
        /// 角色所在位置的X坐标
        /// </summary>
        [ProtoMember(1)]
        public int PosX;

        /// <summary>
        /// 角色所在位置的Y坐标
        /// </summary>
        [ProtoMember(2)]
        public int PosY;

        /// <summary>
        /// 角色唯一ID
        /// </summary>
        [ProtoMember(3)]
        public long bhid;

        /// <summary>
        /// Copies the grid coordinates only and leaves bhid unchanged.
        /// </summary>
        public void SetData(AldaRix.Grid.Point point)
        {
            PosX = point.X;
            PosY = point.Y;
        }
    }
    #endregion

    #region 猎魔数据
    /// <summary>
    /// 猎魔数据，需要持久化
    /// </summary>
    [ProtoContract]
    public class LieMoData
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long roleID;

        /// <summary>
        /// 击杀怪物数量
        /// </summary>
        [ProtoMember(2)]
        public int KillMonsterNum;

        /// <summary>
        /// 领取精英怪物奖励次数
        /// </summary>
        [ProtoMember(3)]
        public int EliteAwardrNum;
    }
    #endregion

    #region 关卡数据，过关斩将
    /// <summary>
    /// 关卡数据
    /// </summary>
    [ProtoContract]
    public class DemonData
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public long rid ;

        /// <summary>
        /// 刷新剩余次数
        /// </summary>
        [ProtoMember(2)]
        public int challengetimes ;
    }
    #endregion

    #region 其他
    /// <summary>
    /// Shared result codes: 0 means success and every failure code is negative. New codes must take
    /// numbers not already used.
    /// </summary>
    public class ErrorCode_JingTong
    {
        /// <summary>
        /// 锻造经脉成功
        /// </summary>
        public const int Success = 0;

        /// <summary>
        /// 打造经脉参数错误
        /// </summary>
        public const int Params_Error = -1;

        /// <summary>
        /// 打造经脉资源不足
        /// </summary>
        public const int Lack_Res = -2;

        /// <summary>
        /// 锁定经脉物品不足
        /// </summary>
        public const int Lack_Item = -3;

        /// <summary>
        /// roleid和token不匹配
        /// </summary>
        public const int Token_Losed = -4;

        /// <summary>
        /// 数据库繁忙，请稍后重试
        /// </summary>
        public const int DB_Busy = -5;

        /// <summary>
        /// 功能未开启
        /// </summary>
        public const int GongNengOpen_Error = -6;

        /// <summary>
        /// 没有该经脉的数据
        /// </summary>
        public const int No_Data = -7;

        /// <summary>
        /// 没有找到对应的打造经脉配置
        /// </summary>
        public const int No_Config_Data = -8;

        /// <summary>
        /// 打造经脉数据出现异常
        /// </summary>
        public const int Data_Error = - 9;
    }
    #endregion

    #region 经脉数据
    /// <summary>
    /// 请求重铸经脉
    /// </summary>
    [ProtoContract]
    public class CSJingTongWash
    {
        /// <summary>
        /// Instance ID of the entry being rerolled; the reply echoes it back.
        /// </summary>
        [ProtoMember(1)]
        public long dbid;
    }

    /// <summary>
    /// 请求重铸经脉结果
    /// </summary>
    [ProtoContract]
    public class SCJingTongWash
    {
        /// <summary>
        /// Compared against ErrorCode_JingTong values.
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        /// <summary>
        /// Echoes the dbid from the request so the reply can be matched to it.
        /// </summary>
        [ProtoMember(2)]
        public long dbid;

        //经脉的数据
        [ProtoMember(3)]
        public EquipDevelopInfo jingTongInfo;
    }

    /// <summary>
    /// 操作经脉后确定结果
    /// </summary>
    [ProtoContract]
    public class CSJingTongResult
    {
        //操作的经脉实例id
        [ProtoMember(1)]
        public long dbid;

        //0：确认新属性，1：放弃新属性
        [ProtoMember(2)]
        public int operateType;
    }

    /// <summary>
    /// 操作经脉后确定结果返回
    /// </summary>
    [ProtoContract]
    public class SCJingTongResult
    {
        /// <summary>
        /// Compared against ErrorCode_JingTong values.
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        //操作的经脉实例id
        [ProtoMember(2)]
        public long dbid;

        //0：确认新属性，1：放弃新属性
        [ProtoMember(3)]
        public int operateType;

        //属性规则id
        [ProtoMember(4)]
        public List<int> lockStates;
    }

    /// <summary>
    /// 玩家经脉信息返回给玩家
    /// </summary>
    [ProtoContract]
    public class SCEquipDevelopInfos
    {
        /// <summary>
        /// Full list of the player's entries.
        /// </summary>
        [ProtoMember(1)]
        public List<EquipDevelopInfo> infos;
    }

    /// <summary>
    /// 锁定经脉属性
    /// </summary>
    [ProtoContract]
    public class CSJingTongLock
    {
        //操作的经脉实例dbid
        [ProtoMember(1)]
        public long dbid;

        //属性行数,-1为锁定属性
        [ProtoMember(2)]
        public int index;
    }

    /// <summary>
    /// 锁定经脉属性返回
    /// </summary>
    [ProtoContract]
    public class SCJingTongLock
    {
        /// <summary>
        /// Compared against ErrorCode_JingTong values.
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        //操作的经脉实例dbid
        [ProtoMember(2)]
        public long dbid;

        //属性行数,-1为锁定属性
        [ProtoMember(3)]
        public int index;

        //锁定状态:0：未锁定；1：锁定
        [ProtoMember(4)]
        public int state;
    }
    #endregion 
}
