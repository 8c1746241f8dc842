/*
 * Protobuf contracts for the in-game shop: refresh responses holding item lists and sub-tab
 * tables, per-item shop entries with their goods configuration, direct-purchase mini entries and
 * the buy request. RespondFreshShopItemsData adds lookups over its lists: a sub-tab by ID, the
 * main tab from the first item, and items filtered by SalesID. ShopItemData combines the limits in
 * its ShopGoodsInfo with its own BuyTimes and LifeBuyTimes counters to pick one limit type, derive
 * the remaining count and build localized limit text. It also splits SpecialLabel on '|' into a
 * colour key and display text. Field tags define the wire format and must not be renumbered.
 */
using System;
using System.Collections.Generic;
using Mellalia.Contract;
using ProtoBuf;
using AldaRix.GameFramework;
using ZalbeRia;
using AldaRix.GameLogic;

namespace Server.Data
{
    /// <summary>
    /// 请求刷新商店数据
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class RespondFreshShopItemsData
    {
        /// 投放结果
        [ProtoBuf.ProtoMember(1)]
        public int nResult;
        /// 刷新时间
        [ProtoBuf.ProtoMember(2)]
        public long nFreshTime;
        /// 帮贡达到级别
        [ProtoBuf.ProtoMember(3)]
        public int nBangHuiLevel;
        /// 商店类型
        [ProtoBuf.ProtoMember(4)]
        public int nShopType;
        /// 刷新物品列表
        [ProtoBuf.ProtoMember(5)]
        public List<ShopItemData> shopItemDatas;

        /// <summary>
        /// Sub-tab table searched by GetSubTabDataByID and sent under tag 6;
        /// RespondFreshShopItemsByFenYeData below has no such field.
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public List<FenYeTableData> FenYeNames;

        #region 仙盟兑换
        /// 免费共飞翼能兑换的次数
        [ProtoBuf.ProtoMember(7)]
        public int FairyFreeNum;

        ///< 刷新的花费
        [ProtoBuf.ProtoMember(8)]
        public int FairyRefreshCost;
        /// <summary>
        /// 卡片刷新的次数
        /// </summary>
        [ProtoBuf.ProtoMember(9)]
        public int CardRefreshTimes;

        #endregion 仙盟兑换

        /// <summary>
        /// A linear scan that returns the first entry whose fenYeId equals inSubTabID. It returns
        /// null when the table is absent or nothing matches, so callers must handle null. With
        /// duplicate IDs, only the earliest entry is found.
        /// </summary>
        public FenYeTableData GetSubTabDataByID(int inSubTabID)
        {
            if (FenYeNames == null)
            {
                return null;
            }
            for (int i = 0; i < FenYeNames.Count; ++i)
            {
                if (FenYeNames[i].fenYeId == inSubTabID)
                {
                    return FenYeNames[i];
                }
            }

            return null;
        }

        //主tab数据，直接从第一个获得即可
        public int GetMainLabelID()
        {
            // Only the first item's TabID is read, so all items are treated as sharing one main
            // tab; a null or empty list yields -1.
            if (shopItemDatas != null && shopItemDatas.Count > 0)
            {
                return shopItemDatas[0].TabID;
            }
            return -1;
        }
        ///// <summary> 根据3阶label获取所有商品信息 </summary>
        public List<ShopItemData> GetGoodsListBySalesID(int inSalesID)
        {
            // A null list returns null, while a list with no match returns a new empty list, so
            // callers see these two cases differently.
            if (shopItemDatas == null)
            {
                return null;
            }
            List<ShopItemData> temp = new List<ShopItemData>();
            for (int i = 0; i < shopItemDatas.Count; ++i)
            {
                // Entries that are null or lack goodsInfo are skipped before SalesID is read, so
                // they never appear in the result.
                if (shopItemDatas[i] == null || shopItemDatas[i].goodsInfo == null)
                {
                    continue;
                }

                // Example: items with SalesID 3, 5, 3 and inSalesID 3 give a two-item list in the
                // original order.
                if (shopItemDatas[i].SalesID == inSalesID)
                {
                    temp.Add(shopItemDatas[i]);
                }
            }
            return temp;

        }
    }
    /// <summary>
    /// 请求刷新商店数据
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class RespondFreshShopItemsByFenYeData
    {
        /// 投放结果
        [ProtoBuf.ProtoMember(1)]
        public int nResult;

        /// 刷新时间
        [ProtoBuf.ProtoMember(2)]
        public long nFreshTime;

        /// 帮贡达到级别
        [ProtoBuf.ProtoMember(3)]
        public int nBangHuiLevel;

        /// 商店类型
        [ProtoBuf.ProtoMember(4)]
        public int nShopType;

        /// 刷新物品列表
        [ProtoBuf.ProtoMember(5)]
        public List<ShopItemData> shopItemDatas;

        #region 仙盟兑换
        /// 免费共飞翼能兑换的次数
        [ProtoBuf.ProtoMember(6)]
        public int FairyFreeNum;

        ///< 刷新的花费
        [ProtoBuf.ProtoMember(7)]
        public int FairyRefreshCost;

        #endregion 仙盟兑换
    }
    /// <summary>
    /// 商店分页数据表格
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class FenYeTableData
    {
        /// <summary>
        /// fenYeId is the key that GetSubTabDataByID matches against.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public int fenYeId;
        [ProtoBuf.ProtoMember(2)]
        public string fenYeName;
        [ProtoBuf.ProtoMember(3)]
        public string fenYeIcon;
        [ProtoBuf.ProtoMember(4)]
        public int ShowType;
        [ProtoBuf.ProtoMember(5)]
        public int Sort;
        [ProtoBuf.ProtoMember(6)]
        public string ShowModel;
        [ProtoBuf.ProtoMember(7)]
        public int SaleOutShow;
    }

