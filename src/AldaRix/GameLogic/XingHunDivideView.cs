/*
 * Lets the player pick star-soul items to dismantle, combining quality filters with per-item
 * choices, and sends the chosen ids through mModule.SendDivide. Three lists hold the state.
 * mModule.SelectColorList holds the auto-selected qualities, mCanelDivideList holds items the
 * player deselected by hand, and mModule.DivideList holds the ids to send. RefreshPanel clears
 * DivideList and rebuilds the rows, then RefreshDivideList refills it, and every caller runs them
 * in that order. Holding an icon for more than 1000 time units shows its tip through OnUpdate, and
 * releasing it closes the tip.
 */
using System;
using System.Collections.Generic;
using Server;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class XingHunDivideView : GameFramework.UIView
    {
        public XingHunAtributeModule mModule;

        public PELLAREX.ListView mListView;

        public PELLAREX.TMButton mCloseBtn;

        public PELLAREX.TMButton mDivideBtn;

        /// <summary>
        /// Set once a long press has shown the tip, so the release handler knows to close it.
        /// </summary>
        public bool mPressMore = false;

        /// <summary>
        /// True from press until release or until the tip appears; OnUpdate only times the press
        /// while it is set.
        /// </summary>
        public bool mStartPress = false;

        /// <summary>
        /// Time the current press began, from GetCorrectLocalTime.
        /// </summary>
        public long mStartTick = 0;

        public const int mPerLineNum = 5;

        public const int mMaxLineNum = 8;

        public List<GoodsData> mDataList;

        public GoodsIcon mCurPressedIcon;

        /// <summary>
        /// Ids the player deselected by hand. They stay unselected even when their quality is
        /// selected, until they are clicked again or their quality's toggle is checked.
        /// </summary>
        public List<long> mCanelDivideList = new List<long>();

        protected internal override void OnOpen(params object[] paras)
        {
            mModule = GameFramework.ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            mModule.OpenDividePanel = true;

            mListView = MainWindow.GetWidgetByName("ListView") as PELLAREX.ListView;
            mCloseBtn = MainWindow.GetWidgetByName("CloseBtn") as PELLAREX.TMButton;
            mDivideBtn = MainWindow.GetWidgetByName("DivideBtn") as PELLAREX.TMButton;

            mListView.OnGenerateEntry = OnGenerateEntry;
            mCloseBtn.OnClick = CloseWindow;
            mDivideBtn.OnClick = DivideBtnClick;

            // Toggles are tagged 1 to 5, and the first two start checked. The change handler is
            // attached after isChecked is set, so these initial states cannot run it.
            for (int i = 1; i <= 5; i++)
            {
                PELLAREX.Toggle toggle = MainWindow.GetWidgetByName("check" + i) as PELLAREX.Toggle;
                toggle.tag = i;
                if (i <= 2)
                {
                    toggle.isChecked = true;
                }
                ToggleChangeEvent(toggle);
            }

            // Qualities 0, 1 and 2 are seeded directly rather than through the toggle handlers.
            // OnClose clears the list, so the next open starts from this set again.
            mModule.SelectColorList.Add(0);
            mModule.SelectColorList.Add(1);
            mModule.SelectColorList.Add(2);

            RefreshPanel();
            RefreshDivideList();
            RegisterUIEvent(EventType.XHDivide, RefreshEvenet);
            RegisterUIEvent(EventType.XHLodadAndUnLoad, RefreshEvenet);
            RegisterUIEvent(EventType.AddGoodsData, RefreshEvenet);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/XingMing/XHDivide";
        }

        protected override void OnUpdate()
        {
            // Fires once per press: mStartPress is cleared when the tip opens, and mPressMore
            // tells the release handler to close the tip.
            if (mStartPress)
            {
                long curTick = Global.GetCorrectLocalTime();
                if (curTick - mStartTick > 1000)
                {
                    mPressMore = true;
                    mStartPress = false;
                    AldaRix.GameFramework.Global.ShowTips(mCurPressedIcon.GoodsDataObject, null, GoodsOwnerTypes.SelfBag, GameFramework.UIViewID.XMFenJie);
                }
            }
        }

        public void RefreshPanel()
        {
            mDataList = XingMingManager.GetXingHunGoodsDataList();
            if (mDataList == null)
                return;
            // Same row math as the bag: round up to whole rows of five, then pad to at least
            // eight.
            int lineNum = (mDataList.Count / mPerLineNum) + (mDataList.Count % mPerLineNum > 0 ? 1 : 0);
            lineNum = lineNum >= mMaxLineNum ? lineNum : mMaxLineNum;
            // DivideList is emptied here and refilled by RefreshDivideList, which must follow.
            mModule.DivideList.Clear();
            mListView.ClearItems();
            mListView.AddItemData(lineNum);
        }

        public void OnGenerateEntry(int index, PELLAREX.PrefabWidget widget)
        {
            for (int j = 1; j <= mPerLineNum; j++)
            {
                PELLAREX.PrefabWidget it = widget.GetWidgetByName(string.Format("Icon{0}", j)) as PELLAREX.PrefabWidget;
                it.Visibility = PELLAREX.UIVisibility.Visible;
                int pos = j + (index - 1) * mPerLineNum;
                QuadGoodsIcon gicon = new QuadGoodsIcon(it);
                gicon.ShowForgeLevel = true;
                gicon.Index = pos;
                GoodsData data = null;
                if (pos <= mDataList.Count)
                {
                    data = mDataList[gicon.Index - 1];
                    gicon.GoodsDataObject = data;
                    GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
                    // Uses the same rule as RefreshDivideList, so the drawn selection matches the
                    // ids that will be sent.
                    if (goodsVO != null && mModule.SelectColorList.Contains(goodsVO.GoodsQuality) && !mCanelDivideList.Contains(data.Id))
                    {
                        gicon.SetSelect(true);
                    }
                    GdIconClick(gicon);
                }
            }
        }

        public void ToggleChangeEvent(PELLAREX.Toggle toggle)
        {
             toggle.OnCheckStateChanged = new Action<PELLAREX.Toggle, bool>(
                (PELLAREX.Toggle owner, bool isSelect)=>
                {
                    if(isSelect)
                    {
                        // Each toggle reads its qualities from QualityCheckButtonsVO entry tag +
                        // 20; for example, toggle 3 reads entry 23.
                        QualityCheckButtonsVO qualityCB = ConfigVO<QualityCheckButtonsVO>.Instance.GetData(toggle.tag + 20);
                        for(int i = 0; i < qualityCB.Quality.Length; i++)
                        {
                           mModule.SelectColorList.Add(qualityCB.Quality[i]);
                            // Checking a quality also drops earlier hand deselections of that
                            // quality, so those items become selected again. The scan runs
                            // backwards so removals do not shift entries still to be checked.
                            for(int j = mCanelDivideList.Count - 1; j >= 0; j--)
                            {
                                GoodsData goodsData = GoodsManager.GetGoodsDataByDbID(mCanelDivideList[j]);
                                GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                                if(goodsVO.GoodsQuality == qualityCB.Quality[i])
                                {
                                    mCanelDivideList.Remove(goodsData.Id);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unchecking only removes the qualities; hand deselections are kept.
                        QualityCheckButtonsVO qualityCB = ConfigVO<QualityCheckButtonsVO>.Instance.GetData(toggle.tag + 20);
                        for(int i = 0; i < qualityCB.Quality.Length; i++)
                        {
                            mModule.SelectColorList.Remove(qualityCB.Quality[i]);
                        }
                    }
                    RefreshPanel();
                    RefreshDivideList();
                }
             );
        }
        /// <summary>
        /// Adds items whose quality is selected and that were not deselected by hand, and removes
        /// the rest. Since RefreshPanel has just cleared DivideList, the removals matter only when
        /// this runs on its own.
        /// </summary>
        public void RefreshDivideList()
        {
            if (mDataList != null)
            {
                for (int i = 0; i < mDataList.Count; i++)
                {
                    GoodsData goodsData = mDataList[i];
                    GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                    if (goodsVO != null && mModule.SelectColorList.Contains(goodsVO.GoodsQuality) && !mCanelDivideList.Contains(goodsData.Id))
                    {
                        mModule.DivideList.Add(goodsData.Id);
                    }
                    else
                    {
                        mModule.DivideList.Remove(goodsData.Id);
                    }
                }
            }
        }



        public void GdIconClick(QuadGoodsIcon icon)
        {
            icon.OnClick = delegate()
            {
                // Both checks read IsSelected before SetSelect flips it, so exactly one branch
                // runs. Selecting adds the id to DivideList and clears its hand deselection;
                // unselecting does the reverse.
                if(!icon.IsSelected)
                {
                    mModule.DivideList.Add(icon.GoodsDataObject.Id);
                    mCanelDivideList.Remove(icon.GoodsDataObject.Id);
                }
                if(icon.IsSelected)
                {
                    mModule.DivideList.Remove(icon.GoodsDataObject.Id);
                    mCanelDivideList.Add(icon.GoodsDataObject.Id);
                }
                icon.SetSelect(!icon.IsSelected);
            };
            // A press records the icon and start time for OnUpdate. A release stops the timing
            // and, if the tip was shown, closes the EquipTip window.
            icon.OnPress = delegate(bool s)
            {
                if (s)
                {
                    mStartPress = s;
                    mCurPressedIcon = icon;
                    mStartTick = AldaRix.GameFramework.Global.GetCorrectLocalTime();
                }
                if (!s)
                {
                    mStartPress = s;
                    if (mPressMore == true)
                    {
                        mPressMore = false;
                        AldaRix.GameFramework.UIViewManager.Instance.CloseWindow(AldaRix.GameFramework.UIViewID.EquipTip);
                    }
                }
            };


        }

        public void DivideBtnClick()
        {
            // Does nothing when DivideList is empty.
            if(mModule.DivideList.Count > 0)
            {
                bool isOrgange = false;
                for (int i = 0; i < mModule.DivideList.Count; i++)
                {
                    GoodsData gdata = GoodsManager.GetGoodsDataByDbID(mModule.DivideList[i]);
                    GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(gdata.GoodsID);
                    // Asks for confirmation if any chosen item has Forge_level above 1 or quality
                    // 4 or 6; otherwise the request is sent at once.
                    if (goodsVO != null && ((gdata.Forge_level > 1 || goodsVO.GoodsQuality == 4) || goodsVO.GoodsQuality == 6))
                    {
                        isOrgange = true;
                        break;
                    }
                }
                if(isOrgange)
                {
                // The callback given as confirmEvent only closes the box; cancelEvent, passed for
                // the second button, is the one that calls SendDivide.
                Action<MessageBoxView> confirmEvent = (MessageBoxView messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                };
                Action<MessageBoxView> cancelEvent = (MessageBoxView messageBoxView) =>
                {
                    mModule.SendDivide();
                    messageBoxView.CloseWindow();
                };

                MessageBoxView.ShowMessageBox(GameFramework.Global.GetLang("XM_DivideMessage"), GameFramework.Global.GetLang("STR_101243"),
                    confirmEvent, GameFramework.Global.GetLang("STR_101244"), cancelEvent, true);
                }
                else
                {
                    mModule.SendDivide();
                }
            }
        }

        public void RefreshEvenet(EventObject obj)
        {
            // Clears the selection after a divide, an item load or unload, or new goods; hand
            // deselections in mCanelDivideList survive.
            mModule.DivideList.Clear();
            RefreshPanel();
            RefreshDivideList();
        }

        protected override void OnClose()
        {
            base.OnClose();
            // Clearing the qualities lets the next open reseed them from its defaults.
            mModule.SelectColorList.Clear();
            mModule.OpenDividePanel = false;
        }
    }
}
