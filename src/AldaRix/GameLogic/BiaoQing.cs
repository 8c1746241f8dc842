/*
 * Emoji picker panel that groups ChatEmojiVO config entries into tabs by Tag and shows each tab as
 * scrolled pages of 12, with one dot per page. The widget constructor binds the prefab's parts and
 * calls OnEmojClick, which builds the tabs and opens the first one through onEmojiPageClick. That
 * method rebuilds the pages, and InitHoriPage then rebuilds the dots. The owner must call Update
 * every frame; it snaps the scroll box to the nearest page once scrolling settles and lights the
 * matching dot, using OldOffset, which onEmojiPageClick resets.
 */
using System;
using System.Collections.Generic;
using PELLAREX;
using AldaRix.GameFramework;
using ZalbeRia;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class BiaoQing
    {
        public ScrollBox mScrollBox;
        public TMGridCanvasPanel mTMGridBiaoQing;
        public HorizontalBox HorizontalBox_Dian;
        public ScrollBox ScrollBox_YeQian;
        public TMImage TMImage_YeQian;
        public PrefabWidget mBiaoQing;
        public PrefabWidget PrefabWidget_BiaoQing
        {
            get { return mBiaoQing; }
            set { mBiaoQing = value; }
        }
        List<Chat_EmojiItem> chat_EmojiItems = new List<Chat_EmojiItem>();
        public List<Chat_BiaoQingItem> mSettingSubTabItemList = new List<Chat_BiaoQingItem>();
        public List<Chat_BiaoQingItem_2> mSettingSubTabItemList_Emoji = new List<Chat_BiaoQingItem_2>();
        List<BiaoQingItemPage> chatItemPages = new List<BiaoQingItemPage>();
        ZalbeRia.Vector2 BeginTouch = ZalbeRia.Vector2.zero;
        /// <summary>
        /// When true, entries whose PreName lacks "Small" are skipped, both when building tabs and
        /// when filling pages.
        /// </summary>
        bool mIgnoreBig = false;
        /// <summary>
        /// Loads its own prefab and binds only the scroll box and grid; the dot row and page tab
        /// widgets stay null, and no tabs are built.
        /// </summary>
        public BiaoQing()
        {
            mBiaoQing = PrefabWidget.LoadUI("/Game/UI/JiaoHuDongZuo/BiaoQing");
            mScrollBox = mBiaoQing.GetWidgetByName("_ScrollBox") as ScrollBox;
            mTMGridBiaoQing = mBiaoQing.GetWidgetByName("_TMGridBiaoQing") as TMGridCanvasPanel;
        }

        /// <summary>
        /// Binds an existing prefab. IgnoreBig is stored before OnEmojClick runs, so the filter
        /// applies to the first build.
        /// </summary>
        public BiaoQing(PrefabWidget ItemWidget, bool IgnoreBig = false)
        {
            mBiaoQing = ItemWidget;
            mScrollBox = mBiaoQing.GetWidgetByName("_ScrollBox") as ScrollBox;
            HorizontalBox_Dian = mBiaoQing.GetWidgetByName("HorizontalBox_Dian") as HorizontalBox;
            ScrollBox_YeQian = mBiaoQing.GetWidgetByName("ScrollBox_YeQian") as ScrollBox;
            TMImage_YeQian = mBiaoQing.GetWidgetByName("TMImage_1") as TMImage;
            mTMGridBiaoQing = mBiaoQing.GetWidgetByName("_TMGridBiaoQing") as TMGridCanvasPanel;
            mIgnoreBig = IgnoreBig;
            //初始化Tag
            OnEmojClick();
        }
        //表情
        public void OnEmojClick()
        {
            ScrollBox_YeQian.Visibility = UIVisibility.Visible;
            TMImage_YeQian.SetVisibility(true);
            // The tab list itself is not cleared, so each call appends new tabs after any existing
            // ones.
            mTMGridBiaoQing.ClearChildren();
            int TempTag = 0;
            //遍历所有表情
            foreach (KeyValuePair<int, ChatEmojiVO> o in ConfigVO<ChatEmojiVO>.Instance.GetData())
            {
                //排除贴图表情
                if (mIgnoreBig == true && !o.Value.PreName.Contains("Small"))
                    continue;

                // A tab starts whenever an entry's Tag differs from that of the previous kept
                // entry, in the config's enumeration order. For example, tags 1,1,2,1 give three
                // tabs, and entries with Tag 0 that come before any other tag start none.
                if (o.Value.Tag != TempTag)
                {
                    TempTag = o.Value.Tag;
                    Chat_BiaoQingItem_2 mSettingSubTabItem = new Chat_BiaoQingItem_2();

                    mTMGridBiaoQing.AddChildToReposition(mSettingSubTabItem.PrefabWidget_Chat_BiaoQingItem_2);
                    mSettingSubTabItem.SetSelect(false);
                    // Index equals the tab's position in mSettingSubTabItemList_Emoji, and the
                    // lambda captures this iteration's own item, so each tab opens its own index.
                    mSettingSubTabItem.Index = mSettingSubTabItemList_Emoji.Count;
                    mSettingSubTabItem.Tag = o.Value.Tag;
                    mSettingSubTabItem.SetLable(o.Value.Label);
                    mSettingSubTabItem.OnClick = () =>
                    {
                        onEmojiPageClick(mSettingSubTabItem.Index);
                    };
                    mSettingSubTabItemList_Emoji.Add(mSettingSubTabItem);
                }
            }
            //打开第一个标签
            onEmojiPageClick(0);
        }
        /// <summary>
        /// Rebuilds one tab's content from scratch: it clears items, pages and scroll children,
        /// resets the scroll and OldOffset, and moves the selection mark to this tab.
        /// </summary>
        public void onEmojiPageClick(int index)
        {
            chat_EmojiItems.Clear();
            chatItemPages.Clear();
            mScrollBox.ClearChildren();
            OldOffset = 0;
            mScrollBox.SetScrollOffset(0);

            for (int k = 0; k < mSettingSubTabItemList_Emoji.Count; k++)
            {
                mSettingSubTabItemList_Emoji[k].SetSelect(false);
            }
            mSettingSubTabItemList_Emoji[index].SetSelect(true);
            int TempCount = 0;
            //遍历所有表情
            foreach (KeyValuePair<int, ChatEmojiVO> o in ConfigVO<ChatEmojiVO>.Instance.GetData())
            {
                // Uses the same Tag match and size filter as tab building, so the pages hold
                // exactly the entries that produced this tab.
                if (o.Value.Tag == mSettingSubTabItemList_Emoji[index].Tag && !(mIgnoreBig == true && !o.Value.PreName.Contains("Small")))
                {
                    // A new page opens at every 12th kept entry; with 4 items per line and 90 by
                    // 90 cells, that is three rows. For example, 25 entries give pages of 12, 12
                    // and 1.
                    if (TempCount % 12 == 0)
                    {
                        BiaoQingItemPage BiaoQingItemPage = new BiaoQingItemPage();
                        mScrollBox.AddChild(BiaoQingItemPage.PrefabWidget_BiaoQingItemPage);
                        BiaoQingItemPage.SetHeight(4, 90, 90);
                        chatItemPages.Add(BiaoQingItemPage);
                    }
                    Chat_EmojiItem mChat_EmojiItem = new Chat_EmojiItem(o.Key, true);
                    chat_EmojiItems.Add(mChat_EmojiItem);
                    chatItemPages[chatItemPages.Count - 1].AddItems(mChat_EmojiItem.PrefabWidget_Chat_EmojiItem);
                    mChat_EmojiItem.SetEmojiInfo();
                    TempCount++;
                }
            }

            // Creates one dot per page just built.
            InitHoriPage();
        }
        float OldOffset = 0;
        /// <summary>
        /// Does nothing while the scroll box has no pages.
        /// </summary>
        public void Update()
        {
            if (mScrollBox.GetChildCount() <= 0)
            {
                return;
            }
            float Fraction = mScrollBox.GetScrollViewFraction();
            float Offset = mScrollBox.GetScrollViewOffsetFraction();
            // Snapping happens only when the user is not dragging and the offset has moved less
            // than 1 since the last frame, meaning the scroll has settled.
            if (!mScrollBox.HasMouseCapture && Mathf.Abs(OldOffset - mScrollBox.GetScrollOffset()) < 1)
            {
                mScrollBox.ScrollWidgetIntoViewWidget(mScrollBox.GetChildAt((int)(Offset / Fraction + 0.5f)));
            }
            OldOffset = mScrollBox.GetScrollOffset();

            // The page index is Offset / Fraction rounded to the nearest whole number: 0.6 / 0.25
            // = 2.4, plus 0.5 gives 2.9, which truncates to 2.
            int Now = (int)(Offset / Fraction + 0.5f);
            for (int k = 0; k < HorizontalBox_Dian.GetChildCount(); k++)
            {
                PrefabWidget mPrefabWidget = HorizontalBox_Dian.GetChildAt(k) as PrefabWidget;
                if (mPrefabWidget)
                {
                    TMImage mTMImage_Shi = mPrefabWidget.GetWidgetByName("TMImage_Shi") as TMImage;
                    if (mTMImage_Shi)
                    {
                        mTMImage_Shi.SetVisibility(k == Now);
                    }
                }
            }
        }
        /// <summary>
        /// Clears the lists and the scroll box and drops the scroll box reference; after this,
        /// Update and onEmojiPageClick can no longer run.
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
        /// Rebuilds the dot row with one ChatDian prefab per child of the scroll box.
        /// </summary>
        public void InitHoriPage()
        {
            HorizontalBox_Dian.ClearChildren();
            int PageCount = mScrollBox.GetChildCount();
            for (int k = 0; k < PageCount; k++)
            {
                PrefabWidget mPrefabWidget = PrefabWidget.LoadUI("/Game/UI/Chat/ChatDian");
                HorizontalBox_Dian.AddChild(mPrefabWidget);
            }
        }
    }
}
