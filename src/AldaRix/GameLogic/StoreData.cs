/*
 * Plain data holders for the in-game store: a root StoreData state object, tab, sub-tab and item
 * records, index targets and the discount-share bundle. StoreData keeps the flat tab, sub-tab and
 * item lists plus the current selection. It also holds selectedItemCount, which the purchase flow
 * multiplies by an item's discountPrice, and two "never show again" flags that the confirmation
 * dialogs set. StoreTabData.SortByPlaceId orders item lists for display.
 * StoreItemData.GetLimitText formats purchase-limit progress from maxCount and availableCount.
 */
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameFramework;
using Server.Tools;
using System;
using ProtoBuf;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Captures the discount data, buy method and item of a purchase when the player turns on the
    /// share option in the gold-diamond dialog, just before the friend-link share is sent.
    /// </summary>
    public class ShareLiBaoData
    {
        public ZuanQuanData ZuanQData;
        public StoreItemBuyMethod inBuyMethod;
        public StoreItemData StoreItemData;
     
    }

    public class ZuanQuanData
    {
        // 奖励钻石数
        public int Money = 0;
        public int GoodsID;     //商品ID
        /// <summary>
        /// Amount taken off the displayed cost when the share option is on; for example, a cost of
        /// 180 with NotMoney 30 shows 150.
        /// </summary>
        public int NotMoney = 0;
    }

    /// <summary>
    /// Base of the index targets; each subclass adds a place id or a goods id, and
    /// StoreData.storeItemIndexData is typed as this base so it can hold either.
    /// </summary>
    public class StoreShopIndexData
    {
        public int targetShopType = -1;

        public int targetStoreSubTabIndex = -1;
    }

    //商行使用的布局id索引
    public class StorePlaceIndexData : StoreShopIndexData
    {
        public int targetPlaceId = -1;
    }

    public class StoreGoodsItemIndexData : StoreShopIndexData
    {
        public int targetGoodsId = -1;
    }

    public class StoreData
    {
        /// <summary>
        /// Starting quantity for a purchase, restored by Reset.
        /// </summary>
        public const int DEFAULT_ITEM_COUNT = 1;

        public StoreShopIndexData storeItemIndexData;

        public int currentTabIndex = 0;

        public int currentSubTabIndex = 0;

        public int currentStoreItemIndex = 0;

        /// <summary>
        /// Quantity multiplied by the item's discountPrice to get the total cost; for example, 3
        /// units at 60 give 180.
        /// </summary>
        public int selectedItemCount = DEFAULT_ITEM_COUNT;

        public int maxBuyCount = 0;

        public List<StoreTabData> storeTabDataList = new List<StoreTabData>();

        public List<StoreSubTabData> storeSubTabDataList = new List<StoreSubTabData>();

        public List<StoreItemData> storeItemDataList = new List<StoreItemData>();

        public StoreTabData currentStoreTabData = null;

        /// <summary>
        /// Set from the dialog's never-show-again toggle; when true, double-diamond purchases skip
        /// the cost-split confirmation.
        /// </summary>
        public bool neverShowAgainDoubleDiamond = false;

        public bool neverShowAgainGoldDiamond = false;

        public int FairyFreeNum;    //每天卡牌商店自由刷新次数
        public int FairyRefreshCost;    //卡牌商店刷新消耗

        /// <summary>
        /// Returns the selection, the lists and both never-show-again flags to their defaults;
        /// FairyFreeNum and FairyRefreshCost are left as they are.
        /// </summary>
        public void Reset()
        {
            storeItemIndexData = null;
            currentTabIndex = 0;
            currentSubTabIndex = 0;
            currentStoreItemIndex = 0;
            selectedItemCount = DEFAULT_ITEM_COUNT;
            maxBuyCount = 0;
            storeTabDataList.Clear();
            storeSubTabDataList.Clear();
            storeItemDataList.Clear();
            currentStoreTabData = null;
            neverShowAgainDoubleDiamond = false;
            neverShowAgainGoldDiamond = false;
        }
    }

    public class StoreTabData
    {
        public int id = 0;

        public string mStoreName;

        public int sort;

        public int tabid;

        public string picturePathFilename = null;

        public List<StoreSubTabData> storeSubTabDataList = new List<StoreSubTabData>();

        public List<StoreItemData> storeItemDataList = new List<StoreItemData>();

        /// <summary>
        /// Maps a key to a list of money type ids; nothing in this code reads it.
        /// </summary>
        public Dictionary<int, List<int>> moneyTypes;

        /// <summary>
        /// 标记是否有红点提示
        /// </summary>
        public bool HasRedDot;

        public StoreShowType mStoreShowType;

        public string IconPath;

        /// <summary>
        /// 标记是否有新品
        /// </summary>
        public bool mIsHasNew;

        //当前商店用户记录已经显示新表示的等级
        public int mShowedNewLevel;

        public int RefreshTime;     //每日卡牌的刷新时间


        /// <summary>
        /// 根据位置id，从低到高排序，ps:将已售完的限购商品放后面
        /// </summary>
        public static List<StoreItemData> SortByPlaceId(List<StoreItemData> storeItemDataList)
        {
            // A null list is returned as null without sorting; otherwise the list is sorted in
            // place and that same instance is returned.
            if (storeItemDataList != null)
            {
                storeItemDataList.Sort(delegate(StoreItemData a, StoreItemData b)
                    {
                        // An item counts as sold out only when it has a purchase limit and no
                        // count left; such an item compares as larger, so it moves behind the
                        // other items.
                        if (a.availableCount == 0 && a.mLimitType != StoreLimitBuyType.None)
                            return 1; 
                        else if(b.availableCount == 0 && b.mLimitType != StoreLimitBuyType.None)
                            return -1; 
                            
                        // Items that are not sold out go in ascending placeId order; for example,
                        // placeIds 3, 1, 2 with the item at 1 sold out become 2, 3, 1.
                        if (a.placeId < b.placeId)
                            return -1;
                        else if (a.placeId > b.placeId)
                            return 1;
                        return 0;
                    });
            }
            return storeItemDataList;
        }

        public bool HasSubTab
        {
            get
            {
                // True as soon as the tab owns one or more sub-tabs.
                return storeSubTabDataList.Count > 0;
            }
        }
    }

    public class StoreSubTabData
    {
        /// <summary>
        /// shop tb的id
        /// </summary>
        public int id = 0;

        public string name = null;

        /// <summary>
        /// 以前第四个参数
        /// </summary>
        public int ShopType = 0;

        public string iconPath = null;

        public StoreShowType ShowType;

        public int Sort = 0;

        public List<StoreItemData> storeItemDataList = new List<StoreItemData>();
    }

    public class StoreItemData
    {
        /// <summary>
        /// shopitem tb的id
        /// </summary>
        public int goodsId = 0;

        public bool isDiscount = false;

        public int discountPrice = 0;

        public int originalPrice = 0;

        /// <summary>
        /// Purchases still allowed under the limit; 0 together with a limit type other than None
        /// marks the item as sold out, both for sorting and in TryBuyItem.
        /// </summary>
        public int availableCount = 0;

        public StoreLimitBuyType mLimitType = StoreLimitBuyType.None;

        /// <summary>
        /// 以前e表的totalAvailableCount
        /// </summary>
        public int maxCount = 0;

        public int tabId = 0;

        /// <summary>
        /// shopsale tb的id
        /// </summary>
        public int salesId = 0;

        /// <summary>
        /// 以前第四个参数
        /// </summary>
        public int subTabId = 0;

        /// <summary>
        /// e表的earlyBuyLeverl
        /// </summary>
        public int prestigeId = 0;

        public double discountValue;

        public string DiscountShoweIcon = "";

        public MoneyTypes moneyType;

        public int placeId;

        public int MinBuyLevel = 0; //购买等级限制

         /// <summary>
         /// When this is 0, there is no per-purchase cap.
         /// </summary>
         public int MaxBuyNum_OneTime = 0;  //单次购买上限，0为不限

         public int GoodsNum = 0;           //单个礼包物品同时价值

         public List<GoodsData> ShowGiftData = null;   //具体奖励

        public int DiscountShowe = 0;       //是否显示折扣信息

        public int ShoweNew = 0;            //是否显示New

        public bool mIsShowOnly = false;
        public string mLiBaoIcon; // 礼包图
        public string mLiBaoNameIcon; // 礼包客户端效果名称

        public int mSuitGroupID;

        public string mSpecialLabelPath;

        /// <summary>
        /// Builds a limit label from a localized prefix for the period and the "used/max" count;
        /// used is maxCount minus availableCount, so maxCount 5 with availableCount 2 gives the
        /// prefix followed by "3/5".
        /// </summary>
        public string GetLimitText()
        {
            switch (mLimitType)
            {
                case StoreLimitBuyType.Day:
                    return Global.GetLang("ShangCheng_Text3") + (maxCount - availableCount) + "/" + maxCount;
                case StoreLimitBuyType.Week:
                    return Global.GetLang("ShangCheng_Text2") + (maxCount - availableCount) + "/" + maxCount;
                case StoreLimitBuyType.Life:
                    return Global.GetLang("ShangCheng_Text1") + (maxCount - availableCount) + "/" + maxCount;
                default:
                    break;
            }
            // Items with no limit type, or with any other limit value, get an empty string.
            return "";

        }

        public bool IsCanShowNewLabel()
        {
            // Returns false for every item.
            return false;
        }

        public string mCenterIconPath;

        public bool mIsShowEffect;
    }
}