    /// <summary>
    /// 商品物品数据信息
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class ShopItemData
    {
        /// <summary>
        /// 角色id
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public long RoleID = 0;

        /// <summary>
        /// 商店类型
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public int ShopType = 0;

        /// <summary>
        ///商品类型
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public int SalesID = 0;

        /// <summary>
        ///购买次数
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public int BuyTimes = 0;

        /// <summary>
        /// 类型tab ID
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public int TabID = 0;


        /// <summary>
        /// 分页tabID
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public int FenYeID = 0;

        /// <summary>
        /// 分店ID
        /// </summary>
        [ProtoBuf.ProtoMember(8)]
        public int PlacesID = 0;

        /// <summary>
        /// The mall strings at tags 9 to 12 and 14 start as empty strings, not null, so they stay
        /// empty when a message omits them.
        /// </summary>
        [ProtoBuf.ProtoMember(9)]
        public string JSMall = "";

        [ProtoBuf.ProtoMember(10)]
        public string FSMall = "";

        [ProtoBuf.ProtoMember(11)]
        public string GSMall = "";

        [ProtoBuf.ProtoMember(12)]
        public string SDMall = "";

        /// <summary>
        /// 子物品数据 如果这个子列表存在就证明 这条是一套 物品的数据
        /// </summary>
        public List<ShopItemData> mChildList = null;

        /// <summary>
        /// 商店物品编辑器数据
        /// </summary>
        [ProtoBuf.ProtoMember(13)]
        public ShopGoodsInfo goodsInfo = new ShopGoodsInfo();

        /// <summary>
        /// MJMall continues the mall strings at tag 14, after goodsInfo. mChildList above has no
        /// ProtoMember, so protobuf-net does not send it and it is only filled locally.
        /// </summary>
        [ProtoBuf.ProtoMember(14)]
        public string MJMall = "";

        /// <summary>
        /// Counts purchases against LifeBuyMaxNum. GetLimitBuyType compares against it, and
        /// GetAvailableCount subtracts it for the Life case.
        /// </summary>
        [ProtoBuf.ProtoMember(15)]
        public int LifeBuyTimes = 0;

        [ProtoBuf.ProtoMember(16)]
        public int Fashion3dAwake = 0;

        public void SetFashion3dAwake(int value)
        {
            this.Fashion3dAwake = value;
        }

        /// <summary>
        /// Adds to the periodic counter in place, and a negative argument lowers it. BuyTimes is
        /// what GetAvailableCount subtracts for Day, Week and Refresh limits.
        /// </summary>
        public void AddBuyTimes(int inBuyTimes)
        {
            this.BuyTimes += inBuyTimes;
        }

        /// <summary>
        /// Overwrites rather than adds, unlike AddBuyTimes, so the caller supplies the full
        /// lifetime total.
        /// </summary>
        public void SetLifeBuyTimes(int inLifeBuyTimes)
        {
            this.LifeBuyTimes = inLifeBuyTimes;
        }
        public int get_LifeBuyTimes
        {
            get
            {
                return this.LifeBuyTimes;
            }
        }

        /// <summary>
        /// Maps the chosen limit type to the matching ShopGoodsInfo count: WeekBuy, DayBuy,
        /// LifeBuyMaxNum or RefreshNum. None, or any other value, gives -1.
        /// </summary>
        public int GetLimitBuyNum()
        {
            switch (GetLimitBuyType())
            {
                case StoreLimitBuyType.Week:
                    return this.goodsInfo.WeekBuy;
                case StoreLimitBuyType.Day:
                    return this.goodsInfo.DayBuy;
                case StoreLimitBuyType.Life:
                    return this.goodsInfo.LifeBuyMaxNum;
                case StoreLimitBuyType.Refresh:
                    return this.goodsInfo.RefreshNum;
            }
            return -1;
        }
        /// <summary>
        /// A positive LifeBuyMaxNum takes priority. While lifetime purchases remain, a positive
        /// DayBuy, or else WeekBuy, is the active limit; once LifeBuyTimes reaches LifeBuyMaxNum,
        /// Life takes over. Without a lifetime cap, the order is Week, then Day, then Refresh.
        /// Example: LifeBuyMaxNum 5, DayBuy 2 and LifeBuyTimes 3 give Day; with LifeBuyTimes 5 the
        /// result is Life.
        /// </summary>
        public StoreLimitBuyType GetLimitBuyType()
        {
            if (this.goodsInfo.LifeBuyMaxNum > 0)
            {
                // DayBuy is checked before WeekBuy here, the reverse of the order used without a
                // lifetime cap, and RefreshNum is never considered on this branch.
                if (this.goodsInfo.DayBuy > 0)
                {
                    if (this.LifeBuyTimes < this.goodsInfo.LifeBuyMaxNum)
                    {
                        return StoreLimitBuyType.Day;
                    }
                    else
                    {
                        return StoreLimitBuyType.Life;
                    }
                }
                else if (this.goodsInfo.WeekBuy > 0)
                {
                    if (this.LifeBuyTimes < this.goodsInfo.LifeBuyMaxNum)
                    {
                        return StoreLimitBuyType.Week;
                    }
                    else
                    {
                        return StoreLimitBuyType.Life;
                    }
                }
                else//配表只能终身限购
                {
                    return StoreLimitBuyType.Life;
                }
            }
            else//设置了 日限购 周限购 刷新限购
            {
                // Zero or negative values, including the -1 written by SetNoLimit, count as no
                // limit; Week wins when several are positive.
                if (this.goodsInfo.WeekBuy > 0)
                {
                    return StoreLimitBuyType.Week;
                }
                if (this.goodsInfo.DayBuy > 0)
                {
                    return StoreLimitBuyType.Day;
                }
                if (this.goodsInfo.RefreshNum > 0)
                {
                    return StoreLimitBuyType.Refresh;
                }
            }
            // Reached only when there is no lifetime cap and no positive week, day or refresh
            // limit.
            return StoreLimitBuyType.None;
        }

        /// <summary>
        /// Setting every count to -1 makes GetLimitBuyType return None. GetLimitBuyNum and
        /// GetAvailableCount then give -1, and GetLimitText gives an empty string. The goodsInfo
        /// object itself is changed, so any other holder of it sees the change.
        /// </summary>
        public void SetNoLimit()
        {
            this.goodsInfo.LifeBuyMaxNum = -1;
            this.goodsInfo.WeekBuy = -1;
            this.goodsInfo.DayBuy = -1;
            this.goodsInfo.RefreshNum = -1;
        }

        /// <summary>
        /// Returns -1 for unlimited items; otherwise it returns the limit minus the matching
        /// counter, clamped at zero. Example: Life type with LifeBuyMaxNum 5 and LifeBuyTimes 7
        /// gives -2, which is clamped to 0 and logged. Day type with DayBuy 2 and BuyTimes 1 gives
        /// 1.
        /// </summary>
        public int GetAvailableCount()
        {
            if (GetLimitBuyType() == StoreLimitBuyType.None)
            {
                return -1;
            }
            int num = -1;
            // GetLimitBuyType is evaluated again here and inside GetLimitBuyNum rather than
            // cached. The result stays consistent within one call only while goodsInfo and
            // LifeBuyTimes are not changed meanwhile.
            if (GetLimitBuyType() == StoreLimitBuyType.Life)
            {
                num = GetLimitBuyNum() - LifeBuyTimes;
            }
            else//其它限购类型的商品 获取可购买数量
            {
                num = GetLimitBuyNum() - BuyTimes;
            }
            if (num < 0)
            {
                num = 0;
            }
            // Reached both by an exact zero and by a negative result clamped above, so an item
            // with its limit used up writes these two error lines on every call.
            if (num == 0)//说明数据有问题 打印调试 
            {
                Debug.LogError("限购类型：" + GetLimitBuyType());
                Debug.LogError(string.Concat("LifeBuyTimes：", this.LifeBuyTimes, "BuyTimes:", this.BuyTimes, " GetLimitBuyNum :", GetLimitBuyNum()));
            }
            return num;
        }
        /// <summary> 是否正在打折 </summary>
        public bool IsDiscount()
        {
            // True only when Discount, narrowed to float, is within float tolerance of -1; any
            // other value, such as 0.9, returns false.
            return ZalbeRia.Mathf.Approximately((float)this.goodsInfo.Discount, -1f);
        }

        /// <summary>
        /// Builds localized prefix text followed by available/limit. For example, DayBuy 3 with
        /// BuyTimes 1 ends in "2/3". Refresh and None limits have no text and return an empty
        /// string.
        /// </summary>
        public string GetLimitText()
        {
            switch (GetLimitBuyType())
            {
                case StoreLimitBuyType.Day:
                    return Global.GetLang("ShangCheng_Text3") + GetAvailableCount() + "/" + GetLimitBuyNum();
                case StoreLimitBuyType.Week:
                    return Global.GetLang("ShangCheng_Text2") + GetAvailableCount() + "/" + GetLimitBuyNum();
                case StoreLimitBuyType.Life:
                    return Global.GetLang("ShangCheng_Text1") + GetAvailableCount() + "/" + GetLimitBuyNum();
            }
            return "";
        }

        /// <summary>
        /// SpecialLabel has the form colour|text, and splitting on '|' gives the text as the second
        /// part. A label without '|' yields an empty string. SpecialLabel must be non-null, because
        /// Split is called on it directly.
        /// </summary>
        public string GetSpecialText()
        {
            string[] texts = this.goodsInfo.SpecialLabel.Split('|');
            if (texts.Length > 1)
                return texts[1];

            return "";
        }

        /// <summary>
        /// Picks a label background atlas path from the first part of a colour|text label, compared
        /// case-sensitively against six fixed keys. For example, "red|sale" returns the red path.
        /// An unmatched key, or a label with no '|', returns an empty string.
        /// </summary>
        public string GetSpecialLabBG()
        {
            string[] texts = this.goodsInfo.SpecialLabel.Split('|');
            if (texts.Length > 1)
            {
                if (texts[0].Equals("blue"))
                {
                    return "/Game/UI/Atlas/0_20/Shop/Frames/Label_blue_png.Label_blue_png";
                }
                else if (texts[0].Equals("green"))
                {
                    return "/Game/UI/Atlas/0_20/Shop/Frames/Label_green_png.Label_green_png";
                }
                else if (texts[0].Equals("orange"))
                {
                    return "/Game/UI/Atlas/0_20/Shop/Frames/Label_orange_png.Label_orange_png";
                }
                else if (texts[0].Equals("purpel"))
                {
                    return "/Game/UI/Atlas/0_20/Shop/Frames/Label_purpel_png.Label_purpel_png";
                }
                else if (texts[0].Equals("red"))
                {
                    return "/Game/UI/Atlas/0_20/Shop/Frames/Label_red_png.Label_red_png";
                }
                else if (texts[0].Equals("white"))
                {
                    return "/Game/UI/Atlas/0_20/Shop/Frames/Label_white_png.Label_white_png";
                }
            }
            return "";
        }

        /// <summary>
        /// True when the label contains '|', the same test that GetSpecialText and GetSpecialLabBG
        /// apply before reading the parts.
        /// </summary>
        public bool ShowSpecialText()
        {
            string[] texts = this.goodsInfo.SpecialLabel.Split('|');
            if (texts.Length > 1)
                return true;

            return false;
        }

        /// <summary>
        /// The complement of the split labels: a label with '|' gives an empty path, while a plain
        /// label is passed whole to Global.GetLang as a language key.
        /// </summary>
        public string GetSpecialLabelPath()
        {
            string[] texts = this.goodsInfo.SpecialLabel.Split('|');
            if (texts.Length > 1)
                return "";

            return Global.GetLang(this.goodsInfo.SpecialLabel.ToString());
        }

    }

