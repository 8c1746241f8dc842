/*
 * Builds the knowledge reward screen: a scrollable row of milestone items, each with a normal and
 * an advanced reward, driven by JiangLiData from JiangLiModule. UpdateView rebuilds the whole row.
 * It then fills each item's progress from the player's total points and picks a "special"
 * milestone to feature in a side panel. Scrolling changes that featured milestone without
 * rebuilding the row. Clicks on any reward go through one decision path that either sends a claim
 * request or opens a tip window. YueLi_ShuXingItem and YueLi_TipsItem are small prefab wrappers
 * for attribute summaries, also used by the overview screen.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using Server;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One attribute summary block: a title, a description, an empty-state text and a grid that
    /// holds one YueLi_TipsItem row per attribute.
    /// </summary>
    public class YueLi_ShuXingItem
    {
        public TextBlock mText;

        public TMTextBlock mTMText;

        public TMTextBlock mNoThingText;

        public TMGridCanvasPanel mTMGridCanvasPanel;

        public PrefabWidget mMainWidget;
        public PrefabWidget MainWidget
        {
            get
            {
                return mMainWidget;
            }
        }

        public YueLi_ShuXingItem()
        {
            mMainWidget = PrefabWidget.LoadUI("/Game/UI/YueLi/JiangLi/YueLi_ShuXingItem", false, false);
            mText = mMainWidget.GetWidgetByName("_Text") as TextBlock;
            mTMText = mMainWidget.GetWidgetByName("_TMText") as TMTextBlock;
            mTMGridCanvasPanel = mMainWidget.GetWidgetByName("_TMGridCanvasPanel") as TMGridCanvasPanel;
            // The grid is emptied right after loading, so Init is the only source of rows.
            mTMGridCanvasPanel.ClearChildren();
            mNoThingText = mMainWidget.GetWidgetByName("TMTextBlock_Kong") as TMTextBlock;
        }

        /// <summary>
        /// The empty-state text is visible only when the dictionary has no entries. Each entry
        /// becomes a row whose label comes from RoleTipVO.GetNameByID and whose value is formatted
        /// by RoleTipVO.GetShowValue.
        /// </summary>
        public void Init(string title , string des , string nothig , Dictionary<int, float> propertyDict)
        {
            mText.text = title;
            mTMText.text = des;
            mNoThingText.text = nothig;


            mNoThingText.SetVisibility(propertyDict == null || propertyDict.Count == 0);

            foreach (KeyValuePair<int, float> item in propertyDict)
            {
                YueLi_TipsItem yueliTipsItem = new YueLi_TipsItem(RoleTipVO.GetNameByID(item.Key , true) , RoleTipVO.GetShowValue(item.Key,item.Value,1,2 ));
                mTMGridCanvasPanel.AddChildToReposition(yueliTipsItem.MainWidget,true);
            }
        }
    }

    /// <summary>
    /// One name/value row loaded from its own prefab; its text is set once in the constructor.
    /// </summary>
    public class YueLi_TipsItem
    {
        public TMTextBlock mTMTextBlock_ShuXing;
        public TMTextBlock mTMTextBlock_Num;
        public PrefabWidget mMainWidget;
        public PrefabWidget MainWidget
        {
            get
            {
                return mMainWidget;
            }
        }

        public YueLi_TipsItem(string name , string value)
        {
            mMainWidget = PrefabWidget.LoadUI("/Game/UI/YueLi/JiangLi/YueLi_TipsItem" ,false ,false);
            mTMTextBlock_ShuXing = mMainWidget.GetWidgetByName("_TMTextBlock_ShuXing") as TMTextBlock;
            mTMTextBlock_Num = mMainWidget.GetWidgetByName("_TMTextBlock_Num") as TMTextBlock;

            mTMTextBlock_ShuXing.text = name;
            mTMTextBlock_Num.text = value;
        }
    }

    /// <summary>
    /// The main reward screen. mListItemList mirrors the children of mListItemScrollBox one to one,
    /// and mJiangLiData.specialListItemData holds the milestone shown in the side panel.
    /// </summary>
    public class YueLiJiangLiView : UIView
    {
        /// <summary>
        /// The tab bar is created with the field, so RedDotHandler's null checks pass unless the
        /// field is later replaced.
        /// </summary>
        public CatalogItemTabUIView mCatalogItemTabUIView = new CatalogItemTabUIView();

        public const string UI_PATH_FILENAME = "/Game/UI/YueLi/JiangLi/YueLi_JiangLi";
        /// <summary>
        /// The width of one list item in scroll units; OnScroll divides the scroll offset by it to
        /// find how many items have scrolled past.
        /// </summary>
        public const float LIST_ITEM_WIDTH = 131f;
        /// <summary>
        /// The number of items visible at once; OnScroll adds it plus one to the first visible
        /// index to look past the visible range.
        /// </summary>
        public const int LIST_ITEM_SHOW_COUNT = 4;

        public YueLiBackView mYueLiBackView;
        public TMImage mLeftImage;
        public ScrollBox mListItemScrollBox;
        public TMGridCanvasPanel mListItemGridCanvasPanel;
        public TMTextBlock mConditionText;
        public CanvasPanel mActivateCanvasPanel;
        public TMButton mAcivateButton;
        public TMButton mOneKeGetButton;
        public TMImage mOneKeGetRedPoint;
        public TMImage mTuJianRedPoint;
        public CanvasPanel mNormalCanvasPanel;
        public CanvasPanel mAdvanceCanvasPanel;
        public QuadGoodsIcon mNormalIcon;
        public QuadGoodsIcon mAdvanceIcon;
        public TMTextBlock mNormalTextBlock;
        public TMTextBlock mAdvanceTextBlock;

        public YueLiCommonView mCommonView;

        public List<JiangLiListItemView> mListItemList = new List<JiangLiListItemView>();
        
        public JiangLiModule mJiangLiModule;
        public JiangLiData mJiangLiData;

        public PrefabWidget mCatalogItem_Prefab;

        /// <summary>
        /// Order matters: widgets and handlers are bound first, then red-dot events are registered.
        /// UpdateView(true) then builds the list and scrolls to the current progress, and the
        /// red-point check runs last.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mJiangLiModule = ModuleManager.Instance.OpenUILogic<JiangLiModule>();
            mJiangLiData = mJiangLiModule.GetData();
            mJiangLiModule.SetJiangLiView(this);

            mMainWindow = LoadUI(this.GetUIPath());
            if (mMainWindow != null)
            {
                mCatalogItem_Prefab = mMainWindow.GetWidgetByName("YueLi_YeQian") as PrefabWidget;
                mCatalogItemTabUIView.InitCatalogUI(mCatalogItem_Prefab, CatalogItemTabUIView.ECatalogType.EReward);

                PrefabWidget bgWidget = mMainWindow.GetWidgetByName("YueLi_Bg") as PrefabWidget;
                mYueLiBackView = new YueLiBackView(bgWidget);
                mYueLiBackView.OnCloseEvent = delegate(YueLiBackView yueLiBackView)
                {
                    CloseWindow(true, false, false);
                };

                mYueLiBackView.ShowCloseButtonState();

                mLeftImage = mMainWindow.GetWidgetByName("TMImage_303") as TMImage;
                mListItemGridCanvasPanel = mMainWindow.GetWidgetByName("TMGridCanvasPanel_ListItem") as TMGridCanvasPanel;
                mListItemScrollBox = mMainWindow.GetWidgetByName("ScrollBox_ListItem") as ScrollBox;
                mListItemScrollBox.OnScroll = OnScroll;

                mConditionText = mMainWindow.GetWidgetByName("TMText_Condition") as TMTextBlock;
                mActivateCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_JiHuo") as CanvasPanel;
                mAcivateButton = mMainWindow.GetWidgetByName("TMButton_JiHuo") as TMButton;
                mAcivateButton.OnClick = OnClickActivate;

                mOneKeGetButton = mMainWindow.GetWidgetByName("TMButton_Ling") as TMButton;
                mOneKeGetButton.OnClick = OnClickOneKeyGet;

                mOneKeGetRedPoint = mMainWindow.GetWidgetByName("TMImage_Red") as TMImage;
                mTuJianRedPoint = mMainWindow.GetWidgetByName("TMImage_BookRedPoint") as TMImage;

                PrefabWidget normalIconWidget = mMainWindow.GetWidgetByName("Icon") as PrefabWidget;
                mNormalIcon = new QuadGoodsIcon(normalIconWidget, null);

                PrefabWidget advanceIconWidget = mMainWindow.GetWidgetByName("Icon_C_1") as PrefabWidget;
                mAdvanceIcon = new QuadGoodsIcon(advanceIconWidget, null);

                mNormalCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_N") as CanvasPanel;
                mAdvanceCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_G") as CanvasPanel;
                mNormalTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Tag") as TMTextBlock;
                mAdvanceTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_1") as TMTextBlock;

                // The companion YueLiCommon window opens alongside this one; its view is kept only
                // so OnClose can close it.
                UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiCommon, delegate(UIView view)
                {
                    mCommonView = view as YueLiCommonView;
                }, true);

                Initialize();
                AddToViewport();
                RegRedDotEvent(RedDotId.YueLiJiangLi, RedDotHandler);
                RegRedDotEvent(RedDotId.YueLiLabelUpdate, RedDotHandler);
                RegRedDotEvent(RedDotId.YueLiLetter, RedDotHandler);

                UpdateView(true);
                mJiangLiData.CheckKnowledgeJiangLiRedPoint();
            }
        }

        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        //红点事件处理
        public void RedDotHandler(int type, RedDotItem redDotItem)
        {
            if (type == (int)RedDotId.YueLiJiangLi) 
            {
                mOneKeGetRedPoint.SetVisibility(redDotItem.IsActive);

                if (mCatalogItemTabUIView != null)
                {
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.EReward, redDotItem.IsActive);
                }
            }
            else if (type == (int)RedDotId.YueLiLabelUpdate)
            {
                if (mCatalogItemTabUIView != null)
                {
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.EFieldGuide, redDotItem.IsActive);
                }
            }
            else if (type == (int)RedDotId.YueLiLetter)
            {
                if (mCatalogItemTabUIView != null)
                {
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.ELetter, redDotItem.IsActive);
                }
            } 
        }
       
        /// <summary>
        /// Closes the YueLiCommon window opened in OnOpen and drops the reference, so a second
        /// close does nothing.
        /// </summary>
        protected override void OnClose()
        {
            if (mCommonView != null)
            {
                mCommonView.CloseWindow();
                mCommonView = null;
            }
        }

        /// <summary>
        /// Picks the left illustration by occupation and sex; if the occupation has no config
        /// entry, the image is left unchanged.
        /// </summary>
        public void Initialize()
        {
            OccupationVO occupationVO = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.Occupation);
            if (occupationVO != null)
            {
                SetLeftImage(occupationVO.GetKnowledgeAwardPicture(Global.Data.roleData.RoleSex));
            }
        }

        /// <summary>
        /// Forwards the per-frame update to every list item view.
        /// </summary>
        protected override void OnUpdate()
        {
            for (int i = 0; i < mListItemList.Count; i++)
            {
                if (mListItemList[i] != null)
                {
                    mListItemList[i].Update();
                }
            }
        }

        /// <summary>
        /// Rebuilds every list item from mJiangLiData.listItemDataList, then sets progress.
        /// InitItemScrollOffSet runs before UpdateSpecialItemView because it may replace
        /// specialListItemData. With updatePosByPoint false, the scroll position and the featured
        /// milestone keep their previous values.
        /// </summary>
        public void UpdateView(bool updatePosByPoint = true)
        {
            int curPointValue = mJiangLiData.GetTotalPointValue();

            ClearListItem();

            for (int i = 0; i < mJiangLiData.listItemDataList.Count; i++)
            {
                JiangLiListItemView view = AddListItem();
                // New views are created on each rebuild, so the click handler is registered again
                // every time.
                view.RegisterClickEvent(this.OnClickItem);
                view.SetData(mJiangLiData.listItemDataList[i]);
                view.UpdateView();
            }

            int curProgressIndex = SetProgress(curPointValue);

            if (updatePosByPoint)
            {
                InitItemScrollOffSet(curProgressIndex);
            }

            UpdateSpecialItemView();
            UpdateActivateCanvasPanel();
        }

        /// <summary>
        /// Centers the first item the player has not yet reached, then features the first special
        /// milestone starting two items after it. For example, a progress index of 3 searches from
        /// index 5. When every item is reached the index is -1, so the search starts at 1.
        /// </summary>
        public void InitItemScrollOffSet(int curProgressIndex)
        {
            if (curProgressIndex >= 0)
            {
                if (mListItemList != null && curProgressIndex < mListItemList.Count)
                {
                    JiangLiListItemView curProgressItem = mListItemList[curProgressIndex];
                    if (curProgressItem != null)
                    {
                        mListItemScrollBox.ScrollWidgetIntoViewWidget(curProgressItem.PrefabWidgetProperty, false, EDescendantScrollDestination.Center);
                    }
                }
            }

            int showItemIndex = curProgressIndex + 2;
            int specialItemIndex = GetSpecialItemIndex(showItemIndex);
            // The chosen index is applied only when TMTools.CheckListBound accepts it, and only
            // when it differs from the current featured entry.
            if (TMTools.CheckListBound(mJiangLiData.listItemDataList, specialItemIndex))
            {
                if (mJiangLiData.listItemDataList[specialItemIndex] != mJiangLiData.specialListItemData)
                {
                    mJiangLiData.specialListItemData = mJiangLiData.listItemDataList[specialItemIndex];
                }
            }
        }

        /// <summary>
        /// The activation panel stays visible until JiangLiData reports the advanced award as
        /// activated.
        /// </summary>
        public void UpdateActivateCanvasPanel()
        {
            if (mJiangLiData.isAdvanceAwardActivated)
            {
                mActivateCanvasPanel.SetVisibility(false);
            }
            else
            {
                mActivateCanvasPanel.SetVisibility(true);
            }
        }

        /// <summary>
        /// Fills the side panel for the featured milestone and then sets the condition text. Each
        /// half is shown only when its goods id has a GoodVO config entry. normalGoodsCount and
        /// normalGoodsVO are reused for the advanced half.
        /// </summary>
        public void UpdateSpecialItemView()
        {
            int normalGoodsCount = 0;
            JiangLiItemData normalItemData = mJiangLiData.specialListItemData.normalItemData;
            GoodVO normalGoodsVO = FlatBufferVO<GoodVO>.Instance.GetData(normalItemData.goodsId);
            if (normalGoodsVO != null)
            {
                mNormalCanvasPanel.SetVisibility(true);

                mNormalIcon.SetGoodsId(normalItemData.goodsId);
                mNormalIcon.SetSelect(normalItemData.isObtained);
                mNormalIcon.OnClick = OnClickNormalSpecialIcon;

                normalGoodsCount = normalItemData.GoodsCount;
                
                // The count text is hidden unless the reward grants more than zero goods, so
                // single-count or empty rewards show just the icon.
                mNormalIcon.SetGoodsCountTextVisibility(normalGoodsCount > 0 ? UIVisibility.Visible : UIVisibility.Hidden);
                
                if (normalGoodsCount > 0) mNormalIcon.SetGoodsCountText(normalGoodsCount.ToString());
                // The red tip means the reward can be claimed now. An advanced reward also needs
                // the advanced award activated, read from roleData.knowledgeData.
                mNormalIcon.SetRedTipVisibility(normalItemData.CanObtain() && (normalItemData.isAdvance == false || Global.Data.roleData.knowledgeData.IsActiveAdvancedAward));

                if (!string.IsNullOrEmpty(normalItemData.tag))
                {
                    mNormalTextBlock.text = normalItemData.tag;
                }
                else
                {
                    mNormalTextBlock.text = string.Empty;
                }
            }
            else
            {
                mNormalCanvasPanel.SetVisibility(false);
            }

            JiangLiItemData advanceItemData = mJiangLiData.specialListItemData.advanceItemData;
            normalGoodsVO = FlatBufferVO<GoodVO>.Instance.GetData(advanceItemData.goodsId);
            if (normalGoodsVO != null)
            {
                mAdvanceCanvasPanel.SetVisibility(true);

                mAdvanceIcon.SetGoodsId(advanceItemData.goodsId);
                mAdvanceIcon.SetSelect(advanceItemData.isObtained);
                mAdvanceIcon.OnClick = OnClickAdvanceSpecialIcon;

                normalGoodsCount = advanceItemData.GoodsCount;
                mAdvanceIcon.SetGoodsCountTextVisibility(normalGoodsCount > 0 ? UIVisibility.Visible : UIVisibility.Hidden);
                
                if (normalGoodsCount > 0) mAdvanceIcon.SetGoodsCountText(normalGoodsCount.ToString());
                mAdvanceIcon.SetRedTipVisibility(advanceItemData.CanObtain() && (advanceItemData.isAdvance == false || Global.Data.roleData.knowledgeData.IsActiveAdvancedAward));

                if (!string.IsNullOrEmpty(advanceItemData.tag))
                {
                    mAdvanceTextBlock.text = advanceItemData.tag;
                }
                else
                {
                    mAdvanceTextBlock.text = string.Empty;
                }
            }
            else
            {
                mAdvanceCanvasPanel.SetVisibility(false);
            }

            int curPointValue = mJiangLiData.GetTotalPointValue();
            // The condition text depends on whether another special milestone exists after the
            // featured one. If it does and the player is short of the featured threshold,
            // Knowledge33 gets the gap; for example, a threshold of 500 with 320 points gives 180.
            // If the threshold is already met, Knowledge34 is shown. With no later special
            // milestone, Knowledge35 is shown.
            JiangLiListItemData nextSpecialItemData = mJiangLiData.GetNextSpecialListItemData(mJiangLiData.specialListItemData.index + 1);
            if (nextSpecialItemData != null)
            {
                if (curPointValue < mJiangLiData.specialListItemData.pointValue)
                {
                    string lang = Global.GetLang("Knowledge33");
                    SetConditionText(string.Format(lang, mJiangLiData.specialListItemData.pointValue - curPointValue));
                }
                else
                {
                    SetConditionText(Global.GetLang("Knowledge34"));
                }
            }
            else
            {
                SetConditionText(Global.GetLang("Knowledge35"));
            }
        }

        /// <summary>
        /// Walks the list in order, comparing each item's pointValue with the player's total from
        /// JiangLiData. Reached items get progress 1. The first unreached item gets a fraction of
        /// the span from the previous threshold, and later items get 0. With thresholds 100, 200
        /// and 300 and 150 points, the results are 1, 0.5 and 0, and the method returns 1. It
        /// returns -1 when every item is reached.
        /// </summary>
        public int SetProgress(int pointValue)
        {
            int curProgressIndex = -1;

            int curPointValue = mJiangLiData.GetTotalPointValue();

            // The first item's span starts at zero points, so its fraction is simply current
            // points over its threshold.
            int minValue = 0;
            bool find = false;
            for (int i = 0; i < mListItemList.Count; i++)
            {
                JiangLiListItemData jiangLiData = mListItemList[i].GetData();
                if (jiangLiData.pointValue <= curPointValue)
                {
                    jiangLiData.progress = 1f;
                }
                else
                {
                    if (!find)
                    {
                        int pointValueProgress = curPointValue - minValue;
                        int pointValueMax = jiangLiData.pointValue - minValue;
                        jiangLiData.progress = pointValueProgress / (float)pointValueMax;
                        find = true;
                        curProgressIndex = i;
                    }
                    else
                    {
                        jiangLiData.progress = 0f;
                    }
                }
                // minValue moves to every item's threshold, reached or not, so each span begins at
                // the item just before it.
                minValue = jiangLiData.pointValue;
                mListItemList[i].UpdateView();
            }

            return curProgressIndex;
        }

        /// <summary>
        /// Clears both the scroll box and mListItemList together so indexes into the list still
        /// match the widgets.
        /// </summary>
        public void ClearListItem()
        {
            mListItemScrollBox.ClearChildren();
            mListItemList.Clear();
        }

        public JiangLiListItemView AddListItem()
        {
            JiangLiListItemView itemView = new JiangLiListItemView();
            mListItemScrollBox.AddChild(itemView.PrefabWidgetProperty);

            mListItemList.Add(itemView);
            return itemView;
        }

        public void SetConditionText(string text)
        {
            mConditionText.text = text;
        }

        public void OnClickActivate()
        {
            UIViewManager.Instance.OpenWindow(UIViewID.YuLiJiangLiJiHuo);
        }

        /// <summary>
        /// Sends the one-key claim only when JiangLiData reports at least one claimable item;
        /// otherwise it shows the Knowledge32 hint and makes no request.
        /// </summary>
        public void OnClickOneKeyGet()
        {
            if (mJiangLiData.HasCanObtainItem())
            {
                mJiangLiModule.RequestOneKeyGetAward();
            }
            else
            {
                Super.HintMainText("Knowledge32", false, false);
            }
        }

        public void OnClickItem(JiangLiIconView jiangLiIconView)
        {
            JiangLiItemData jiangLiItemData = jiangLiIconView.GetData();
            OnClickItem(jiangLiItemData, jiangLiIconView.PrefabWidgetProperty);
        }

        /// <summary>
        /// Sends a claim request only for an unobtained reward that CanObtain allows and that is
        /// not an advanced reward locked behind activation. Every other case opens the tip window
        /// anchored to attachWidget.
        /// </summary>
        public void OnClickItem(JiangLiItemData jiangLiItemData , Widget attachWidget)
        {
            
            if (jiangLiItemData.isObtained)
            {
                ShowIconTips(jiangLiItemData,attachWidget);
            }
            else
            {
                if (jiangLiItemData.isAdvance && mJiangLiData.isAdvanceAwardActivated == false)
                {
                    ShowIconTips(jiangLiItemData, attachWidget);
                }
                else
                {
                    if (jiangLiItemData.CanObtain())
                    {
                        mJiangLiModule.RequestGetAward(jiangLiItemData.id, jiangLiItemData.isAdvance);
                    }
                    else
                    {
                        ShowIconTips(jiangLiItemData, attachWidget);
                    }
                }
            }
        }

        /// <summary>
        /// The tip is positioned at attachWidget only when one is given; its data is set before
        /// UpdateView so the tip renders the clicked reward.
        /// </summary>
        private void ShowIconTips(JiangLiItemData jiangLiItemData, Widget attachWidget)
        {
            UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiJiangLiTip, delegate(UIView view)
            {
                JiangLiTipView jiangLiTipView = view as JiangLiTipView;
                if (jiangLiTipView != null)
                {
                    if (attachWidget != null) jiangLiTipView.SetPosition(attachWidget);
                    jiangLiTipView.SetData(jiangLiItemData);
                    jiangLiTipView.UpdateView();
                }
            }, true);
        }

        /// <summary>
        /// The featured icons go through the same click rules as list items, with the icon itself
        /// as the tip anchor.
        /// </summary>
        public void OnClickNormalSpecialIcon()
        {
            OnClickItem(mJiangLiData.specialListItemData.normalItemData, mNormalIcon.MainWidget);
        }

        public void OnClickAdvanceSpecialIcon()
        {
            OnClickItem(mJiangLiData.specialListItemData.advanceItemData, mAdvanceIcon.MainWidget);
        }

        /// <summary>
        /// Turns the scroll offset into the index just past the visible items and features the next
        /// special milestone from there. For example, an offset of 400 gives 400 / 131 = 3 after
        /// truncation, then 3 + 5 = 8. The side panel is redrawn only when the featured milestone
        /// changes.
        /// </summary>
        public void OnScroll(float currentOffset)
        {
            int offsetCount = (int)(currentOffset / LIST_ITEM_WIDTH);
            int lastIndex = offsetCount + (LIST_ITEM_SHOW_COUNT + 1);
            int specialItemIndex = GetSpecialItemIndex(lastIndex);

            if (TMTools.CheckListBound(mJiangLiData.listItemDataList, specialItemIndex))
            {
                if (mJiangLiData.listItemDataList[specialItemIndex] != mJiangLiData.specialListItemData)
                {
                    mJiangLiData.specialListItemData = mJiangLiData.listItemDataList[specialItemIndex];
                    UpdateSpecialItemView();
                }
            }
        }

        /// <summary>
        /// Returns the first special entry at or after lastIndex, with negative values clamped to
        /// 0. If none is found, it returns the last special entry in the whole list, and -1 if
        /// there is no special entry at all. Null entries are skipped, and a lastIndex past the end
        /// goes straight to the backward search.
        /// </summary>
        public int GetSpecialItemIndex(int lastIndex)
        {
            int specialItemIndex = -1;

            if (lastIndex < 0)
            {
                lastIndex = 0;
            }

            int endIndex = mJiangLiData.listItemDataList.Count;
            JiangLiListItemData jiangLiListItemData = null;

            for (int i = lastIndex; i < endIndex; i++)
            {
                jiangLiListItemData = mJiangLiData.listItemDataList[i];
                if (jiangLiListItemData != null)
                {
                    if (jiangLiListItemData.isSpecial)
                    {
                        specialItemIndex = i;
                        break;
                    }
                }
            }

            if (specialItemIndex == -1)
            {
                for (int i = endIndex - 1; i >= 0; i--)
                {
                    jiangLiListItemData = mJiangLiData.listItemDataList[i];
                    if (jiangLiListItemData != null)
                    {
                        if (jiangLiListItemData.isSpecial)
                        {
                            specialItemIndex = i;
                            break;
                        }
                    }
                }
            }

            return specialItemIndex;
        }

        public void SetLeftImage(string path)
        {
            mLeftImage.SetSprite(path);
        }
    }
}
