/*
 * Lists the goods that can be loaded, taken from GoodsManager, in a list view whose reused widgets
 * are wrapped in YaoJiTIpItem objects kept in mItem. Clicking an entry checks the role's level
 * against the goods' ToLevel, then either shows a hint or broadcasts RefreshYaoji, sends the
 * settings and closes. Registered UI events keep the entries current: quick-shop replies set a
 * price, added goods reload the list, and count changes refresh a count. OnUpdate ticks every
 * wrapper each frame, and GetGuideWidget maps a numeric name to a cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class YaoJiTIpView : UIView
    {
        public PELLAREX.ListView mTMListView;
        public List<YaoJiTIpItem> mItem;

        public int IsSetting = 0;

        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();


            mTMListView = mMainWindow.GetWidgetByName("_TMListView") as PELLAREX.ListView;
            PELLAREX.TMButton mBtnsClose = mMainWindow.GetWidgetByName("_Close") as PELLAREX.TMButton;

            mItem = new List<YaoJiTIpItem>();

            mBtnsClose.OnClick = () =>
            {
                CloseWindow();
            };

            if (paras != null && paras.Length != 0)
            {
                // This cast is an unboxing, so the first open parameter must be a boxed int.
                IsSetting = (int)paras[0];
            }

            // Both the entry generator and AddItemData read this list, so it is loaded before
            // either runs.
            dataList = GoodsManager.GetShowCanLoadedGoodsDataList();

            mTMListView.OnGenerateEntry = (int index, PrefabWidget widget) =>
            {
                YaoJiTIpItem var = null;
                // The list view reuses widgets, and userData caches the wrapper. Each widget
                // therefore gets one YaoJiTIpItem, and mItem gains one entry per widget rather
                // than per data row.
                if (widget.userData == null)
                { 
                    var = new YaoJiTIpItem(widget);
                    widget.userData = var;
                    mItem.Add(var);
                }
                else
                {
                    var = widget.userData as YaoJiTIpItem;
                }

                // List-view indices are treated as 1-based, so entry 1 shows dataList[0]. The
                // click handler reads dataList at click time, so it sees the list as reassigned by
                // AddGoodsDataRespond.
                var.SetGoodsData(dataList[index - 1], (int goodsId)=> 
                {
                    GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsId);

                    // Below the required level only a hint is shown, and the window stays open.
                    if (Global.Data.roleData.Level < goodsVO.ToLevel)
                    {
                        Super.HintMainText("Medicine_LvLimit");
                    }
                    else
                    {
                        //刷新左下角按钮image
                        UIEventCenter.Instance.Execute(EventType.RefreshYaoji, dataList[index - 1]);
                        //发送当前药箱数据至服务端
                        GameSettingHotfixGameInterface.SendSysSetting();

                        CloseWindow();
                    }
                        
                });

            };

            mTMListView.AddItemData(dataList.Count);

            


            RegisterUIEvent(EventType.RefreshStoreQuick, OnRefreshStoreQuick);

            RegisterUIEvent(EventType.AddGoodsData, AddGoodsDataRespond);
            RegisterUIEvent(EventType.NoticeGoodCountChange, OnGoodsCountChange);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/YaoJi/YaoJiTIp";
        }

        public void OnRefreshStoreQuick(EventObject eventObject)
        {
            DefaultEventObject data = eventObject as DefaultEventObject;
            if (data == null || data.Param == null || data.Param.Length <= 0)
            {
                return;
            }

            SCQuickBuyShopGoodsInfo param = data.Param[0] as SCQuickBuyShopGoodsInfo;
            if (param == null || param.nResule < 0 || param.goodsInfos == null || param.goodsInfos.Count <= 0)
            {
                return;
            }


            //按照商店的index进行排序
            param.goodsInfos.Sort((Server.Data.ShopItemData a, Server.Data.ShopItemData b) =>
            {
                // A tab with no config makes the pair compare equal. Otherwise the lower Sort
                // comes first, so tabs with Sort 3 and Sort 1 are ordered 1, then 3.
                ShangChengTabVO TabVO1 = ConfigVO<ShangChengTabVO>.Instance.GetData(a.TabID);
                ShangChengTabVO TabVO2 = ConfigVO<ShangChengTabVO>.Instance.GetData(b.TabID);

                if (TabVO1 == null || TabVO2 == null)
                {
                    return 0;
                }
                if (TabVO1.Sort < TabVO2.Sort)
                {
                    return -1;
                }
                else if (TabVO1.Sort > TabVO2.Sort)
                {
                    return 1;
                }
                return 0;
            });

            //三个逻辑来选择显示的物品
            // 1 越靠前面的物品显示越优先
            // 2 钱币足够的物品
            // 3 如果没有钱币足够的物品，则显示最靠前的
            ShopItemData showData = null;
            foreach (var item in param.goodsInfos)
            {
                if (Global.GetMoneyByType(item.goodsInfo.MoneyType) < item.goodsInfo.Price)
                {
                    continue;
                }
                showData = item;
                break;
            }

            if (showData == null)
            {
                // When nothing is affordable, the first entry after sorting is used; the Count
                // check above keeps index 0 valid.
                showData = param.goodsInfos[0];
            }


            // Every wrapper whose goods ID matches receives the price, so duplicate entries are
            // all updated.
            for (int i = 0; i < mItem.Count; i++)
            {
                if (showData.goodsInfo.GoodsId == mItem[i].Data.GoodsID)
                {
                    mItem[i].SetMoneyPrice(showData);
                }
            }

        }

        public void AddGoodsDataRespond(EventObject eventObject)
        {
            DefaultEventObject data = eventObject as DefaultEventObject;

            GoodsData goods = (GoodsData)data.Param[0];
            bool isContains = false;

            if (dataList == null) return;
            for (int i = 0; i < dataList.Count; i++)
            {
                if (goods.GoodsID == dataList[i].GoodsID)
                {
                    isContains = true;
                    break;
                }
            }

            // Only goods already in the current list trigger a reload. The list is fetched again,
            // the row count is reset and the view scrolls back to the top.
            if (isContains)
            {
                dataList = GoodsManager.GetShowCanLoadedGoodsDataList();

                mTMListView.AddItemData(dataList.Count);

                mTMListView.ScrollToStart();
            }

        }

        public void OnGoodsCountChange(EventObject eventObject)
        {
            DefaultEventObject data = eventObject as DefaultEventObject;
            int id = (int)data.Param[0];

            for (int i = 0; i < mItem.Count; i++)
            {
                if (id == mItem[i].Data.GoodsID)
                {
                    // The count comes from the wrapper's own data; the event carries only the
                    // goods ID.
                    mItem[i].QuadIcon.SetGoodsCount(mItem[i].Data.GCount);
                }
            }
        }

        /// <summary>
        /// Shared by OnOpen, the entry click handlers and AddGoodsDataRespond. It stays null until
        /// OnOpen loads it, which AddGoodsDataRespond checks for.
        /// </summary>
        List<GoodsData> dataList = null;

        protected override void OnUpdate()
        {
            // Forwards the per-frame update to every wrapper created so far.
            for (int i = 0; i < mItem.Count; ++i)
            {
                mItem[i].Update();
            }
        }

        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            if (string.IsNullOrEmpty(GuideWidgetName))
            {
                return null;
            }
            // Guide names are numbers counted from 1, and mItem is in the order the wrappers were
            // created. "2" gives cellIndex 1 and returns mItem[1]'s cell. A negative number
            // returns null, while 0 or a number past the end of mItem falls through to the base
            // lookup.
            int guideIndex = Global.SafeConvertToInt32(GuideWidgetName);
            if (guideIndex < 0)
            {
                return null;
            }
            int cellIndex = guideIndex - 1;

            for (int i = 0; i < mItem.Count; ++i)
            {
                if (cellIndex == i)
                {
                    return mItem[i].ItemCell;
                }
            }


            return base.GetGuideWidget(GuideWidgetName);
        }


    }
}
