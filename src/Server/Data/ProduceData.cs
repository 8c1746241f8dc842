namespace Server.Data
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 错误码值
    /// </summary>
    public class ErrorCode_Produce
    {
        /// <summary>
        /// These values travel in the errorCode fields of the produce replies. Zero means success
        /// and every failure is negative. The numbers are not contiguous, so map each one
        /// explicitly rather than by range.
        /// </summary>
        public const int Success = 0;                                //操作成功
        public const int Params_Error = -1;                         //参数错误
        public const int Lack_Res = -2;                                 //核心道具不足
        public const int Lack_Item = -3;                                //材料道具不足
        public const int Token_Losed = -4;                              //与服务器端通讯失败
        public const int DB_Busy = -5;                                      //接口繁忙请稍后在试
        public const int GongNengOpen_Error = -6;                   //系统功能未开启
        public const int No_Data = -7;                                      //请求数据没有
        public const int No_Config_Data = -8;                       //没有配置数据
        public const int Data_Error = -9;                                   //处理数据出现问题，需要重启服务器
        public const int Lack_Bag = -11;                                    //请提升背包容量
        public const int Category_Error = -13;                          //相同类型的生产天赋已经领取，不可重复学习
        public const int FullLevel = -15;                                   //该天赋已经学习到满级
        public const int Full_Bag = -17;                                    //背包已满，请先清理出空间
        /// <summary>
        /// Codes from -1001 on sit far apart from the small negative codes. Keep them distinct when
        /// adding new ones.
        /// </summary>
        public const int Lack_Level = -1001;                            //生产等级不够
        public const int Active_Repeat = -1002;                     //重复领取
    }


    /// <summary>
    /// 物品道具信息
    /// </summary>
    [ProtoContract]
    public class GoodsInfo
    {
        /// <summary>
        /// 物品Id
        /// </summary>
        [ProtoMember(1)]
        public int GoodsID;

        /// <summary>
        /// 物品数量
        /// </summary>
        [ProtoMember(2)]
        public int Count;
    }


    /// <summary>
    /// 用户请求打造物品（无继承）
    /// </summary>
    [ProtoContract]
    public class CSProduceFormulaNone
    {
        /// <summary>
        /// 原材料物品一唯一ID
        /// </summary>
        [ProtoMember(1)]
        public Int64 materialItem1;

        /// <summary>
        /// 原材料物品二唯一ID
        /// </summary>
        [ProtoMember(2)]
        public Int64 materialItem2;

        /// <summary>
        /// 原材料物品三唯一ID
        /// </summary>
        [ProtoMember(3)]
        public Int64 materialItem3;
    }

    ///<summary>
    ///用户打造无继承物品的回复数据
    ///</summary>
    [ProtoContract]
    public class SCProcudeFormulaNone
    {
        /// <summary>
        /// 错误码 0是成功 其他是错误
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        /// <summary>
        /// 打造公式ID
        /// </summary>
        [ProtoMember(2)]
        public int formulaId;

        /// <summary>
        /// 原材料物品一id
        /// </summary>
        [ProtoMember(3)]
        public int materialItem1;

        /// <summary>
        /// 原材料物品二id
        /// </summary>
        [ProtoMember(4)]
        public int materialItem2;

        /// <summary>
        /// 原材料物品三id
        /// </summary>
        [ProtoMember(5)]
        public int materialItem3;

         /// <summary>
        /// 产出的物品Id
        /// </summary>
        [ProtoMember(6)]
        public int produce_goodsId;

        /// <summary>
        /// 产出的惊喜物品Id
        /// </summary>
        [ProtoMember(7)]
        public int special_goodsId;

        /// <summary>
        /// 当前幸运值
        /// </summary>
        [ProtoMember(8)]
        public int currLuckyValue;

        /// <summary>
        /// 当前打造等级
        /// </summary>
        [ProtoMember(9)]
        public ProduceLevel produceLevel;

        /// <summary>
        /// 是否是首次激活打造图鉴
        /// </summary>
        [ProtoMember(10)]
        public bool lifeFirstActive;

    }

    /// <summary>
    /// 用户请求打造物品
    /// </summary>
    [ProtoContract]
    public class CSProduceFormula
    {
        /// <summary>
        /// 打造公式子配方ID
        /// </summary>
        [ProtoMember(1)]
        public int childFormulaId;

        /// <summary>
        /// 打造数量
        /// </summary>
        [ProtoMember(2)]
        public int produceNum;
    }

    ///<summary>
    ///用户打造物品的回复数据
    ///</summary>
    [ProtoContract]
    public class SCProdudeFormula
    {
        /// <summary>
        /// 错误码 0是成功 其他是错误
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        /// <summary>
        /// 打造公式id
        /// </summary>
        [ProtoMember(2)]
        public int childFormulaId;

        /// <summary>
        /// 打造而来的物品信息
        /// </summary>
        [ProtoMember(3)]
        public List<GoodsInfo> produceItems;

        /// <summary>
        /// 当前打造等级
        /// </summary>
        [ProtoMember(4)]
        public ProduceLevel produceLevel;
    }

    /// <summary>
    /// 用户请求激活打造公式
    /// </summary>
    [ProtoContract]
    public class CSActiveFormula
    {
        /// <summary>
        /// 打造公式ID
        /// </summary>
        [ProtoMember(1)]
        public int formulaId;
    }

    /// <summary>
    /// 用户激活打造公式的回复数据
    /// </summary>
    [ProtoContract]
    public class SCActiveFormula
    {
        /// <summary>
        /// 错误码 0是成功 其他是错误
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        /// <summary>
        /// 打造公式id
        /// </summary>
        [ProtoMember(2)]
        public int formulaId;

        /// <summary>
        /// 激活打造公式的时间
        /// </summary>
        [ProtoMember(3)]
        public DateTime activeTime;
    }

    /// <summary>
    /// 用户请求记录、激活公式，打造等级等信息ok
    /// </summary>
    [ProtoContract]
    public class CSBuildInfos
    {
        /// <summary>
        /// 子类类型
        /// </summary>
        [ProtoMember(1)]
        public int symble;
    }

    /// <summary>
    /// 日志信息
    /// </summary>
    [ProtoContract]
    public class BuildLog
    {
        /// <summary>
        /// 公式id
        /// </summary>
        [ProtoMember(1)]
        public int formulaId;

        /// <summary>
        /// 原材料id
        /// </summary>
        [ProtoMember(2)]
        public int materialItem1;

        /// <summary>
        /// 原材料id
        /// </summary>
        [ProtoMember(3)]
        public int materialItem2;

        /// <summary>
        /// 原材料id
        /// </summary>
        [ProtoMember(4)]
        public int materialItem3;

        /// <summary>
        /// 产出物品id
        /// </summary>
        [ProtoMember(5)]
        public int productGoodsId;
    }

    ///<summary>
    ///用户记录激活公式，打造等级等信息的回复数据
    ///</summary>
    [ProtoContract]
    public class SCBuildInfos
    {
        /// <summary>
        /// 错误码 0是成功 其他是错误
        /// </summary>
        [ProtoMember(1)]
        public int errorCode = 0;

        /// <summary>
        /// 日志信息
        /// </summary>
        [ProtoMember(2)]
        public List<BuildLog> produceLogs;

        /// <summary>
        /// 激活的打造公式
        /// </summary>
        [ProtoMember(3)]
        public List<int> activeFormulaIds;

        /// <summary>
        /// 当前幸运值
        /// </summary>
        [ProtoMember(4)]
        public int currLuckyValue;

        /// <summary>
        /// 当前打造等级
        /// </summary>
        [ProtoMember(5)]
        public ProduceLevel produceLevel;
    }


    /// <summary>
    /// 用户打造图鉴信息
    /// </summary>
    [ProtoContract]
    public class SCTuJianInfo
    {
        /// <summary>
        /// 错误码 0是成功 其他是错误
        /// </summary>
        [ProtoMember(1)]
        public int errorCode = 0;

        /// <summary>
        /// 激活的打造公式及激活时间
        /// </summary>
        [ProtoMember(2)]
        public List<ProduceFormulaActiveInfo> activeFormulaInfos;

        /// <summary>
        /// 首次激活公式的玩家信息
        /// </summary>
        [ProtoMember(3)]
        public List<ProduceFormulaFirstInfo> firstActiveFormulaInfos;
    }

    /// <summary>
    /// 激活打造公式相关信息
    /// </summary>
    [ProtoContract]
    public class ProduceFormulaActiveInfo
    {
        /// <summary>
        /// 打造公式id
        /// </summary>
        [ProtoMember(1)]
        public int formulaId;

        /// <summary>
        /// 激活打造公式的时间
        /// </summary>
        [ProtoMember(2)]
        public DateTime activeTime;
    }

    /// <summary>
    /// 首次激活打造公式相关信息
    /// </summary>
    [ProtoContract]
    public class ProduceFormulaFirstInfo
    {
        /// <summary>
        /// 打造公式id
        /// </summary>
        [ProtoMember(1)]
        public int formulaId;

        /// <summary>
        /// 首次激活公式的玩家姓名
        /// </summary>
        [ProtoMember(2)]
        public string roleName;
    }


    /// <summary>
    /// 角色生产等级
    /// </summary>
    [ProtoContract]
    public class ProduceLevel
    {
        /// <summary>
        /// 熟练度
        /// </summary>
        [ProtoMember(1)]
        public int exp;

        /// <summary>
        /// 生产等级
        /// </summary>
        [ProtoMember(2)]
        public int level;
    }
}
