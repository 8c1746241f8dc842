using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// 合成数据
/// 说明：
///     1、具体项目中用到的数据信息服务器在之前开发就作定义了该信息，以下是针对该信息的部分
///      2、属性的结构
///          2（1）商城、淘宝相关，装备附加属性相关，强化制作的，装备更高星级的，宝瓶属性，宝石属性
///          2（2）祝福油的合成。BaseGoodsAttributeRule  Battle_Attrbute_Patch_Table 中的GoodsPatchRule字段列
///         2（3）Item_Template 强化属性基础物品表  StrengthenAttrString  属性栏位 StrengthenAttrValue 值栏位 StrengtheneType 属性倍增值 
/// </summary>

namespace Server.Data
{
    /// <summary>
    /// Result of a merge. mergeGoods lists the items consumed.
    /// </summary>
    [ProtoContract]
    public class GoodsMergeResult
    {
        /// <summary>
        /// 玩家属性
        /// </summary>
        [ProtoMember(1)]
        public long RoleID;

        /// <summary>
        /// 1，成功 2，祝福油不足 3，材料不足,4.钻石数量不足
        /// </summary>
        [ProtoMember(2)]
        public int Result;

        /// <summary>
        /// 物品的数据库ID
        /// </summary>
        [ProtoMember(3)]
        public long dbID;

        /// <summary>
        /// 合成物品的强化等级
        /// </summary>
        [ProtoMember(4)]
        public int forgeLevel;

        /// <summary>
        /// 消耗的物品
        /// </summary>
        [ProtoMember(5)]
        public List<GoodsData> mergeGoods;

        /// <summary>
        /// 是否第一次翅膀合成
        /// </summary>
        [ProtoMember(6)]
        public int IsFirstWingMerge = 0;
    }

    /// <summary>
    /// 合成消息
    /// </summary>
    [ProtoContract]
    public class MergeNewGoodsReq
    {
       
        /// <summary>
        /// 玩家属性
        /// </summary>
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 合成物品的属性ID
        /// </summary>
        [ProtoMember(2)]
        public int mergeItemID;

        /// <summary>
        /// 合成幸运符的ID
        /// </summary>
        [ProtoMember(3)]
        public int luckyGoodsID;

        /// <summary>
        /// 翅膀的DBID
        /// </summary>
        [ProtoMember(4)]
        public long WingDBID;
        /// <summary>
        /// 晶石的DBID
        /// </summary>
        [ProtoMember(5)]
        public long crystalDBID;
        /// <summary>
		///优先使用绑定道具数量
		/// </summary>
		[ProtoMember(6)]
		public int useBindItemFirst;

        /// <summary>
        /// 合成数量
        /// </summary>
        [ProtoMember(7)]
        public int num;

        /// <summary>
        /// 是否允许使用钻石自动购买
        /// </summary>
        [ProtoMember(8)]
        public int useZuanShi;

        /// <summary>
        ///合成的类型（流水用）
        /// </summary>
        [ProtoMember(9)]
        public int mergeType;
        
    }

    #region 通用系统开启

    /// <summary>
    /// 客户端请求服务器的某个系统是否开启
    /// </summary>
    [ProtoContract]
    public class CSGetSystemOpenState
    {
        /// <summary>
        /// 玩家属性
        /// </summary>
        [ProtoMember(1)]
        public long RoleID;

        /// <summary>
        /// 系统ID
        /// </summary>
        [ProtoMember(2)]
        public int SystemID;
    }

    /// <summary>
    /// 服务器返回客户端的某个系统是否开启
    /// </summary>
    [ProtoContract]
    public class SCGetSystemOpenState
    {
        /// <summary>
        /// 玩家属性
        /// </summary>
        [ProtoMember(1)]
        public long RoleID;

        /// <summary>
        /// 错误码：-1 ，系统ID不合法
        /// </summary>
        [ProtoMember(2)]
        public int ErrCode;

        /// <summary>
        /// 系统ID
        /// </summary>
        [ProtoMember(3)]
        public int SystemID;

        /// <summary>
        /// 状态：0关闭；1开启；
        /// </summary>
        [ProtoMember(4)]
        public int State;
    }

    #endregion
}
