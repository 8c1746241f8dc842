/*
 * Shows one bag or warehouse type as a grid of item slots laid out in rows of a list view.
 * InitData reads that type's grid configuration, registers for JianDingGoodsData events and calls
 * RefreshPanel. RefreshPanel loads and sorts the goods list and sets the row count. The list view
 * then calls OnGenerateEntry for each row, which fills every slot as an item, an open empty slot,
 * the next slot to unlock, or a locked slot. OnUpdate ticks every created icon and redraws the
 * unlock countdown each frame. OnExit drops the cached state and unregisters the observer that
 * InitData added.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic {
    public class BagBasicPanel : UIView
    {
        /// <summary>
        /// Lets the owner attach behaviour to each slot that holds an item; OnGenerateEntry invokes
        /// it every time such a slot is filled.
        /// </summary>
        public delegate void OnIconClick(QuadGoodsIcon icon);
        /// <summary>
        /// Invoked for the next slot to unlock and for every slot beyond it, so the owner can
        /// attach unlock handling.
        /// </summary>
        public delegate void OnLockedClick(QuadGoodsIcon icon);

        public int mType = 0;
        /// <summary>
        /// Threshold for the new-item effect: only goods whose gain time, in milliseconds, is later
        /// than this value get the effect.
        /// </summary>
        public long mLastOpenBagTime;

        public ListView mListView = null;
        public PELLAREX.TextBlock mUnlockTimeText = null;
        public List<GoodsData> mDataList = null;
        public int mCurOpenNum = 0;
        public int mMaxOpenNum = 0;
        public int mDefaultOpenNum = 0;
        /// <summary>
        /// Slots per row. The value 5 is only used until InitData replaces it with the configured
        /// LineNum.
        /// </summary>
        public int mPerLineNum = 5;
        public int mToSite = 0;
        public int mPerCoin = 0;
        public int mPerTime = 0;

        public OnIconClick IconClick;
        public OnLockedClick LockedClick;

        /// <summary>
        /// Every icon created by OnGenerateEntry. Icons are reused across refreshes, so this list
        /// only grows until OnExit clears it.
        /// </summary>
        public List<QuadGoodsIcon> listAllIcon;
 
        /// <summary>
        /// Returns without setting any state when there is no list view or no configuration for the
        /// type. listAllIcon then stays null, so OnGenerateEntry must not run before this method
        /// has succeeded.
        /// </summary>
        public virtual void InitData(int type)
        {
            BagSystemVO bagSystemVO = BagCangKuManager.GetBagSystemVoByType(type);
            if (mListView == null || bagSystemVO == null) {
                return;
            }

            mType = type;
            mListView.OnGenerateEntry = OnGenerateEntry;
            mMaxOpenNum = bagSystemVO.GridMaxSize;
            mDefaultOpenNum = bagSystemVO.GridDefaultSize;
            mPerTime = bagSystemVO.Time_Parameter;
            mPerCoin = bagSystemVO.PerCoin;
            mPerLineNum = bagSystemVO.LineNum;
            mLastOpenBagTime = Global.GetCorrectLocalTime();
            mCurOpenNum = BagCangKuManager.GetOpenedNumByType(type);
            listAllIcon = new List<QuadGoodsIcon>();

            ZalbeRia.Debug.LogWarning($"RefreshPanel : {mCurOpenNum} : {mMaxOpenNum}", false);
            RefreshPanel();

            UIEventCenter.Instance.RegisterObserver(EventType.JianDingGoodsData, JianDingRespond);
        }
        
        /// <summary>
        /// Param[0] must be a boxed long for the unboxing cast. The match is on the instance Id,
        /// and only the first matching icon is updated.
        /// </summary>
        public void JianDingRespond(EventObject eventObject)
        {
            DefaultEventObject evt = eventObject as DefaultEventObject;
            if (evt == null || evt.Param == null || evt.Param.Length == 0)
                return;

            long goodId = (long)evt.Param[0];
            for (int i = 0; i < listAllIcon.Count; i++) {
                if (listAllIcon[i].GoodsDataObject != null
                    && listAllIcon[i].GoodsDataObject.Id == goodId) {
                    listAllIcon[i].SetEquipStars();
                    break;
                }
            }
        }

        protected override void OnUpdate()
        {
            // listAllIcon is null before InitData and after OnExit, so no icons are ticked then.
            if (listAllIcon != null) {
                int count = listAllIcon.Count;
                for (int i = 0; i < count; i++) {
                    listAllIcon[i].Update();
                }
            }

            UpdateOpenGridTime();
        }

        public void RefreshPanel()
        {
            if (mListView != null) {
                mDataList = BagCangKuManager.GetSplitGoodsDataList(mType);
                ZalbeRia.Debug.LogWarning($"刷新仓库物品 : {mDataList.Count} : {ZalbeRia.Time.milliseconds}", false);

                BagCangKuManager.SortGoodsData(mDataList);

                // Ceiling division. For example, 23 slots at 5 per row gives 23/5 = 4, plus 1 for
                // the remainder of 3, so 5 rows.
                int itemLineCount = mMaxOpenNum / mPerLineNum + (mMaxOpenNum % mPerLineNum > 0 ? 1 : 0);
                mListView.AddItemData(itemLineCount);
            }
        }

        public void OpenNewGoodEffect(long lastOpenTime)
        {
            mLastOpenBagTime = lastOpenTime;
        }

        /// <summary>
        /// index is treated as 1-based. Each slot is numbered from 1, and its data sits at
        /// mDataList[i - 1].
        /// </summary>
        public void OnGenerateEntry(int index, PrefabWidget widget)
        {
            for (int j = 1; j <= mPerLineNum; j++) {
                CanvasPanel mPanelIcon = widget.GetWidgetByName($"Icon{j}") as CanvasPanel;
                mPanelIcon.Visibility = UIVisibility.SelfHitTestInvisible;

                // Worked example: row index 2, column j 3, 5 per row gives slot 3 + 1*5 = 8.
                int i = j + (index - 1) * mPerLineNum;
                if (i > mMaxOpenNum) {
                    mPanelIcon.Visibility = UIVisibility.Hidden;
                    continue;
                }

                // The icon is cached in the panel's userData, so regenerating a row reuses it.
                // Reset clears whatever the previous slot left on it.
                QuadGoodsIcon goodsIcon = mPanelIcon.userData as QuadGoodsIcon;
                if (goodsIcon == null) {
                    goodsIcon = base.GetGoodsIcon((GoodsData)null);
                    mPanelIcon.AddChild(goodsIcon.MainWidget);
                    mPanelIcon.userData = goodsIcon;
                    goodsIcon.SupportCD = true;

                    listAllIcon.Add(goodsIcon);
                }

                goodsIcon.Reset();
                goodsIcon.ShowForgeLevel = true;
                if (mType == (int)MyPackageType.CK_Type_BAG) {
                    goodsIcon.IsCheckBagRed = true;
                }

                goodsIcon.Index = i;
                Server.Data.GoodsData dataItem = null;

                // Branch order decides the slot state. With 12 items and 20 open slots: slots 1–12
                // show items, 13–20 are open and empty, 21 gets the countdown, and 22 onward show
                // the lock.
                if (i <= mDataList.Count) {
                    dataItem = mDataList[goodsIcon.Index - 1];
                    goodsIcon.GoodsDataObject = dataItem;

                    if (GoodsManager.IsEquip(goodsIcon.GoodsDataObject.GoodsID)) {
                        // These three red-tip checks run in turn. When more than one applies, the
                        // last call sets the final visibility.
                        goodsIcon.SetRedTipVisibility(AdvanceModule.DetectionIdentifyRedDot(dataItem));
                    }

                    if (GoodsManager.IsJinMangShi(dataItem)) {
                        goodsIcon.SetRedTipVisibility(GoodsManager.IsJinMangShiBeyondLimit());
                    }

                    GoodVO extraItem = FlatBufferVO<GoodVO>.Instance.GetData(goodsIcon.GoodsDataObject.GoodsID);
                    if (extraItem != null && extraItem.Categoriy == (int)ExchangeItemType.ExchangeItemFunctionType) { 
                        goodsIcon.SetRedTipVisibility(ExcellentExchangeVO.CheckCanBuyAnyOne(dataItem));
                    }

                    if (!string.IsNullOrEmpty(dataItem.GainTime)) {
                        DateTime gainTime = DateTime.Parse(dataItem.GainTime);
                        // Ticks are 100-nanosecond units, so dividing by 10000 gives milliseconds
                        // since DateTime.MinValue before the comparison.
                        if (dataItem.IsNewGood && gainTime.Ticks/10000> mLastOpenBagTime) {
                            goodsIcon.SetNewGoodEffectVisiblility(true);
                        }

                        if (GoodsManager.IsJinMangShi(dataItem) && GameInstance.LocalData.IsOpenBagByQuickUse) {
                            goodsIcon.SetNewGoodEffectVisiblility(true);
                        }
                    }
                    if (GoodsManager.IsEquip(goodsIcon.GoodsDataObject.GoodsID)) {
                        //-1仓库装备没对应当前部位战力高
                        double compare = GoodsManager.GetEquipZhanLiCompareState(dataItem, true);
                        //装备套装状态比较
                        bool setEquipState  = WardrobeModule.IsCombatForceHigher(dataItem, false); ;

                        // The refine marker is only set or hidden in this case. Otherwise it keeps
                        // the state that Reset left.
                        if (compare <= 0 && !setEquipState) {
                            //部位
                            int equipBagIdx = BagUtil.FindEquipBagIndex(dataItem.Id);
                            GoodVO datavo = FlatBufferVO<GoodVO>.Instance.GetData(dataItem.GoodsID);
                            if (datavo != null) {
                                //穿着身上的装备
                                GoodsData GoodsData = BagUtil.FindUsingEuip(datavo.Categoriy, equipBagIdx);
                                if (GoodsData != null && AdvanceModule.IsShowRefineIcon(GoodsData, dataItem)) {
                                    goodsIcon.SetCanRefineVisibility(UIVisibility.HitTestInvisible);
                                }
                                else {
                                    goodsIcon.SetCanRefineVisibility(UIVisibility.Hidden);
                                }
                            }
                        }
                    }

                    //组队商业化福利包额外装备标
                    goodsIcon.SetIsShowBusinessTag(GoodsManager.GoodsDataIsBusiness(dataItem));

                    if (IconClick != null) {
                        IconClick(goodsIcon);
                    }
                }
                else if (i > mDataList.Count && i <= mCurOpenNum) {
                    // An open but empty slot keeps no click handler from any item it showed
                    // before.
                    goodsIcon.OnClick = null;
                }
                else if (goodsIcon.Index == mCurOpenNum + 1) {
                    goodsIcon.SetUnlockTimeTextVisibility(UIVisibility.Visible);
                    goodsIcon.SetUnlockImageVisibility(UIVisibility.Hidden);
                    // Only this slot's text is kept, and UpdateOpenGridTime writes the countdown
                    // into it every frame.
                    mUnlockTimeText = goodsIcon.UnlockTimeText;

                    if (LockedClick != null) {
                        LockedClick(goodsIcon);
                    }
                }
                else if (goodsIcon.Index > mCurOpenNum + 1) {
                    goodsIcon.SetUnlockImageVisibility(UIVisibility.HitTestInvisible);
                    if (LockedClick != null) {
                        LockedClick(goodsIcon);
                    }
                }
            }
        }

        /// <summary>
        /// Matches on GoodsID, the item template, not the instance Id, and returns the first icon
        /// found.
        /// </summary>
        public QuadGoodsIcon GetGoodsIconById(int goodsId)
        {
            if (listAllIcon == null || listAllIcon.Count <= 0) {
                return null;
            }

            for (int i = 0; i < listAllIcon.Count; i++) {
                if (listAllIcon[i].GoodsDataObject != null) {
                    if (listAllIcon[i].GoodsDataObject.GoodsID == goodsId) {
                        return listAllIcon[i];
                    }
                }
            }

            return null;
        }

        public void UpdateOpenGridTime()
        {
            if (mUnlockTimeText != null) {
                int needGold = Global.GetOneBagGridExtendNeedCoin(mCurOpenNum + 1);
                // Integer division truncates before the multiply. For example, needGold 250,
                // mPerCoin 100 and mPerTime 60 give 2*60 = 120. An mPerCoin of 0 throws
                // DivideByZeroException.
                int lockOrderTime = needGold / mPerCoin * mPerTime;
                long nowTime = Global.GetCorrectLocalTime();
                // The online span is in milliseconds, hence /1000. For example, 120 - 30 already
                // counted - 45000 ms/1000 leaves 45 seconds.
                long last = lockOrderTime - BagCangKuManager.GetGridOpenedTimeByType(mType) - (nowTime - BagCangKuManager.GetGridOnlineTimeByType(mType)) / 1000;
                // When the time is used up, the last text shown is left unchanged.
                if (last<=0) {
                    return;
                }

                //剩余时间（秒）向下取整/3600 得到小时数
                //剩余时间（秒）向下取整%3600/60 .得到分钟数
                //剩余时间（秒）向下取整%3600%60 得到秒数

                long lastDay = last / 86400;
                // Worked examples: 45 shows "45"; 125 shows "2" and "5" for minutes and seconds;
                // 3725 shows hours, minutes and seconds 1, 2, 5.
                if (lastDay == 0) {
                    if (last / 3600 == 0) {
                        if (last / 60 == 0) {
                            mUnlockTimeText.text = string.Format(Global.GetLang("{0}"), (last % 3600 % 60));
                        }
                        else {
                            mUnlockTimeText.text = string.Format(Global.GetLang("{0}:{1}"), (last % 3600 / 60), (last % 3600 % 60));
                        }
                    }
                    else {
                        mUnlockTimeText.text = string.Format(Global.GetLang("{0}:{1}:{2}"), (last % 86400 / 3600), (last % 3600 / 60), (last % 3600 % 60));
                    }
                }
                else {
                    // With a day or more left, the units shift to days:hours:minutes and seconds
                    // are dropped. For example, 90061 shows 1, 1, 1.
                    mUnlockTimeText.text = string.Format(Global.GetLang("{0}:{1}:{2}"), (last / 86400), (last % 86400 / 3600), (last % 3600 / 60));
                }
            }
        }
        
        /// <summary>
        /// Re-reads the open slot count first, so the countdown slot moves to the new mCurOpenNum +
        /// 1 when rows are regenerated.
        /// </summary>
        public void ExtendGridRefresh()
        {
            mCurOpenNum = BagCangKuManager.GetOpenedNumByType(mType);
            RefreshPanel();
        }

        public void Refresh(EventObject obj)
        {
            // Defers the work to a frame event instead of rebuilding inside the event callback.
            EventFrameManager.AddFrameEvent(RefreshEventLogic);
        }

        public void RefreshEventLogic()
        {
            bool isIn = ShiLiHotfixGameInterface.IsOpenDonateUIView();
            // The grid is not rebuilt while the donate view is open, but RefreshOther and the
            // red-dot check still run.
            if (!isIn) RefreshPanel();
            RefreshOther();
            //检查大天使装备引导
            EquipForgeHotfixGameInterface.ShowArchangelRedDot();
        }

        /// <summary>
        /// Hook for subclasses; the base does nothing.
        /// </summary>
        public virtual void RefreshOther()
        {
        }

        public void UnlockGridUpdate(EventObject obj)
        {
            ExtendGridRefresh();
        }

        public void OnExit()
        {
            if (mListView != null)
                mListView = null;

            if (mUnlockTimeText != null)
                mUnlockTimeText = null;

            if (mDataList != null)
                mDataList = null;

            if (listAllIcon != null) {
                listAllIcon.Clear ();
                listAllIcon = null;
            }

            // Pairs with the registration in InitData, so a closed panel no longer reacts to
            // JianDingGoodsData events.
            UIEventCenter.Instance.UnRegisterObserver(EventType.JianDingGoodsData, JianDingRespond);

            UIViewManager.Instance.CloseWindow(UIViewID.CangKu);
        }

        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            if (string.IsNullOrEmpty(GuideWidgetName))
                return null;

            // The guide name is treated as a goods template ID. Any value that converts to 0 or
            // less yields no widget.
            int goodsid = Global.SafeConvertToInt32(GuideWidgetName);
            if (goodsid <= 0) {
                return null;
            }

            QuadGoodsIcon goodsIcon = GetGoodsIconById(goodsid);
            if (goodsIcon != null) {
                return goodsIcon.ClickButton;
            }
            return null;
        }
    }

    /// <summary>
    /// Plain holder that pairs a goods list with its grid data; it has no behaviour of its own.
    /// </summary>
    public class BagDetailData
    {
        public List<GoodsData> GoodsDataList = null;
        public BagGridData BagInfoData = null;
    }
}
