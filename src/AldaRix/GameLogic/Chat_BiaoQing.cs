/*
 * Builds and drives a chat attachment panel with four tabs. Each tab button calls SwitchTab, which
 * empties the shared scroll box and page list, runs one tab filler (emoji, goods, map position or
 * recorded messages) and then rebuilds one indicator dot per page. The fillers append ChatItemPage
 * widgets to mScrollBox and put items on the last page, so they rely on SwitchTab or
 * onEmojiPageClick clearing first. Picked content leaves through the ChatAddGood UI event, and the
 * position tab also stores a hyperlink string on ChatModule. Update snaps the scroll box to the
 * nearest page once scrolling settles and lights the matching dot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class Chat_BiaoQing
    {
        public TMGridCanvasPanel mTMGridCanvasPanel_Item = null;
        public ScrollBox mScrollBox = null;
        public Button mButton_Close = null;
        public HorizontalBox HorizontalBox_Dian = null;     //表情分页点
        public TMImage TMImage_YeQian = null;
        public ScrollBox ScrollBox_YeQian = null;
        public TMGridCanvasPanel mTMGridBiaoQing = null;
        public PrefabWidget mChat_BiaoQing = null;
        public PrefabWidget PrefabWidget_Chat_BiaoQing
        {
            get
            {
                return this.mChat_BiaoQing;
            }
            set
            {
                this.mChat_BiaoQing = value;
            }
        }

        public List<Chat_BiaoQingItem> mSettingSubTabItemList = new List<Chat_BiaoQingItem>();
        public List<Chat_BiaoQingItem_2> mSettingSubTabItemList_Emoji = new List<Chat_BiaoQingItem_2>();
        /// <summary>
        /// Pages currently in mScrollBox, in order. Fillers always add items to the last entry, so
        /// a page must be appended before its first item.
        /// </summary>
        private List<ChatItemPage> chatItemPages = new List<ChatItemPage>();
        /// <summary>
        /// Wraps an item title in square brackets for the chat text, e.g. "Sword" becomes
        /// "[Sword]".
        /// </summary>
        public const string GoodsTemplate = "[{0}]";
        private Vector2 BeginTouch = Vector2.zero;
        /// <summary>
        /// Emoji widgets of the page group on show. They are cleared together with the pages on
        /// every tab or group switch.
        /// </summary>
        private List<Chat_EmojiItem> chat_EmojiItems = new List<Chat_EmojiItem>();
        /// <summary>
        /// Loads its own layout but binds only the grid and scroll box. It creates no tabs, so the
        /// close button, dots, page-tab strip and tab lists stay null or empty.
        /// </summary>
        public Chat_BiaoQing()
        {
            mChat_BiaoQing = PrefabWidget.LoadUI("/Game/UI/Chat/Chat_BiaoQing");
            mTMGridCanvasPanel_Item = mChat_BiaoQing.GetWidgetByName("_TMGridCanvasPanel_Item") as TMGridCanvasPanel;
            mScrollBox = mChat_BiaoQing.GetWidgetByName("_ScrollBox") as ScrollBox;
        }

        /// <summary>
        /// Binds every child widget of a supplied layout, wires the close button and creates the
        /// four tabs, then opens the first one.
        /// </summary>
        public Chat_BiaoQing(PrefabWidget ItemWidget)
        {
            mChat_BiaoQing = ItemWidget;
            mTMGridCanvasPanel_Item = mChat_BiaoQing.GetWidgetByName("_TMGridCanvasPanel_Item") as TMGridCanvasPanel;
            mScrollBox = mChat_BiaoQing.GetWidgetByName("_ScrollBox") as ScrollBox;
            mButton_Close = mChat_BiaoQing.GetWidgetByName("_Button_Close") as Button;
            HorizontalBox_Dian = mChat_BiaoQing.GetWidgetByName("HorizontalBox_Dian") as HorizontalBox;
            ScrollBox_YeQian = mChat_BiaoQing.GetWidgetByName("ScrollBox_YeQian") as ScrollBox;
            TMImage_YeQian = mChat_BiaoQing.GetWidgetByName("TMImage_1") as TMImage;
            mTMGridBiaoQing = mChat_BiaoQing.GetWidgetByName("_TMGridBiaoQing") as TMGridCanvasPanel;

            // Closing raises ChatAddGood with empty text and a true flag, the same event the tab
            // actions use to hand text to the chat.
            mButton_Close.OnClick = () =>
            {
                UIEventCenter.Instance.Execute(EventType.ChatAddGood, "", true);
            };

            // Labels and icon config keys are paired by position: tab i gets tabUrl[i] and
            // EmojiMemberIDList[i], and its index i selects the filler in SwitchTab.
            string[] tabUrl = new string[] { Global.GetLang("Biao_Emoji"), Global.GetLang("Biao_Equip"), Global.GetLang("Biao_Position"), Global.GetLang("Biao_Record") };
            string[] EmojiMemberIDList = new string[] {UnifiedConfig.SpecialPara.GetStringData("ChatIcon_5"),UnifiedConfig.SpecialPara.GetStringData("ChatIcon_4"),
                                                       UnifiedConfig.SpecialPara.GetStringData("ChatIcon_3") ,UnifiedConfig.SpecialPara.GetStringData("ChatIcon_2") };
            for (int i = 0; i < 4; i++)
            {
                Chat_BiaoQingItem Chat_BiaoQingItem = new Chat_BiaoQingItem(tabUrl[i], EmojiMemberIDList[i]);
                mTMGridCanvasPanel_Item.AddChildToReposition(Chat_BiaoQingItem.PrefabWidget_Chat_BiaoQingItem, true);
                Chat_BiaoQingItem.SetSelect(false);
                Chat_BiaoQingItem.Index = i;
                // The lambda captures the item declared inside this iteration, so each tab passes
                // its own Index at click time rather than the last loop value.
                Chat_BiaoQingItem.OnClick = () =>
                {
                    SwitchTab(Chat_BiaoQingItem.Index);
                };
                mSettingSubTabItemList.Add(Chat_BiaoQingItem);
            }

            // Shows the first tab on creation, which fills the emoji pages.
            SwitchTab(0);              
        }

        /// <summary>
        /// 装备
        /// </summary>
        public void OnEquipClick()
        {
            List<GoodsData> goodsDataList = BagCangKuManager.SplitGoodsData(Global.Data.roleData.GoodsDataList);

            BagCangKuManager.SortGoodsData(goodsDataList);

            Dictionary<long, GoodsData> usingDataList = GoodsManager.GetUsingGoodsDataList();
            foreach (KeyValuePair<long, GoodsData> kvp in usingDataList)
            {
                // Each Insert at 0 pushes earlier ones back. Items in use therefore end up ahead
                // of the sorted bag items, in reverse of the dictionary's enumeration order.
                goodsDataList.Insert(0, kvp.Value);            
            }

            for (int i = 0; i < goodsDataList.Count; i++)
            {
                // A new page starts at every 24th item, and the item then goes onto the newest
                // page. For example, 50 goods make pages of 24, 24 and 2.
                if (i % 24 == 0)
                {
                    ChatItemPage ChatItemPage = new ChatItemPage();
                    mScrollBox.AddChild(ChatItemPage.PrefabWidget_ChatItemPage);
                    ChatItemPage.SetHeight(24 / 3, 95, 90);
                    chatItemPages.Add(ChatItemPage);
                }

                GoodsData goodsData = goodsDataList[i];
                QuadGoodsIcon icon = new QuadGoodsIcon(goodsData);
                icon.AddGoodsTipEvent(false);
                // Items with Using equal to 1 show the discount canvas panel without taking hits;
                // the others hide it.
                if (goodsData.Using == 1)
                {
                    icon.SetDiscountCanvasPanelVisibility(UIVisibility.HitTestInvisible);
                }
                else
                {
                    icon.SetDiscountCanvasPanelVisibility(UIVisibility.Hidden);
                }
                icon.MainWidget.scale =  new Vector2(0.8f, 0.8f);
                // A click first refuses goods whose ID is listed in the GoodsNoShow config,
                // showing a hint and sending nothing.
                icon.OnClick = () =>
                {
                    int[] noMsg = UnifiedConfig.SpecialPara.GetIntArrData("GoodsNoShow");

                    for (int j = 0; j < noMsg.Length; j++)
                    {
                        if (noMsg[j] == icon.GoodVO.ID)
                        {
                            Super.HintMainText("GoodsNoShowInChat", false, false);
                            return;
                        }
                    }

                    string GoodTitle = icon.GoodVO.Title_Language;

                    string pre = "[";
                    string end = "]";
                    // When the title contains '[', everything up to and including the first ']' is
                    // dropped, so "[A]Sword" becomes "Sword". With '[' but no ']', IndexOf gives
                    // -1 and Substring(0) keeps the whole title.
                    if (GoodTitle.IndexOf(pre) != -1)
                    {           
                        int lastPre = GoodTitle.IndexOf(end);
                        GoodTitle = GoodTitle.Substring(lastPre + 1);
                    }

                    string GoodTitle_2 = string.Format(GoodsTemplate, GoodTitle);
                    // Sends the bracketed title with a false flag plus the goods data object, so
                    // the chat receives the item along with its text.
                    UIEventCenter.Instance.Execute(EventType.ChatAddGood, GoodTitle_2, false, icon.GoodsDataObject);
                };
                chatItemPages[chatItemPages.Count - 1].AddItems(icon.MainWidget);
            }
        }

        /// <summary>
        /// 坐标
        /// </summary>
        public void OnCoordinateClick()
        {
            var map = GameInstance.Game.GameScene.MapModeReadOnly;

            // Returns early with a hint when the current game mode refuses position sharing.
            if (GameModeBehaviour.OnCoordinateClickIsHint())
            {
                Super.HintMainText("CantSendPosition", false, false);
                return;
            }

            // Maps that need the parallel UI get a localized format with the map name and the name
            // from GetParallelName(0); other maps get the plain map name.
            bool IsNeedParallel = ParallelGameInterface.GetIsNeedShowParallerUI(Global.Data.roleData.MapCode);
            string MapPosition = string.Empty;
            if (IsNeedParallel)
            {
                MapPosition = string.Format(Global.GetLang("Parallel_9"), SettingMapVOLogic.GetMapNameByCode(Global.Data.roleData.MapCode), ParallelGameInterface.GetParallelName(0));
            }
            else
            {
                MapPosition = string.Format("{0}", SettingMapVOLogic.GetMapNameByCode(Global.Data.roleData.MapCode));
            }

            Transform trans = null;

            string position = "";

            if (null == trans)
            {
                trans = GameInstance.Game.GameScene.Leader.RootTrans;
            }

            // Each axis of the leader's local position is cast to int, divided by 100 with
            // truncation and formatted with at least two digits, and X is negated. For example, x
            // = -1234 gives 12 and y = 567 gives 05.
            if (null != trans)
            {
                position = TMTools.GetString("",
                    string.Format("{0:d2}", ((int)trans.localPosition.x / 100 * -1)), ",",
                    string.Format("{0:d2}", ((int)trans.localPosition.y / 100)));
            }

            // The hyperlink key uses the leader's grid coordinates, not the numbers in the shown
            // position text.
            int px = GameInstance.Game.GameScene.Leader.Coordinate.X;
            int py = GameInstance.Game.GameScene.Leader.Coordinate.Y;

            // The visible text is pushed to the chat input immediately with a true flag.
            string showMessage = string.Format(TMTools.GetString("『", MapPosition, "：", position, "』"));
            UIEventCenter.Instance.Execute(EventType.ChatAddGood, showMessage, true);

            // The key parts are map code, map instance ID and grid X and Y, separated by '|' and
            // framed by the Map_ and _End markers.
            string key = TMTools.GetString(
                "｛", "Map", "_",
                Global.Data.roleData.MapCode, "|",
                Global.Data.roleData.MapInstID, "|",
                px, "|", py,
                "_", "End", "｝", "｛-｝");

            string redColor = "MapPositon";

            // The 【 and 】 characters in the shown text are replaced with 『 and 』 before the text
            // goes into the hyperlink stored on ChatModule.zuobiaoInfo.
            string sendMsg = showMessage;
            sendMsg = Global.StringReplaceAll(sendMsg, "【","『");
            sendMsg = Global.StringReplaceAll(sendMsg, "】", "』");

            ModuleManager.Instance.GetUILogic<ChatModule>().zuobiaoInfo = ChatModule.GetHyperlinkStr(key, redColor, redColor, sendMsg);
        }

        /// <summary>
        /// 表情
        /// </summary>
        public void OnEmojClick()
        {
            // Shows the page-tab strip and image, which SwitchTab hides for the other tabs, and
            // rebuilds the page-tab buttons from scratch.
            ScrollBox_YeQian.Visibility = UIVisibility.Visible;
            TMImage_YeQian.SetVisibility(true);
            mTMGridBiaoQing.ClearChildren();
            mSettingSubTabItemList_Emoji.Clear();

            int PageIndex = 0;
            // A page-tab button is created each time Tag differs from the previous entry's;
            // PageIndex starts at 0, so the first entry with a nonzero Tag opens a button. Entries
            // are expected grouped by Tag and numbered from 1, because list position is used as
            // Tag - 1. For example, tags 1,1,2,2,3 give buttons with Index 0, 1 and 2.
            foreach (var item in ConfigVO<ChatEmojiVO>.Instance.GetData())
            {
                if (item.Value.Tag != PageIndex)
                {
                    PageIndex = item.Value.Tag;

                    Chat_BiaoQingItem_2 Chat_BiaoQingItem = new Chat_BiaoQingItem_2();
                    mTMGridBiaoQing.AddChildToReposition(Chat_BiaoQingItem.PrefabWidget_Chat_BiaoQingItem_2, true);
                    // Whether the whole group uses the small layout is taken from its first
                    // entry's PreName.
                    Chat_BiaoQingItem.IsSmall = item.Value.PreName.Contains("Small");
                    Chat_BiaoQingItem.SetSelect(false);
                    Chat_BiaoQingItem.Index = item.Value.Tag - 1;        //从0开始        
                    Chat_BiaoQingItem.SetLable(item.Value.Label);                  
                    Chat_BiaoQingItem.OnClick = () =>
                    {
                        onEmojiPageClick(Chat_BiaoQingItem.Index);
                    };
                    mSettingSubTabItemList_Emoji.Add(Chat_BiaoQingItem);
                }
            }

            onEmojiPageClick(0);
        }

        /// <summary>
        /// Rebuilds the scroll box with the emojis of one group. It repeats SwitchTab's clearing so
        /// groups can be switched without touching the main tabs.
        /// </summary>
        public void onEmojiPageClick(int index)
        {
            chat_EmojiItems.Clear();
            chatItemPages.Clear();
            mScrollBox.ClearChildren();
            OldOffset = 0;
            mScrollBox.SetScrollOffset(0);

            for (int i = 0; i < mSettingSubTabItemList_Emoji.Count; i++)
            {
                mSettingSubTabItemList_Emoji[i].SetSelect(false);
            }
            mSettingSubTabItemList_Emoji[index].SetSelect(true);

            // Small emojis get 27 per page and others 10, so 30 small emojis give pages of 27 and
            // 3.
            int datameetingCount = (mSettingSubTabItemList_Emoji[index].IsSmall) ? 27 : 10;
            int index2= 0;
            foreach (var item in ConfigVO<ChatEmojiVO>.Instance.GetData())
            {
                // The group index is 0-based while Tag starts at 1, so index 0 picks Tag 1.
                if (item.Value.Tag == index + 1)
                {
                    if (index2 % datameetingCount == 0)
                    {
                        ChatItemPage ChatItemPage = new ChatItemPage();
                        mScrollBox.AddChild(ChatItemPage.PrefabWidget_ChatItemPage);
                        if (mSettingSubTabItemList_Emoji[index].IsSmall)
                        {
                            ChatItemPage.SetHeight(3 * 3 - 2, 93, 90);
                        }
                        else
                        {
                            ChatItemPage.SetHeight(2 * 2 + 1, 128, 128);
                        }
                        chatItemPages.Add(ChatItemPage);
                    }
                    Chat_EmojiItem Chat_EmojiItem = new Chat_EmojiItem(item.Key, mSettingSubTabItemList_Emoji[index].IsSmall);
                    chat_EmojiItems.Add(Chat_EmojiItem);
                    chatItemPages[chatItemPages.Count - 1].AddItems(Chat_EmojiItem.PrefabWidget_Chat_EmojiItem);
                    Chat_EmojiItem.SetEmojiInfo();
                    index2++;
                }
            }

            // Creates one dot for each page built above.
            InitHoriPage();
        }

        /// <summary>
        /// 记录
        /// </summary>
        public void OnRecordClick()
        {
            // All recorded messages go into a single page, so this tab never pages. The list is
            // read from ChatModule's RecordChatList as it stands now.
            ChatItemPage ChatItemPage = new ChatItemPage();
            mScrollBox.AddChild(ChatItemPage.PrefabWidget_ChatItemPage);
            ChatItemPage.SetHeight(2, 400, 90);
            chatItemPages.Add(ChatItemPage);

            ChatModule chatModule = ModuleManager.Instance.GetUILogic<ChatModule>();

            List<ChatMsgData> msgDatas = chatModule.RecordChatList;

            for (int i = 0; i < msgDatas.Count; i++)
            {
                RecordMsgItem item = new RecordMsgItem(msgDatas[i]);
                ChatItemPage.AddItems(item.PrefabWidget_RecordMsgItem);
            }
        }

        /// <summary>
        /// Resets scroll state and the shared lists before filling, because every filler appends to
        /// mScrollBox and chatItemPages.
        /// </summary>
        public void SwitchTab(int index)
        {
            chat_EmojiItems.Clear();
            chatItemPages.Clear();
            mScrollBox.ClearChildren();
            OldOffset = 0;
            mScrollBox.SetScrollOffset(0);
            // The page-tab strip is hidden here, and only OnEmojClick shows it again.
            ScrollBox_YeQian.SetVisibility(false);
            TMImage_YeQian.SetVisibility(false);
            for (int i = 0; i < mSettingSubTabItemList.Count; i++)
            {
                mSettingSubTabItemList[i].SetSelect(false);
            }
            mSettingSubTabItemList[index].SetSelect(true);

            // Index values 0 to 3 follow the tab order built in the constructor.
            switch (index)
            {
                case 0:
                    OnEmojClick();
                    break;
                case 1:
                    OnEquipClick();
                    break;
                case 2:
                    OnCoordinateClick();
                    break;
                case 3:
                    OnRecordClick();
                    break;
            }

            // Dots are rebuilt after the filler has added its pages.
            InitHoriPage();
        }

        /// <summary>
        /// Scroll offset seen on the previous Update. An offset change under 1 while the mouse is
        /// not captured counts as settled.
        /// </summary>
        private float OldOffset = 0;
        public void Update()
        {
            // With no pages there is nothing to snap or highlight.
            if (mScrollBox.GetChildCount() <= 0)
                return;

            float FractionValue = mScrollBox.GetScrollViewFraction();
            float FractionOffset = mScrollBox.GetScrollViewOffsetFraction();

            if (!mScrollBox.HasMouseCapture && Mathf.Abs(OldOffset - mScrollBox.GetScrollOffset()) < 1)
            {
                // The page index is the offset fraction divided by the view fraction, rounded to
                // nearest by adding 0.5 and truncating: 2.4 becomes 2 and 2.6 becomes 3.
                mScrollBox.ScrollWidgetIntoViewWidget(mScrollBox.GetChildAt((int)(FractionOffset / FractionValue + 0.5f)), true, EDescendantScrollDestination.TopOrLeft);
            }
            OldOffset = mScrollBox.GetScrollOffset();
            // The same rounded index picks the single dot whose TMImage_Shi stays visible.
            int SelectIndex = (int)(FractionOffset / FractionValue + 0.5f);
            for (int i = 0; i < HorizontalBox_Dian.GetChildCount(); i++)
            {
                PrefabWidget preWidget = HorizontalBox_Dian.GetChildAt(i) as PrefabWidget;
                if ((bool)preWidget)
                {
                    TMImage WidgetShi = preWidget.GetWidgetByName("TMImage_Shi") as TMImage;
                    if ((bool)WidgetShi)
                    {
                        WidgetShi.SetVisibility(i == SelectIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Drops the pages and tab list and nulls mScrollBox, so Update, SwitchTab and the fillers
        /// cannot run afterwards.
        /// </summary>
        public void Destory()
        {
            chat_EmojiItems.Clear();
            mSettingSubTabItemList.Clear();
            chatItemPages.Clear();
            mScrollBox.ClearChildren();
            mScrollBox = null;
        }

        /// <summary>
        /// Recreates the dot row from scratch, loading one ChatDian widget per child of mScrollBox.
        /// </summary>
        public void InitHoriPage()
        {
            HorizontalBox_Dian.ClearChildren();
            int ChileCount = mScrollBox.GetChildCount();
            for (int i = 0; i < ChileCount; i++)
            {
                PrefabWidget ChatDian = PrefabWidget.LoadUI("/Game/UI/Chat/ChatDian");
                HorizontalBox_Dian.AddChild(ChatDian);
            }
        }
    }
}