    /// <summary>
    /// 商品信息
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class ShopGoodsInfo
    {
        /// <summary>
        /// 物品模版Id
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Int32 GoodsId;

        /// <summary>
        /// 物品数量
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public Int32 GoodsNum;

        /// <summary>
        /// /// 货币类型0点卷 1绑点卷2绑银3vip 4韭菜币 7王账户
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public Int32 MoneyType;

        /// <summary>
        /// 折扣价格
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public Int32 Price;

        /// <summary>
        /// 帮贡等级
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public Int32 ZhanMengLv;

        ///折扣，如 ： 0.9    （注释：10%折扣）
        [ProtoBuf.ProtoMember(6)]
        public double Discount;

        /// 物品掉落ID
        [ProtoBuf.ProtoMember(8)]
        public Int32 EquipDropID;

        /// 1：购买后绑定  0：直接赠送，不绑定
        [ProtoBuf.ProtoMember(9)]
        public Int32 BangDing;

        /// 全服限购数量 -1:不限购数量
        [ProtoBuf.ProtoMember(10)]
        public Int32 ServerBuyMaxNum;

        /// 个人限购数量 -1:不限购数量
        [ProtoBuf.ProtoMember(11)]
        public Int32 LifeBuyMaxNum;

        /// 价格
        [ProtoBuf.ProtoMember(12)]
        public Int32 BeforePri;

        /// 职业
        [ProtoBuf.ProtoMember(13)]
        public Int32 Profession;

        /// 声望Id
        [ProtoBuf.ProtoMember(14)]
        public Int32 PrestigeId;

        /// 最低购买等级
        [ProtoBuf.ProtoMember(15)]
        public Int32 MinBuyLevel;

        /// 每次购买的倍数
        [ProtoBuf.ProtoMember(16)]
        public Int32 MaxBuyNum_OneTime;

        /// <summary>
        /// 展示的赠送物品
        /// </summary>
        [ProtoBuf.ProtoMember(17)]
        public List<GoodsData> ShowGiftData = new List<GoodsData>();

        /// <summary>
        /// 物品折扣标签
        /// </summary>
        [ProtoBuf.ProtoMember(18)]
        public Int32 DiscountShowe = 0;

        /// <summary>
        /// 物品折扣标签icon
        /// </summary>
        [ProtoBuf.ProtoMember(19)]
        public String DiscountShoweIcon = "";

        /// <summary>
        /// 是否展示new标签
        /// </summary>
        [ProtoBuf.ProtoMember(20)]
        public Int32 ShoweNew;

        /// <summary>
        /// 物品单纯文本标签
        /// </summary>
        [ProtoBuf.ProtoMember(21)]
        public String DZLabel;

        /// <summary>
        /// 物品文本标签icon
        /// </summary>
        [ProtoBuf.ProtoMember(22)]
        public String LiBaoIcon;

        /// <summary>
        /// 套装组的ID
        /// </summary>
        [ProtoBuf.ProtoMember(23)]
        public Int32 SuitGroupID;

        /// <summary>
        /// 物品折扣特殊标签  蓝色|第六套3折  绿色|第六套3折
        /// </summary>
        [ProtoBuf.ProtoMember(24)]
        public String SpecialLabel;

        /// <summary>
        /// 物品背包特效
        /// </summary>
        [ProtoBuf.ProtoMember(25)]
        public Int32 Effect;

        /// <summary>
        /// 自定义礼包的名称和图标
        /// </summary>
        [ProtoBuf.ProtoMember(26)]
        public String LiBaoNameIcon;

        /// <summary>
        /// 周限购数量
        /// </summary>
        [ProtoBuf.ProtoMember(27)]
        public Int32 WeekBuy;

        /// <summary>
        /// 日限购数量
        /// </summary>
        [ProtoBuf.ProtoMember(28)]
        public Int32 DayBuy;

        /// <summary>
        /// 中心图标图
        /// </summary>
        [ProtoBuf.ProtoMember(29)]
        public String CenterIconPath;

        /// <summary>
        /// 刷新的限购数量
        /// </summary>
        [ProtoBuf.ProtoMember(30)]
        public Int32 RefreshNum;

        /// <summary>
        /// 热修复数据
        /// </summary>
        [ProtoBuf.ProtoMember(31)]
        public Byte[] HotFixBytes;

        /// <summary>
        /// 商品上架时间
        /// </summary>
        [ProtoBuf.ProtoMember(32)]
        public String GoodsOpenTime;

        /// <summary>
        /// 商品下架时间
        /// </summary>
        [ProtoBuf.ProtoMember(33)]
        public String GoodsEndTime;

        /// <summary>
        /// 商品开服N天销售
        /// </summary>
        [ProtoBuf.ProtoMember(34)]
        public String GoodsKaiFuDay;

        /// <summary>
        /// 如果是套装组，所属的父参数是否有发过
        /// </summary>
        [ProtoBuf.ProtoMember(35)]
        public Int32 FatherGoods;

        //限购的次数提醒值 老功能剥离
        [ProtoBuf.ProtoMember(36)]
        public Int32 TimesRemind;

        //竞技场限制等级
        [ProtoBuf.ProtoMember(37)]
        public Int32 ArenaLevelLimit;

        //出售的时间 周几
        [ProtoBuf.ProtoMember(40)]
        public List<Int32> SellDays;

        //预售Id
        [ProtoBuf.ProtoMember(41)]
        public Int32 PreSaleId;

        //即将到期的预热 后有下一档销售Id 配表
        [ProtoBuf.ProtoMember(42)]
        public Int32 NextSaleId;

        //显示下档预热预售
        [ProtoBuf.ProtoMember(43)]
        public bool ShowNextSaleId;

        /// <summary>
        /// Has no default, so it is null when a message omits field 44. Tags in ShopGoodsInfo skip
        /// 7, 38 and 39; the numbers, not field order, fix the wire layout.
        /// </summary>
        [ProtoBuf.ProtoMember(44)]
        public List<SCShopZhiGouMiniInfo> ShopZhiGouMiniInfos;

    }

    /// <summary>
    /// 直购迷你专区数据结构
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SCShopZhiGouMiniInfo
    {
        /// <summary>
        /// 直购的ID
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public long ZhigouID;

        /// <summary>
        /// 充值ID
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int ChargeID;

        /// <summary>
        /// 名称
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public string Name;

        /// <summary>
        /// 展示仙玉描述
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public string Des;
    }

    /// <summary>
    /// 客户端购买商品请求数据包
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class RequestShopBuy
    {
        /// <summary>
        ///对应RoleData4Selector.RoleId
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Int64 RoleId;

        /// <summary>
        ///购买倍数
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public Int32 Times;

        /// <summary>
        /// 商品Id
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public Int32 SaleID;

        /// <summary>
        /// 购买来源类型  shopBuyFrom   bag = 1 || shop || npc
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public Int32 BuyType;

        /// <summary>
        /// 购买 哪个货币类型
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public Int32 BuyMethod;

        /// <summary>
        /// Left at zero unless the caller sets it before sending.
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public Int32 DiscountId;

    }

}
