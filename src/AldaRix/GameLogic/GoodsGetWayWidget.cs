/*
 * Fills a scroll box with the ways to obtain an item and carries out the jump when one is chosen.
 * SetGoodsId, or SetGetWay for a plain id list, looks each get-way id up in the GoodsGetWayVO
 * config and drops entries whose systems are closed. It hands each remaining record to
 * AddGoodsGetWayItemWidget, which builds a buy row for Type 18 or a clickable row wired to
 * OnClickGoodsGetWayItem. That static handler branches on the record's Type to open a window,
 * pathfind or show a hint. Its window jumps go through OpenWayUI, which can hand the origin view
 * to the opened window. FromViewId, FromParameter and currentGoodsId are static and shared by
 * every instance, and OpenWayUI resets FromViewId to 0 after it opens a window.
 */
using System;
using System.Collections.Generic;
using AldaRix;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Grid;
using System.Linq;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class GoodsGetWayWidget
    {
        public PELLAREX.PrefabWidget mPrefabWidget = null;
        public PELLAREX.ScrollBox mItemScrollBox = null;
        /// <summary>
        /// Holds only ordinary rows; a Type 18 buy row is kept in getWayTipsBuyItem instead.
        /// </summary>
        public List<GoodsGetWayItemWidget> mGoodsGetWayItemViewList = new List<GoodsGetWayItemWidget>();
        /// <summary>
        /// Goods ids already listed; SetGoodsId returns early for a repeat id, so one instance
        /// never adds the same item's rows twice.
        /// </summary>
        public List<int> mGoodsGetWaygoodsIdList = new List<int>();

        /// <summary>
        /// Origin view for a jump. A negative value makes OpenWayUI take the open full-screen view,
        /// and 0 means no return data is built.
        /// </summary>
        public static int FromViewId;
        /// <summary>
        /// Wrapped in a one-element array as the origin's parameters; GetPreParameters turns that
        /// array into null when this value is null.
        /// </summary>
        public static object FromParameter;
        /// <summary>
        /// Set by SetGoodsId and read by the Type 15 branch when the record gives no category.
        /// </summary>
        public static int currentGoodsId;//目前正在显示获取方式的道具

        //GoodsGetWayType==Type的id==18时用到
        private GetWayTipsBuyItem getWayTipsBuyItem = null;

        /// <summary>
        /// The prefab must contain ScrollBox_Item and bg_rect; bg_rect is collapsed as soon as the
        /// widget is built.
        /// </summary>
        public GoodsGetWayWidget(PELLAREX.PrefabWidget prefabWidget)
        {
            if (prefabWidget != null)
            {
                mPrefabWidget = prefabWidget;
                mItemScrollBox = mPrefabWidget.GetWidgetByName("ScrollBox_Item") as PELLAREX.ScrollBox;
                PELLAREX.TMImage tmImage = mPrefabWidget.GetWidgetByName("bg_rect") as PELLAREX.TMImage;
                tmImage.Visibility = PELLAREX.UIVisibility.Collapsed;
            }
        }

        //添加一个物品获取方式物品
        public void AddGoodsGetWayItemWidget(GoodsGetWayItemData goodsGetWayItemData)
        {
            // Type 18 builds a buy row for the goods id instead of a link row. Each one overwrites
            // getWayTipsBuyItem, so Clear reaches only the last.
            if (goodsGetWayItemData.goodsGetWayVO.Type == 18)
            {
                getWayTipsBuyItem = new GetWayTipsBuyItem(goodsGetWayItemData.goodsId);
                mItemScrollBox.AddChild(getWayTipsBuyItem.PrefabWidget_GetWayTipsBuyItem);
            }
            else
            {
                // The row is added to the scroll box before its data is set, then UpdateView fills
                // icon and name; clicks reach the static handler with IsFromBianQiang false.
                GoodsGetWayItemWidget goodsGetWayItemWidget = new GoodsGetWayItemWidget();
                goodsGetWayItemWidget.OnClickEvent = OnClickGoodsGetWayItem;
                mItemScrollBox.AddChild(goodsGetWayItemWidget.MainWindow);
                mGoodsGetWayItemViewList.Add(goodsGetWayItemWidget);
                goodsGetWayItemWidget.SetData(goodsGetWayItemData);
                goodsGetWayItemWidget.UpdateView();
            }
        }

        //静态方法，打开跳转的界面
        public static void OpenWayUI(UIViewID nextOpenViewId, Action<UIView> lonLoadFinish, object[] nextParameters = null,
            object[] preParameters = null, bool singleton = true, bool IsFromBianQiang = false)
        {
            UIView fromFullScreenUIView = null;
            // With no recorded origin, the open full-screen view becomes the origin, e.g. -1
            // becomes that view's id; if none is open it stays -1 and no return data is built.
            if (FromViewId < 0)
            {
                fromFullScreenUIView = UIViewManager.Instance.GetCurrentOpenedFullScreenUIView();
                if (fromFullScreenUIView != null)
                {
                    FromViewId = fromFullScreenUIView.ViewID;
                }
            }
            // Opening the view the jump came from is skipped unless IsFromBianQiang is set.
            if (((int) nextOpenViewId) == FromViewId && !IsFromBianQiang)
            {
                return;
            }
            PrevUIViewData prevUIViewData = null;
            if (FromViewId > 0)
            {
                // An origin of JinBiDuiHuan closes ActivityTip and records QSSMain as the return
                // view instead.
                if (FromViewId == (int) UIViewID.JinBiDuiHuan)
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.ActivityTip);
                    FromViewId = (int) UIViewID.QSSMain;
                }
                // fromFullScreenUIView is non-null only when the origin was just taken from the
                // open full-screen view, so GetPreParameters rewrites parameters only in that
                // case.
                prevUIViewData = new PrevUIViewData(FromViewId,true, GetPreParameters(fromFullScreenUIView, preParameters));
            }

            bool needInvokePrevWindow;
            // When the global return stack has entries but its previous window is not to be
            // invoked, the stack is cleared before the new window opens.
            int globalNeedPrevUIViewDataStackSize = UIViewManager.GlobalNeedPrevUIViewDataStackSize(out needInvokePrevWindow);
            if (!needInvokePrevWindow && globalNeedPrevUIViewDataStackSize > 0)
            {
                UIViewManager.ClearGlobalPreUIViewData();
            }
            UIViewManager.Instance.SafeOpenWindow((int) nextOpenViewId, lonLoadFinish, prevUIViewData, singleton,
                nextParameters);
            // Reset after every completed open so the next jump records its origin again; the
            // early return above leaves FromViewId unchanged.
            FromViewId = 0;
        }

        /// <summary>
        /// Returns the parameters for reopening the origin. A one-element array holding null, as
        /// built from a null FromParameter, becomes null. When the origin is HeChengView,
        /// GetHeChengCurrPage from the hotfix module is queried; a page above 0 replaces the
        /// parameters, e.g. page 3 gives {-1, 3}.
        /// </summary>
        public static object[] GetPreParameters(UIView fromFullScreenUIView, object[] preParameters)
        {
            if (preParameters != null && preParameters.Length == 1 && preParameters[0] == null)
            {
                preParameters = null;
            }
            if (fromFullScreenUIView != null)
            {
                if (FromViewId == (int) UIViewID.HeChengView)
                {
                    int heChengCurrPage = (int)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.HotfixHeChengModule", "GetHeChengCurrPage");
                    if (heChengCurrPage > 0)
                    {
                        preParameters = new object[] {-1, heChengCurrPage};
                    }
                }
            }
            return preParameters;
        }

        /// <summary>
        /// 变强跳转时 获取途径跳转
        /// </summary>
        /// <param name="goodsGetWayItemData"></param>
        /// <param name="IsFromBianQiang"></param>
        public static void GrowUpGetWayOpenLink(GoodsGetWayItemData goodsGetWayItemData, bool IsFromBianQiang)
        {
            // With IsFromBianQiang true, the handler clears FromViewId so no return data is built,
            // and OpenWayUI skips its same-view check.
            OnClickGoodsGetWayItem(goodsGetWayItemData, IsFromBianQiang);
        }

        // 点击获取途径跳转
        public static void OnClickGoodsGetWayItem(GoodsGetWayItemData goodsGetWayItemData, bool IsFromBianQiang = false)
        {
            if (goodsGetWayItemData == null)
            {
                return;
            }

            // Every system in SystemOpenIdAry must be open; one closed system ends the click with
            // no hint.
            if (goodsGetWayItemData.goodsGetWayVO != null
                && goodsGetWayItemData.goodsGetWayVO.SystemOpenIdAry != null)
            {
                for (int i = 0; i < goodsGetWayItemData.goodsGetWayVO.SystemOpenIdAry.Length; i++)
                {
                    if (!SystemOpen.IsGongNengOpend(goodsGetWayItemData.goodsGetWayVO.SystemOpenIdAry[i]))
                    {
                        return;
                    }
                }
            }

            // Ways not marked IsFuben are refused with the GoodsGetWayFailed hint while
            // IsFuBenMap(-1) is true.
            if (!goodsGetWayItemData.goodsGetWayVO.IsFuben
                && SettingMapVO.IsFuBenMap(-1))
            {
                Super.HintMainText("GoodsGetWayFailed");
                return;
            }

            // With FromViewId at 0, the next OpenWayUI neither looks up a full-screen view nor
            // builds return data.
            if (IsFromBianQiang)
            {
                FromViewId = 0;
            }

            ZalbeRia.Debug.Log("OnClickGoodsGetWayItem | " + goodsGetWayItemData.goodsGetWayVO.Type);
            // Types with no branch below only reach the GoodTip close at the end; branches that
            // return early skip that close.
            if (goodsGetWayItemData.goodsGetWayVO.Type == 1)
            {
                if (SystemOpen.IsGongNengOpend(UIViewID.Store))
                {
                    //商店ID
                    int shopId = int.Parse(goodsGetWayItemData.goodsGetWayVO.Para);
                    // Shop ids 600, 1900 and 1600 get their own checks or routes first; 1900
                    // leaves the Store window alone and opens through the hotfix StoreModule_New.
                    if (shopId == 600 && !Global.IsHavingBangHui())
                    {
                        Super.HintMainText("PaiHang_WeiJiaRu");
                        return;
                    }

                    if (shopId == 1900)
                    {
                        UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                        HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.StoreModule_New",
                            "OpenChargeStore");
                        return;
                    }

                    // 神秘商店
                    if (shopId == 1600)
                    {
                        if (Global.IsKuaFuMap())
                        {
                            Super.HintMainText("WarZone_FairyStoreText");
                            return;
                        }
                        else if (!PetInterface.PetShopIsOpen())
                        {
                            Super.HintMainText("FairyShop_6");
                            return;
                        }
                    }
                    //二级商店
                    if (shopId >= 100 && shopId%10 != 0)
                    {
                        int prevShopId = shopId - shopId%10;
                        UIViewManager.Instance.CloseWindow(UIViewID.Store);
                        UIViewManager.Instance.OpenWindow(UIViewID.Store, true, prevShopId, shopId);
                    }
                    else
                    {
                        // Other ids, including 1600 and any below 100, open Store on that shop's
                        // first sub-tab with the clicked goods as the target.
                        var storeGoodsItemIndexData = new StoreGoodsItemIndexData();
                        storeGoodsItemIndexData.targetShopType = shopId;
                        storeGoodsItemIndexData.targetStoreSubTabIndex = 0;
                        storeGoodsItemIndexData.targetGoodsId = goodsGetWayItemData.goodsId;
                        //不是抽奖面板 点击直接关闭冒泡界面
                        if (!UIViewManager.Instance.IsWindowOpen(UIViewID.ChouJiangDTS))
                        {
                            UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                        }

                        UIViewManager.Instance.CloseWindow(UIViewID.Store);
                        UIViewManager.Instance.OpenWindow(UIViewID.Store, true, storeGoodsItemIndexData);
                    }
                }
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 2)
            {
                if (SystemOpen.IsGongNengOpend(UIViewID.HeChengView))
                {
                    UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                    // Routed through OpenWayUI so the origin is recorded; Para is converted with
                    // SafeConvertToInt32 here, while the other branches use int.Parse.
                    OpenWayUI(UIViewID.HeChengView, null, new object[]
                    {
                        0, // 当前用的界面
                        Global.SafeConvertToInt32(goodsGetWayItemData.goodsGetWayVO.Para), //引导用的
                        goodsGetWayItemData.goodsId    //允许放入合成位置的道具ID
                    }, new object[] {FromParameter}, true, IsFromBianQiang);
                }
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 3)
            {
                //几个指定的系统
                //系统ID
                int systemID = int.Parse(goodsGetWayItemData.goodsGetWayVO.Para);
                // Para is read as a UIViewID, so the config number must match that enum; Dialog,
                // Store and StoreMenu layers are closed before any window opens.
                if (SystemOpen.IsGongNengOpend((UIViewID)systemID))
                {
                    UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                    UIViewManager.Instance.CloseLayer(LayerTypeEnum.Store);
                    UIViewManager.Instance.CloseLayer(LayerTypeEnum.StoreMenu);
                    switch ((UIViewID) systemID)
                    {
                        case UIViewID.XMFenJie:
                            // The tab is chosen on the module before the window opens, and
                            // XHRefreshTab is raised after OpenWayUI returns.
                            XingHunAtributeModule module = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
                            module.CurSelectedTab = (int) XHUIGongNengMenuTypeEnum.FenJieTabBtn;
                            OpenWayUI(UIViewID.XMFenJie, null, null, new object[]{FromParameter},true);
                            UIEventCenter.Instance.Execute(EventType.XHRefreshTab);
                            break;
                        case UIViewID.JinBiDuiHuan:
                            // JinBiDuiHuan also gets FromParameter as its own parameters; like
                            // XMFenJie it does not pass IsFromBianQiang, so that flag stays false.
                            OpenWayUI(UIViewID.JinBiDuiHuan, null, new object[] {FromParameter}, new object[] {FromParameter}, true);
                            break;
                        case UIViewID.QSSMain:
                            // QSSMain opens only while the QiShengShi activity is open; otherwise
                            // nothing happens and no hint is shown.
                            ActivityVO activityVo = ActivityVO.GetActivityVOByActivityID(ActivityId.QiShengShi);
                            if (activityVo != null && activityVo.ActivityIsOpen(true))
                            {
                                OpenWayUI((UIViewID) systemID, null, null, new object[] {FromParameter}, true, IsFromBianQiang);
                            }
                            break;
                        default:
                            OpenWayUI((UIViewID)systemID, null, null, new object[]{FromParameter}, true, IsFromBianQiang);
                            break;
                    }
                }
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 4)
            {
                //4移动到某地图
                float[] xy_f1 = TMTools.ParseStringToFloatArray(goodsGetWayItemData.goodsGetWayVO.Para, ',');
                GameInstance.Game.GameScene.AutoFindRoad((int) xy_f1[0], new Point((int) xy_f1[1], (int) xy_f1[2]),
                    null, ExtActionTypes.EXTACTION_NONE);
                // The pathfinding branches close five layers, Menu and UISystem included, while
                // the window branches close fewer.
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Menu);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.UISystem);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Store);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.StoreMenu);
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 5)
            {
                //5移动到某NPC
                int npcId = int.Parse(goodsGetWayItemData.goodsGetWayVO.Para);
                // The NPC id is stored in TargetExtensionID, and the path ends with
                // ToNpcPathModifier and the EXTACTION_NPCDLG action.
                NPCInfoVO npcInfoVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcId);
                Point xy_2 = ConfigMap.GetNPCPointByID(npcInfoVO.MapCode, npcId);
                GameInstance.LocalData.TargetExtensionID = npcId;
                GameInstance.Game.GameScene.AutoFindRoad(npcInfoVO.MapCode, xy_2,
                    new ToNpcPathModifier(npcInfoVO.MapCode, npcId), ExtActionTypes.EXTACTION_NPCDLG);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Menu);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.UISystem);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Store);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.StoreMenu);
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 6)
            {
                //6活动
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.UISystem);
                int activityID = int.Parse(goodsGetWayItemData.goodsGetWayVO.Para);
                var actVO = ActivityVO.GetActivityVOByActivityID((ActivityId) activityID);
                if (actVO != null)
                {
                    // EnterType 2 shows ActivityTip with the activity record, and any other value
                    // runs the activity's own entry logic; an unknown activity id does nothing
                    // after the layers close.
                    if (actVO.EnterType == 2)
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.ActivityTip, true,
                            new object[] {actVO});
                    }
                    else
                    {
                        actVO.RunEnterLogic();
                    }
                }
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 7)
            {
                // Para is used as a language key, and the method returns without closing GoodTip.
                Super.ShowTextTipMessage(Global.GetLang(goodsGetWayItemData.goodsGetWayVO.Para));
                return;
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 8)
            {
                //移动到Boss处
                //BOSS的MonsterID
                int monsterID = int.Parse(goodsGetWayItemData.goodsGetWayVO.Para);
                MonsterVO monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(monsterID);
                if (monsterVO != null)
                {
                    int mapID = monsterVO.MapCode;
                    // An unknown monster id skips the pathfinding, but the layers below are still
                    // closed.
                    int npcId = monsterVO.ID;
                    Point xy_2 = ConfigMap.GetTargetOnlyMonsterPointByID(mapID, npcId);
                    GameInstance.Game.GameScene.AutoFindRoad(mapID, xy_2, null, ExtActionTypes.EXTACTION_KILLMONSTER);
                }

                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Menu);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.UISystem);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Store);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.StoreMenu);
                // Types 8 to 12 also clear the global return data; Types 4 and 5 do not.
                UIViewManager.ClearGlobalPreUIViewData();
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 9)
            {
                // Same steps as ProcessCaijiEvent, written out inline.
                int caiJiId = int.Parse(goodsGetWayItemData.goodsGetWayVO.Para);
                CaiJiSceneObject caijiSceneObject = CaiJiManager.Instance.GetInstance<CaiJiSceneObject>();
                if (caijiSceneObject != null)
                {
                    caijiSceneObject.FindObjectByGetWay(caiJiId);
                }

                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Menu);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.UISystem);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.Store);
                UIViewManager.Instance.CloseLayer(LayerTypeEnum.StoreMenu);
                UIViewManager.ClearGlobalPreUIViewData();
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 10)
            {
                ProcessCaijiEvent(goodsGetWayItemData);
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 11)
            {
                ProcessCaijiEvent(goodsGetWayItemData);
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 12)
            {
                ProcessCaijiEvent(goodsGetWayItemData);
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 14)
            {
                // PaiMaiHang opens with the same fixed arguments every time; nothing from the
                // clicked record or goods id is passed.
                if (SystemOpen.IsGongNengOpend(ConfigSystemUI.GetSystemOpenIDByViewId(UIViewID.PaiMaiHang)))
                {
                    UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                    var categoryType = -1;
                    var targetsearch = 0;
                    var targetIndex = 0;
                    var isCategoryRootClick = true;
                    var newClearCache = true;

                    var objs = new object[] { categoryType, targetsearch, targetIndex, isCategoryRootClick, newClearCache };
                    OpenWayUI(UIViewID.PaiMaiHang, null, objs, new object[] { FromParameter }, true);
                }
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 15)
            {
                if (SystemOpen.IsGongNengOpend(SystemOpenID.JiaoYiHang))
                {
                    UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                    
                    var categoryType = 1;
                    var searchName = string.Empty;
                    var targetTabIndex = 0;
                    var targetContentIndex = 0;
                    int targetCategoryId = -1;
                    // A positive category id in Para selects the tabs directly. An empty Para, or
                    // one converting to 0 or less, falls back to the sub-tab of currentGoodsId,
                    // e.g. goods 5001 has its sub-tab id looked up first.
                    string targetCategoryIdStr = goodsGetWayItemData.goodsGetWayVO.Para;
                    if (!string.IsNullOrEmpty(targetCategoryIdStr))
                    {
                        targetCategoryId = Global.SafeConvertToInt32(targetCategoryIdStr);
                    }
                    if (targetCategoryId > 0)
                    {
                        TradeBankHotfixGameInterface.GetMainAndSubTabId(targetCategoryId,out targetTabIndex,out targetContentIndex);
                    }
                    else
                    {
                        int subCategoryId = TradeBankHotfixGameInterface.GetSubTabId(currentGoodsId);
                        TradeBankHotfixGameInterface.GetMainAndSubTabId(subCategoryId,out targetTabIndex,out targetContentIndex);
                    }
                    object[] para = new object[] { categoryType, searchName, targetTabIndex,targetContentIndex };
                    OpenWayUI(UIViewID.TradeBankMainUI, null,para, new object[] { FromParameter }, true);
                }
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 17)
            {
                // Para is read as the activity id, both for the open check and for the view that
                // opens.
                if (!YunYingActivityHotfixGameInterface.CheckActivityIsOpen(goodsGetWayItemData.goodsGetWayVO.Para.SafeToInt32(0)))
                {
                    Super.HintMainText("CangKuUnlock4");//活动已结束
                }
                else
                {
                    UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
                    YunYingActivityHotfixGameInterface.OpenYunYingActivityView(goodsGetWayItemData.goodsGetWayVO.Para.SafeToInt32(0));
                }
            }
            else if (goodsGetWayItemData.goodsGetWayVO.Type == 20)
            {
                // Para 2 also needs EquipDonate_Refine open, and both checks return without a
                // hint. With the bag closed, the bag opens with this way's ID; with it open, its
                // right canvas is hidden and the donate view opens with Para.
                if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipJuanXian)) return;
                if (Global.SafeConvertToInt32(goodsGetWayItemData.goodsGetWayVO.Para) == 2)
                {
                    if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipDonate_Refine)) return;
                }
                NormalBagView bagView = UIViewManager.Instance.GetView(UIViewID.Bag) as NormalBagView;
                if (bagView == null || !bagView.IsOpend)
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.Bag, true, false, goodsGetWayItemData.goodsGetWayVO.ID);
                }
                else
                {
                    bagView.HideBagRightCanvas(false);
                    ShiLiHotfixGameInterface.OpenDonateUIView(false, Global.SafeConvertToInt32(goodsGetWayItemData.goodsGetWayVO.Para));
                }
            }
            else if(goodsGetWayItemData.goodsGetWayVO.Type == 21)
            {
                // When StaticIsTequanOpen returns false, YiJianCaiJiTQTip opens instead and
                // GoodTip stays open.
                var isTequanOpen = (bool) Framework.Hotfix.HotfixManager.Instance.InvokeStatic(
                    "AldaRix.GameLogic.OneKeyCaiJiModule", "StaticIsTequanOpen");
                if (!isTequanOpen)
                {
                    UIViewManager.Instance.OpenWindow((int)UIViewID.YiJianCaiJiTQTip, true);
                    return;
                }
                var goodVo = FlatBufferVO<GoodVO>.Instance.GetData(goodsGetWayItemData.goodsId);
                UIViewManager.Instance.OpenWindow((int)UIViewID.YJCaiJiGetWayTip, true, goodVo);
            }
            // Reached by every branch that does not return early, including Types with no branch.
            UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
        }

        /// <summary>
        /// Shared by Types 10 to 12. Para goes through int.Parse to give the id for
        /// FindObjectByGetWay. With no CaiJiSceneObject the search is skipped, but the layers still
        /// close and the global return data is cleared.
        /// </summary>
        public static void ProcessCaijiEvent(GoodsGetWayItemData goodsGetWayItemData)
        {
            int caiJiId = int.Parse(goodsGetWayItemData.goodsGetWayVO.Para);
            CaiJiSceneObject caijiSceneObject = CaiJiManager.Instance.GetInstance<CaiJiSceneObject>();
            if( caijiSceneObject != null )
            {
                caijiSceneObject.FindObjectByGetWay(caiJiId);
            }

            UIViewManager.Instance.CloseLayer(LayerTypeEnum.Dialog);
            UIViewManager.Instance.CloseLayer(LayerTypeEnum.Menu);
            UIViewManager.Instance.CloseLayer(LayerTypeEnum.UISystem);
            UIViewManager.Instance.CloseLayer(LayerTypeEnum.Store);
            UIViewManager.Instance.CloseLayer(LayerTypeEnum.StoreMenu);
            UIViewManager.ClearGlobalPreUIViewData();
        }

        public void SetGoodsId(int goodsId)
        {
            if (mGoodsGetWaygoodsIdList.Contains(goodsId))
            {
                return;
            }
            mGoodsGetWaygoodsIdList.Add(goodsId);
            // Updated only for a new id, so a repeat call leaves it on the goods last added.
            currentGoodsId = goodsId;
            Dictionary<int, GoodsGetWayVO> dictGoodsGetWayVO = ConfigVO<GoodsGetWayVO>.Instance.GetData();
            GoodVO gd = FlatBufferVO<GoodVO>.Instance.GetData(goodsId);
            // Each id in the goods' get-way array is filtered before a row is made: 184 needs the
            // month card open, ids in IOSCheck_ItemGetWayA are dropped under IOS_CHECK, and ids
            // missing from the config are skipped.
            if (gd != null && gd.GetGetWayArray() != null)
            {
                int[] getWay = gd.GetGetWayArray();
                var iosCheckItemGetWayA = new List<int>();
                iosCheckItemGetWayA.AddRange(UnifiedConfig.SpecialPara.GetIntArrData("IOSCheck_ItemGetWayA"));
                for (int i = 0; i < getWay.Length; i++)
                {
                    if(goodsId == 180000)
                    {
                        ZalbeRia.Debug.LogError("test:----" + i +"+" + getWay[i]);
                    }
                    if (getWay[i] == 184 && !SDKManagement.MSDKHub.IsMonthCardOpen())
                    {
                        continue;
                    }
                    if (ZalbeRia.SDKInterface.IOS_CHECK)
                    {
                        if (iosCheckItemGetWayA.Contains(getWay[i]))
                        {
                            continue;
                        }
                    }

                    GoodsGetWayVO goodsGetWayVO = null;
                    if (dictGoodsGetWayVO.TryGetValue(getWay[i], out goodsGetWayVO))
                    {
                        bool IsShowWhenUnOpenF = true;
                        // Ways with IsShowWhenUnOpen set skip this check; otherwise one closed
                        // system, or one listed in HaiWaiHiddenSystem, hides the way. A click
                        // checks the systems again.
                        if (goodsGetWayVO.SystemOpenIdAry != null && !goodsGetWayVO.IsShowWhenUnOpen)
                        {
                            for (int ii = 0; ii < goodsGetWayVO.SystemOpenIdAry.Length; ii++)
                            {
                                if (!SystemOpen.IsGongNengOpend(goodsGetWayVO.SystemOpenIdAry[ii], false) ||
                                    Global.Data.HaiWaiHiddenSystem.Contains(goodsGetWayVO.SystemOpenIdAry[ii]))
                                {
                                    IsShowWhenUnOpenF = false;
                                    break;
                                }
                            }
                        }
                        if (!IsShowWhenUnOpenF)
                            continue;
                        GoodsGetWayItemData goodsGetWayItemData = new GoodsGetWayItemData();
                        goodsGetWayItemData.goodsId = goodsId;
                        goodsGetWayItemData.goodsGetWayVO = goodsGetWayVO;
                        // isLast follows the position in the source array, so if the last id is
                        // filtered out no row is marked, e.g. ways {3, 184} without the month card
                        // mark none.
                        if (i == getWay.Length - 1)
                        {
                            goodsGetWayItemData.isLast = true;
                        }
                        AddGoodsGetWayItemWidget(goodsGetWayItemData);
                    }
                }
            }
        }


        /// <summary>
        /// Works like SetGoodsId for a caller-given id list, with no repeat guard and no 184 or
        /// IOS_CHECK filtering. IsShowWhenUnOpen and HaiWaiHiddenSystem are not consulted, so any
        /// closed system hides the way, and each row gets goodsId 0.
        /// </summary>
        public void SetGetWay(int[] way)
        {
            if (way != null)
            {
                Dictionary<int, GoodsGetWayVO> goodsGetWayVODictionary = ConfigVO<GoodsGetWayVO>.Instance.GetData();
                for (int i = 0; i < way.Length; i++)
                {
                    GoodsGetWayVO goodsGetWayVO = null;
                    if (goodsGetWayVODictionary.TryGetValue(way[i], out goodsGetWayVO))
                    {
                        bool IsShowWhenUnOpenF = true;
                        if (goodsGetWayVO.SystemOpenIdAry != null)
                        {
                            for (int ii = 0; ii < goodsGetWayVO.SystemOpenIdAry.Length; ii++)
                            {
                                if (!SystemOpen.IsGongNengOpend(goodsGetWayVO.SystemOpenIdAry[ii], false))
                                {
                                    IsShowWhenUnOpenF = false;
                                    break;
                                }
                            }
                        }
                        if (!IsShowWhenUnOpenF)
                            continue;
                        GoodsGetWayItemData goodsBuyItemData = new GoodsGetWayItemData();
                        goodsBuyItemData.goodsId = 0;
                        goodsBuyItemData.goodsGetWayVO = goodsGetWayVO;
                        if (i == way.Length - 1)
                        {
                            goodsBuyItemData.isLast = true;
                        }
                        AddGoodsGetWayItemWidget(goodsBuyItemData);
                    }
                }
            }
        }

        public void SetActive(bool active)
        {
            if (mPrefabWidget != null)
            {
                mPrefabWidget.SetVisibility(active);
            }
        }

        /// <summary>
        /// Returns false when no prefab was given.
        /// </summary>
        public bool GetActive()
        {
            if (mPrefabWidget != null)
            {
                return mPrefabWidget.isVisibility;
            }
            return false;
        }

        /// <summary>
        /// Releases only the buy row; ordinary rows and the goods-id list stay as they are, so
        /// SetGoodsId still ignores ids seen before.
        /// </summary>
        public void Clear()
        {
            if (getWayTipsBuyItem != null)
            {
                getWayTipsBuyItem.Clear();
            }
        }
    }
}
