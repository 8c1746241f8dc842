/*
 * Drives a ranking-and-entry screen for a timed dungeon activity. XSCBEntranceView loads the
 * window, plays a background movie, and shows the entry cost, the rewards, the entry count and a
 * countdown, and it lets the player start the run. Two tabs switch the ranking list between
 * personal and guild data. The list view builds each row lazily as an XSCBRankItem and caches it
 * on the row widget, and the top rows open a reward panel filled with XSCBRankAwardItem rows from
 * the reward config. Rank data arrives asynchronously: the view requests it from the ranking
 * module, and the PaiHangShowRank event calls UpdateRank, which refreshes the list only when the
 * arriving type matches the selected tab; level-up and goods events keep the bracket and cost icon
 * current.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;
using ZalbeRia;
using PELLAREX;
using Server.Data;


namespace AldaRix.GameLogic
{
    /// <summary>
    /// One of the two ranking tabs; SetSelected shows either its selected panel and text or its
    /// unselected image and text, toggling both pairs together.
    /// </summary>
    public class XSCBRankTabItem
    {
        private int mIndex;
        private CanvasPanel mSelectedPanel;
        private TMImage mUnselectedImg;
        private TextBlock mSelectedText;
        private TextBlock mUnselectedText;
        private TMButton mButton;
        private bool mSelected;

        /// <summary>
        /// Both text blocks get the same localized title from XSCBEntranceView.RankTitleText by
        /// tabIndex, so tabIndex must be 0 or 1. A click only selects this tab; unselecting the
        /// other tab is left to the onTabSelected callback, which may be null.
        /// </summary>
        public XSCBRankTabItem(PrefabWidget mainWidget, int tabIndex, Action<int> onTabSelected)
        {
            mIndex = tabIndex;
            mSelectedPanel = mainWidget.GetWidgetByName("_SelectImage") as CanvasPanel;
            mUnselectedImg = mainWidget.GetWidgetByName("TMImage_95") as TMImage;
            mSelectedText = mainWidget.GetWidgetByName("_NameTextBlock") as TextBlock;
            mSelectedText.text = Global.GetLang(XSCBEntranceView.RankTitleText[tabIndex]);
            mUnselectedText = mainWidget.GetWidgetByName("_NameTextBlock1") as TextBlock;
            mUnselectedText.text = Global.GetLang(XSCBEntranceView.RankTitleText[tabIndex]);
            mButton = mainWidget.GetWidgetByName("_SubTabButton") as TMButton;
            mButton.OnClick = () => { SetSelected(true); if (onTabSelected != null) onTabSelected(mIndex); };
        }

        public void SetSelected(bool selected)
        {
            mSelected = selected;
            mSelectedPanel.SetVisibility(selected, false, false);
            mSelectedText.SetVisibility(selected, false, false);
            mUnselectedImg.SetVisibility(!selected, false, false);
            mUnselectedText.SetVisibility(!selected, false, false);
        }
    }

    /// <summary>
    /// One row of the ranking list, reused across list entries; SetData rewrites its widgets for
    /// each entry so a recycled row shows the new entry.
    /// </summary>
    public class XSCBRankItem
    {
        private TMImage[] mRankIcons = new TMImage[3];
        private TextBlock mRankText;
        private PrefabWidget mRoleHead;
        private TouXiangItem mRoleHeadItem;
        private TMImage mRoleHeadBG;
        private TMImage mBHIcon;
        private TMImage mBHIconBG;

        private RichTextBlock[] mInfoTexts = new RichTextBlock[3];
        private TMButton mBoxBtn;
        private TMImage mBoxImg;
        private Action mOnClick;
        /// <summary>
        /// Sprite names for the reward box of ranks 1, 2 and 3, in that order.
        /// </summary>
        private static string[] rankAwardIcons = new string[] { "62013", "62012", "62011" };

        /// <summary>
        /// OnClick is stored and attached to the box button on each SetData, so every row with a
        /// visible box opens the same handler.
        /// </summary>
        public XSCBRankItem(PrefabWidget widget, Action OnClick)
        {
            mOnClick = OnClick;
            for (int i = 0; i < 3; i++)
                mRankIcons[i] = widget.GetWidgetByName("TMImage_Rank" + (i + 1)) as TMImage;

            mRankText = widget.GetWidgetByName("Text_Rank") as TextBlock;
            mRoleHead = widget.GetWidgetByName("TouXiang") as PrefabWidget;
            mRoleHeadItem = new TouXiangItem(mRoleHead);
            mRoleHeadBG = widget.GetWidgetByName("TMImage_PhotoBg") as TMImage;
            mBHIcon = widget.GetWidgetByName("TMImage_ZhanMeng") as TMImage;
            mBHIconBG = widget.GetWidgetByName("TMImage_ZhanMengBG") as TMImage;
            for (int i = 0; i < 3; i++)
                mInfoTexts[i] = widget.GetWidgetByName("RichText_Info" + (i + 1)) as RichTextBlock;

            mBoxBtn = widget.GetWidgetByName("TMButton_BX") as TMButton;
            mBoxImg = widget.GetWidgetByName("TMImage_BX") as TMImage;
        }
        
        /// <summary>
        /// rank is 1-based. Ranks 1 to 3 show the matching medal icon, an empty rank text, and a
        /// visible box with the sprite from rankAwardIcons; higher ranks show the number as text
        /// and hide the box. Example: rank 2 gives index 1, so only the second icon shows and the
        /// box uses the second sprite; rank 7 gives index 6, so no icon shows, the text comes from
        /// Global.ToString_Region(7), and the box is hidden.
        /// </summary>
        public void SetData(int rank, PaiHangItemData data, bool isPerson)
        {
            int index = rank - 1;
            for (int i = 0; i < 3; ++i)
                mRankIcons[i].SetVisibility(i == index, false, false);

            mRankText.text = rank > 3 ? Global.ToString_Region(rank) : "";
            // Personal rows show the player head built from sex, occupation and fashion; guild
            // rows hide it and show a flag instead.
            if (isPerson)
            {
                mRoleHead.SetVisibility(true, false, false);
                mRoleHeadBG.SetVisibility(true, false, false);
                mBHIcon.SetVisibility(false, false, false);
                mBHIconBG.SetVisibility(false, false, false);
                mRoleHeadItem.Init(data.Sex, 0, 0, 0, data.Occupation, OccupationVO.GetHeadIcon(data.Occupation, data.Sex), false, 0, data.fashion);
                mRoleHeadItem.ShowLevel = false;
            }
            else
            {
                mRoleHead.SetVisibility(false, false, false);
                mRoleHeadBG.SetVisibility(false, false, false);
                mBHIcon.SetVisibility(true, false, false);
                mBHIconBG.SetVisibility(true, false, false);
                // In guild rows the SchoolID field picks the flag frame and the Occupation field
                // picks the flag icon, both resolved through ZhanMengQiZhiVO under the shared item
                // path.
                mBHIconBG.SetSprite(ZhanMengHotfixGameInterface.GetPRE_ITEM_PATH() + ZhanMengQiZhiVO.GetUrlByType(data.SchoolID, ItemTypes.Kuang), false);
                mBHIcon.SetSprite(ZhanMengHotfixGameInterface.GetPRE_ITEM_PATH() + ZhanMengQiZhiVO.GetUrlByType(data.Occupation, ItemTypes.Icon), false);
            }           

            // Personal rows show name, guild and score on three lines; guild rows hide the middle
            // line and show guild name and total score. data.values must hold at least one entry,
            // read as the score.
            if (isPerson)
            {
                mInfoTexts[0].text = data.RoleName;
                mInfoTexts[1].SetVisibility(true, false, false);
                mInfoTexts[1].text = string.Format("{0}: {1}", Global.GetLang("WarZone_MemberZMText"), data.FactionName);
                mInfoTexts[2].text = string.Format("{0}:    <Yellow>{1}</>", Global.GetLang("TenDay_JiFen"), Global.ToString_Region(data.values[0]));
            }
            else
            {
                mInfoTexts[0].text = data.FactionName;
                mInfoTexts[1].SetVisibility(false,false,false);
                mInfoTexts[2].text = string.Format("{0}:    <Yellow>{1}</>", Global.GetLang("TotalScore"), Global.ToString_Region(data.values[0]));
            }
            mBoxBtn.Visibility = index < 3 ? UIVisibility.Visible : UIVisibility.Hidden;
            mBoxBtn.OnClick = mOnClick;
            if (index < 3)
                mBoxImg.SetSprite("/Game/UI/Icon/" + rankAwardIcons[index], true, false);

            mBoxImg.SetVisibility(index < 3, false, false);
        }

    }

    /// <summary>
    /// One row of the reward panel: a rank marker plus up to two reward goods taken from the
    /// BloodChatVO config entry keyed by that rank.
    /// </summary>
    public class XSCBRankAwardItem
    {
        private TMTextBlock mRankText;
        private TMImage[] mRankImgs = new TMImage[3];
        private QuadGoodsIcon[] mAwardGoods = new QuadGoodsIcon[2];

        public XSCBRankAwardItem(PrefabWidget mainWidget)
        {
            mRankText = mainWidget.GetWidgetByName("RankText") as TMTextBlock;
            for (int i = 0; i < 3; ++i)
            {
                mRankImgs[i] = mainWidget.GetWidgetByName("RankIcon" + (i + 1)) as TMImage;
            }
            for (int i = 0; i < 2; ++i)
            {
                PrefabWidget temp = mainWidget.GetWidgetByName("Icon_" + (i + 1)) as PrefabWidget;
                mAwardGoods[i] = new QuadGoodsIcon(temp, null);
            }
        }

        /// <summary>
        /// Ranks 1 to 3 show an icon and hide the text; higher ranks show the number. If no config
        /// entry exists for the rank, the goods icons are left as they were.
        /// </summary>
        public void SetData(int rank, bool isPerson)
        {
            for (int i = 0; i < 3; ++i)
            {
                mRankImgs[i].SetVisibility(rank == i + 1, false, false);
            }
            if (rank > 3)
            {
                mRankText.SetVisibility(true, false, false);
                mRankText.text = Global.ToString_Region(rank);
            }
            else
            {
                mRankText.SetVisibility(false, false, false);
            }
            BloodChatVO vo = ConfigVO<BloodChatVO>.Instance.GetData(rank);
            if (vo != null)
            {
                // isPerson chooses the personal or guild reward arrays. Both the id and count
                // arrays are read at indices 0 and 1, so each must hold at least two entries. A
                // negative id hides that slot, so a rank with a single reward sets its second id
                // below zero.
                int[] goodsIds = isPerson ? vo.PAwards : vo.BHAwards;
                int[] goodsCounts = isPerson ? vo.PAwardCounts : vo.BHAwardCounts;
                for (int i = 0; i < 2; ++i)
                {
                    if (goodsIds[i] < 0)
                    {
                        mAwardGoods[i].SetVisibility(UIVisibility.Hidden);
                    }
                    else
                    {
                        mAwardGoods[i].SetVisibility(UIVisibility.Visible);
                        mAwardGoods[i].SetGoodsId(goodsIds[i]);
                        mAwardGoods[i].SetGoodsCount(goodsCounts[i]);
                        mAwardGoods[i].AddGoodsTipEvent(false, UIViewID.None, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The entry window itself. mSelectedTab (0 personal, 1 guild) decides which ranking is shown
    /// and which rewards the box opens. mShowAwardType records which reward list the panel
    /// currently holds, with -1 meaning the panel is closed or must be rebuilt.
    /// </summary>
    public class XSCBEntranceView : UIView
    {
        /// <summary>
        /// Localization keys for the tab titles, indexed by tab: 0 personal, 1 guild.
        /// </summary>
        public static readonly string[] RankTitleText = { "XSCB_PersonRank", "XSCB_BHRank" };

        //UI控件        
        private TMImage mMovieBG = null;
        private TMButton mBtnClose = null;
        private TMButton mBtnQA = null;
        private TMRichTextBlock mCurLevelText = null;        

        private TMTextBlock mRankTitleText = null;
        private RichTextBlock mRankValueText = null;        
        private TMImage[] mRankImgs = new TMImage[3];
        private XSCBRankTabItem[] mRankTabs = new XSCBRankTabItem[2];

        private TMTextBlock mScoreTitleText = null;
        private TMTextBlock mScoreValueText = null;        
        private TMRichTextBlock mRankLevelText = null;         
        private TMRichTextBlock mCountDownText = null;

        private ListView mRankListView = null;

        private CanvasPanel mRankAwardPanel = null;
        private ListView mRankAwardListView = null;
        private TMButton mCloseAwardBtn = null;
        private TMRichTextBlock mRankAwardInfo = null;
        //buttom
        private TMButton mBtnPlay = null;                
        private TMTextBlock mTimesText = null;
        private QuadGoodsIcon mCostIcon = null;

        private QuadGoodsIcon[] mAwardIcons = new QuadGoodsIcon[4];
        private int mShowAwardType = -1;
        /// <summary>
        /// Reward row counts for each tab, worked out once in ShowRankAwardPanel and guarded by
        /// mAwardConfigInited.
        /// </summary>
        private int mPersonAwardCount = 0;
        private int mBHAwardCount = 0;
        private bool mAwardConfigInited = false;
        
        private int mSelectedTab = -1;

        //数据
        private PaiHangModule mRankModule = null;
        private XueSeChengBaoMoule mLogic = null;
        /// <summary>
        /// Config entry for the level bracket the player currently falls into; null until
        /// UpdateRoleLevel finds one, and required by OnClickStartPlayBtn.
        /// </summary>
        private BloodCastleInfoVO mPlayFubenInfo = null;
        private ActivityVO mActivityVO = null;

        /// <summary>
        /// Rows of whichever ranking was last shown; OnBuildRankItem reads from it by list index.
        /// </summary>
        private List<PaiHangItemData> mCurPaiHangList = null;
        //方法

        protected internal override void OnOpen(params object[] paras)
        {
            // The main window must be loaded first, since every widget lookup below goes through
            // mMainWindow.
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            mLogic = ModuleManager.Instance.GetUILogic<XueSeChengBaoMoule>();
            mRankModule = ModuleManager.Instance.GetUILogic<PaiHangModule>();

            mBtnClose = mMainWindow.GetWidgetByName("_TMBtn_Close") as TMButton;
            mBtnQA = mMainWindow.GetWidgetByName("TMButton_WenHao") as TMButton;

            mMovieBG = mMainWindow.GetWidgetByName("TMImage_ShiPin") as TMImage;

            mCostIcon = new QuadGoodsIcon(mMainWindow.GetWidgetByName("Icon_4") as PrefabWidget, null);
            mBtnPlay = mMainWindow.GetWidgetByName("TMButton_TiaoZhan") as TMButton;
            mTimesText = mMainWindow.GetWidgetByName("TMText") as TMTextBlock;
            mCurLevelText = mMainWindow.GetWidgetByName("FubenLevelText") as TMRichTextBlock;
            mCountDownText = mMainWindow.GetWidgetByName("CountDownText") as TMRichTextBlock;
            for (int i = 0; i < 4; ++i)
            {
                PrefabWidget temp = mMainWindow.GetWidgetByName("Icon" + i) as PrefabWidget;
                mAwardIcons[i] = new QuadGoodsIcon(temp, null);
            }
            mBtnClose.OnClick = CloseWindow;
            mBtnQA.OnClick = () => { CommonInstructionView.Open(mBtnQA, 15); };
            mBtnPlay.OnClick = OnClickStartPlayBtn;
 
            mRankTitleText = mMainWindow.GetWidgetByName("TMText_Wd") as TMTextBlock;
            mRankValueText = mMainWindow.GetWidgetByName("RichText_MyRank") as RichTextBlock;
            mRankImgs[0] = mMainWindow.GetWidgetByName("TMImage_Rank1") as TMImage;
            mRankImgs[1] = mMainWindow.GetWidgetByName("TMImage_Rank2") as TMImage;
            mRankImgs[2] = mMainWindow.GetWidgetByName("TMImage_Rank3") as TMImage;
            mScoreTitleText = mMainWindow.GetWidgetByName("TMText_NanDu_1") as TMTextBlock;
            mScoreValueText = mMainWindow.GetWidgetByName("TMText_NanDu1_1") as TMTextBlock;
            mRankLevelText = mMainWindow.GetWidgetByName("RankLevelText") as TMRichTextBlock;
            mRankListView = mMainWindow.GetWidgetByName("ListView_ItemsSmall") as ListView;
            // The list view calls OnBuildRankItem for each entry it creates after AddItemData.
            mRankListView.OnGenerateEntry = OnBuildRankItem;

            for (int i = 0; i < 2; ++i)
            {
                PrefabWidget temp = mMainWindow.GetWidgetByName("XueSeTabItem" + i) as PrefabWidget;
                // Clicking a tab marks it selected and calls OnChangeRankTab with its index.
                mRankTabs[i] = new XSCBRankTabItem(temp, i, OnChangeRankTab);
                // Tab 1 (guild) starts selected, matching the OnChangeRankTab(1) call further down
                // in this method.
                mRankTabs[i].SetSelected(i == 1);
            }
            mRankAwardPanel = mMainWindow.GetWidgetByName("CanvasPanel_PMJL") as CanvasPanel;
            mRankAwardListView = mMainWindow.GetWidgetByName("PMJLListView") as ListView;
            mRankAwardListView.OnGenerateEntry = OnBuildRankAwardItem;
            mCloseAwardBtn = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
            // Closing the panel resets mShowAwardType to -1, so the next box click rebuilds the
            // list even for the same tab.
            mCloseAwardBtn.OnClick = delegate
            {
                mShowAwardType = -1;
                mRankAwardPanel.SetVisibility(false, false, false);
            };
            mRankAwardInfo = mMainWindow.GetWidgetByName("PMJLInfo") as TMRichTextBlock;
            mRankAwardInfo.text = string.Format(Global.GetLang("BloodCastle_Text4"), UnifiedConfig.SpecialPara.GetStringData("BloodChartTime"));
            TMTextBlock awardTitle = mMainWindow.GetWidgetByName("TMText1_3") as TMTextBlock;
            awardTitle.text = Global.GetLang("BloodCastle_Text2");

            // mActivityVO must be set before InitUI, UpdateRoleLevel and OnUpdate, all of which
            // read it.
            mActivityVO = ActivityVO.GeActivityVOById((int)ActivityType.XSCBBattle);
            InitUI();
            // InitUI already calls UpdateRoleLevel. This second call sees the same level and,
            // since mPlayFubenInfo already holds the matching bracket, sends no new request.
            UpdateRoleLevel(null);
            // Shows the guild ranking from whatever data the ranking module already holds; fresh
            // data comes through UpdateRank.
            OnChangeRankTab(1);
            RegisterUIEvent(EventType.LevelUp, UpdateRoleLevel);
            RegisterUIEvent(EventType.PaiHangShowRank, UpdateRank);
            RegisterUIEvent(EventType.UpdateGoodsData, UpdateGoodsData);
            // Requests the guild ranking with a second argument of 0, whereas the personal ranking
            // is requested per bracket ID in UpdateRoleLevel.
            mRankModule.Send_GetRankListData((int)PaiHangTypes.BloodCastleScoreBH, 0);
        }
        public override string GetUIPath()
        {
            return "/Game/UI/XueSe/XueSeNew";
        }
        protected override void OnClose()
        {
            // Stops the background movie started in InitUI.
            ZalbeRia.TMMoviePlayer.StopMovie(null);            
        }
        /// <summary>
        /// Runs repeatedly while the window is open, rewriting the countdown each time from the
        /// activity's remaining entry time; at zero or below it shows a fixed localized text.
        /// </summary>
        protected override void OnUpdate()
        {
            int count = mActivityVO.GetEnterRemainTime();
            if (count > 0)
            {
                mCountDownText.text = string.Format(Global.GetLang("BloodCastle_Text3"), UIHelper.FormatDHMS(count, "-"));                
            }
            else
            {
                mCountDownText.text = Global.GetLang("Activity_Text2");
            }
        }
#region 测试函数
        /// <summary>
        /// Fills the ranking module with 50 personal rows and a personal score of 3750, replacing
        /// any stored personal data. Scores fall by 100 per row plus a random offset from Range(20,
        /// 80); row 3, for example, gets 4700 plus that offset. Nothing in this file calls it.
        /// </summary>
        public void BuildTestData()
        {
            PaiHangData data = new PaiHangData();
            data.PaiHangType = (int)PaiHangTypes.BloodCastleScorePersion;
            data.myRankInfo = new MyRankInfo() { MyValues = new List<long>() { 3750 } };
            data.PaiHangList = new List<PaiHangItemData>(50);
            for (int i = 0; i < 50; ++i)
            {
                PaiHangItemData itemData = new PaiHangItemData() { RoleName = "Role" + i, FactionName = "BH" + i, values = new List<long>() { (5000 - i * 100 + ZalbeRia.Random.Range(20, 80)) } };
                data.PaiHangList.Add(itemData);
            }
            mRankModule.PaiHangDataDic[(int)PaiHangTypes.BloodCastleScorePersion] = data;
        }
#endregion
        /// <summary>
        /// Sets up the parts that do not depend on rank data. The movie background stays hidden
        /// until playback reports success and its texture is bound, so a failed play leaves it
        /// hidden.
        /// </summary>
        public void InitUI()
        {
            mMovieBG.SetVisibility(false, false, false);
            MSDKHub.Instance.DisableBugly();
            TMMoviePlayer.Play("/Game/StreamingAssets/CriMovies/OAMovie/XSCB.XSCB",(bool success) =>
            {
                if (success)
                {
                    mMovieBG.BindMovieTextrue();
                    mMovieBG.SetVisibility(true, false, false);
                }
            }, true);

            mCostIcon.SetVisibility(UIVisibility.Visible);
            // Only the first NeedGoodList entry is shown as the entry cost, and
            // OnClickStartPlayBtn checks only that entry as well.
            mCostIcon.SetGoodsId(mActivityVO.NeedGoodList[0].ID);
            mCostIcon.NeedGoodsCount = mActivityVO.NeedGoodList[0].Count;
            mCostIcon.AddGoodsTipEvent(false, UIViewID.None, false);
			// The activity's Award string is parsed into goods and spread over the four icons.
			// With two goods, icons 0 and 1 are filled and icons 2 and 3 collapse.
			var goodsDatas = GoodsManager.ParseGoodsDataList(mActivityVO.Award);
            for (int i = 0; i < 4; ++i)
            {
                if( i < goodsDatas.Count )
                {
                    mAwardIcons[i].SetGoodsData(goodsDatas[i]);
                    mAwardIcons[i].AddGoodsTipEvent(false, UIViewID.None, false);
                }
                else
                {
                    mAwardIcons[i].SetVisibility(UIVisibility.Collapsed);
                }
            }

            UpdateRoleLevel(null);
        }
        
        /// <summary>
        /// Finds the first bracket, in config enumeration order, whose level range contains the
        /// player's level, with both ends inclusive. Example: a level-55 player matches a bracket
        /// with MinLevel 50 and MaxLevel 59. A personal ranking request is sent only when the
        /// bracket changes, so repeated level-ups inside one bracket send nothing. If no bracket
        /// matches, mPlayFubenInfo keeps its earlier value.
        /// </summary>
        public void UpdateRoleLevel(EventObject obj)
        {
            int roleLevel = Global.Data.roleData.Level;
            Dictionary<int, BloodCastleInfoVO>.Enumerator levelInfoIterator = ConfigVO<BloodCastleInfoVO>.Instance.GetEnumerator();
            while (levelInfoIterator.MoveNext())
            {
                BloodCastleInfoVO fubenInfo = levelInfoIterator.Current.Value;
                if (roleLevel >= fubenInfo.MinLevel
                  && roleLevel <= fubenInfo.MaxLevel)
                {
                    if (fubenInfo != mPlayFubenInfo)
                        mRankModule.Send_GetRankListData((int)PaiHangTypes.BloodCastleScorePersion, fubenInfo.ID);
                    mPlayFubenInfo = fubenInfo;
                    break;
                }
            }

            if (mPlayFubenInfo != null)
            {
                FuBenData fubenData = mPlayFubenInfo == null ? null : Global.GetFuBenData(mPlayFubenInfo.ID);
                // With no dungeon record the entry count is taken as 0. The text shows used
                // entries over ActivityTime, and its color changes once the count reaches that
                // limit.
                Int32 mypulcount = fubenData != null ? fubenData.EnterNum : 0;
                mTimesText.text = string.Format("{0}/{1}", Global.ToString_Region(mypulcount), Global.ToString_Region(mActivityVO.ActivityTime));
                mTimesText.SetColor(mypulcount < mActivityVO.ActivityTime ? "6bc587ff" : "DC5050FF");
                mTimesText.SetVisibility(true, false);
                mCurLevelText.text = string.Format(Global.GetLang("BloodCastle_Text1"), Global.GetShowLevel(mPlayFubenInfo.MinLevel), Global.GetShowLevel(mPlayFubenInfo.MaxLevel));
                mCurLevelText.SetVisibility(true, false);
                mRankLevelText.text = string.Format(Global.GetLang("BloodCastle_Text1"), Global.GetShowLevel(mPlayFubenInfo.MinLevel), Global.GetShowLevel(mPlayFubenInfo.MaxLevel));
                mRankLevelText.SetVisibility(true, false);
            }
            else
            {
                // Without a bracket, the entry count and both level texts are hidden.
                mTimesText.SetVisibility(false, false, false);
                mCurLevelText.SetVisibility(false, false, false);
                mRankLevelText.SetVisibility(false, false, false);
            }
        }

        /// <summary>
        /// Called at open and by tab clicks. It deselects every other tab (the clicked tab has
        /// already selected itself), closes the reward panel, shows the bracket text only on the
        /// personal tab, and refreshes the list from cached data.
        /// </summary>
        public void OnChangeRankTab(int tabIndex)
        {
            mSelectedTab = tabIndex;
            bool isPerson = mSelectedTab == 0;

            for (int i = 0; i < 2; ++i)
                if( i != tabIndex )
                    mRankTabs[i].SetSelected(false);
            
            mShowAwardType = -1;
            mRankAwardPanel.SetVisibility(false, false, false);
            mRankLevelText.SetVisibility(isPerson, false, false);
            mRankTitleText.text = Global.GetLang(isPerson ? "MyRank" : "MyBH");
            mScoreTitleText.text = Global.GetLang(isPerson ? "MyScore" : "BHScore");
            if (isPerson)
                RefreshPersonRank();
            else
                RefreshBHRank();
        }

        /// <summary>
        /// Reads the cached personal ranking; without one it clears the list and shows the no-rank
        /// text and a score of 0.
        /// </summary>
        public void RefreshPersonRank()
        {
            PaiHangData rankData;
            mRankModule.PaiHangDataDic.TryGetValue((int)PaiHangTypes.BloodCastleScorePersion, out rankData);
            if (rankData == null)
            {
                mCurPaiHangList = null;
                mRankListView.ClearItems();
                for(int i = 0; i < 3; ++i)
                    mRankImgs[i].SetVisibility(false, false, false);
                mRankValueText.text = Global.GetLang("RankActivity_Tips6");
                mScoreValueText.text = "0";
            }
            else
            {
                // A YesterdayRank of 0 means not ranked and shows the tip text; 1 to 3 show a
                // medal and empty text; higher values show the number. Example: rank 5 hides all
                // three medals and prints 5. MyValues must contain at least one value.
                int personRank = rankData.myRankInfo.YesterdayRank;
                for (int i = 0; i < 3; ++i)
                    mRankImgs[i].SetVisibility(i+1 == personRank, false, false);
                if (personRank == 0)
                    mRankValueText.text = Global.GetLang("RankActivity_Tips6");
                else
                    mRankValueText.text = personRank > 3 ? Global.ToString_Region(personRank) : "";
                mScoreValueText.text = Global.ToString_Region(rankData.myRankInfo.MyValues[0]);
                mCurPaiHangList = rankData.PaiHangList;
                // The list is emptied first and then given one entry per row, each filled by
                // OnBuildRankItem.
                mRankListView.ClearItems();
                if (mCurPaiHangList != null && mCurPaiHangList.Count > 0)
                    mRankListView.AddItemData(mCurPaiHangList.Count);
            }
        }

        /// <summary>
        /// Same steps as RefreshPersonRank, but for the guild ranking type.
        /// </summary>
        public void RefreshBHRank()
        {
            PaiHangData rankData;
            mRankModule.PaiHangDataDic.TryGetValue((int)PaiHangTypes.BloodCastleScoreBH, out rankData);
            if (rankData == null)
            {
                mRankListView.ClearItems();
                for (int i = 0; i < 3; ++i)
                    mRankImgs[i].SetVisibility(false, false, false);
                mRankValueText.text = Global.GetLang("RankActivity_Tips6");
                mScoreValueText.text = "0";
            }
            else
            {
                int personRank = rankData.myRankInfo.YesterdayRank;
                for (int i = 0; i < 3; ++i)
                    mRankImgs[i].SetVisibility(i + 1 == personRank, false, false);
                if (personRank == 0)
                    mRankValueText.text = Global.GetLang("RankActivity_Tips6");
                else
                    mRankValueText.text = personRank > 3 ? Global.ToString_Region(personRank) : "";
                mScoreValueText.text = Global.ToString_Region(rankData.myRankInfo.MyValues[0]);
                mCurPaiHangList = rankData.PaiHangList;
                mRankListView.ClearItems();
                if (mCurPaiHangList != null && mCurPaiHangList.Count > 0)
                    mRankListView.AddItemData(mCurPaiHangList.Count);
            }
        }

        /// <summary>
        /// index is treated as a 1-based rank: entry 1 shows mCurPaiHangList[0] with rank 1. The
        /// row object is created once per widget and kept in widget.mObject, so reused widgets only
        /// get new data. Rows past the end of the list keep their old contents.
        /// </summary>
        public void OnBuildRankItem(int index, PrefabWidget widget)
        {
            XSCBRankItem rankItem = widget.mObject as XSCBRankItem;
            if (rankItem == null)
            {
                rankItem = new XSCBRankItem(widget, ShowRankAwardPanel);
                widget.mObject = rankItem;
            }
            if (mCurPaiHangList != null && index - 1 < mCurPaiHangList.Count)
                rankItem.SetData(index, mCurPaiHangList[index-1], mSelectedTab == 0);
        }

        /// <summary>
        /// As with rank rows, the item is cached on the widget. index is passed as the rank, and
        /// mShowAwardType picks personal (0) or guild rewards.
        /// </summary>
        public void OnBuildRankAwardItem(int index, PrefabWidget widget)
        {
            XSCBRankAwardItem rankAwardItem = widget.mObject as XSCBRankAwardItem;
            if (rankAwardItem == null)
            {
                rankAwardItem = new XSCBRankAwardItem(widget);
                widget.mObject = rankAwardItem;
            }
            rankAwardItem.SetData(index, mShowAwardType == 0);
        }

        /// <summary>
        /// On the first call it counts reward rows. The guild count is every config entry; the
        /// personal count is the number of entries from key 1 upward before the first one whose
        /// first personal reward id is negative. Example: five entries, with entry 3 having a
        /// negative id, give a personal count of 2 and a guild count of 5.
        /// </summary>
        public void ShowRankAwardPanel()
        {
            if (!mAwardConfigInited)
            {
                mAwardConfigInited = true;
                var vos = ConfigVO<BloodChatVO>.Instance.GetData();
                mBHAwardCount = vos.Count;
                for (mPersonAwardCount = 0; mPersonAwardCount < vos.Count; ++mPersonAwardCount)
                {
                    if (vos[mPersonAwardCount+1].PAwards[0] < 0)
                    {
                        break;
                    }
                }
            }
            // The list is rebuilt only when the panel holds the other tab's rewards or is closed
            // (-1); a second click on the same tab leaves it as it is.
            if( mShowAwardType != mSelectedTab )
            {
                mShowAwardType = mSelectedTab;
                mRankAwardPanel.SetVisibility(true, false, false);
                mRankAwardListView.ClearItems();
                mRankAwardListView.AddItemData(mShowAwardType == 0 ? mPersonAwardCount : mBHAwardCount);
            }

        }
        /// <summary>
        /// Checks run in this order, and each failure stops with a hint: no bracket, entries used
        /// up, then too few entry tickets. Having too few tickets is allowed only when auto-buy is
        /// on and the player has at least NeedCionCount of NeedCoinType.
        /// </summary>
        public void OnClickStartPlayBtn()
        {
            if (mPlayFubenInfo == null)
            {
                Super.HintMainText(Global.GetLang("NoValidFubenToPlay"));
                return;
            }
            FuBenData fubenData = Global.GetFuBenData(mPlayFubenInfo.ID);
            if (fubenData != null && fubenData.EnterNum >= mActivityVO.ActivityTime)
            {
                Super.HintMainText(Global.GetLang("XSCB_Message3"));
                return;
            }
            if (GoodsManager.GetTotalGoodsCountByID(mActivityVO.NeedGoodList[0].ID) < mActivityVO.NeedGoodList[0].Count)
            {
                if (!Global.Data.roleData.sysSettingData.AutoBuyTicket)
                {
                    Super.HintMainText(Global.GetLang("XSCB_Message2"));
                    Global.ShowGoodsWayView(mActivityVO.NeedGoodList[0].ID, -1);
                    return;
                }
                else if (Global.GetMoneyByType(mActivityVO.NeedCoinType) < mActivityVO.NeedCionCount)
                {
                    Super.HintMainText(Global.GetLang("XSCB_Message2"));
                    Global.ShowGoodsWayView(mActivityVO.NeedGoodList[0].ID, -1);
                    return;
                }
            }
            // On a cross-server map, the activity's own cross-server logic handles entry instead
            // of entering the dungeon directly.
            if(Global.IsKuaFuMap())
            {
                mActivityVO.RunKuafuLogic();
                return;
            }
			GameInstance.Game.SpriteEnterFuBen(mPlayFubenInfo.ID, true);
        }
        /// <summary>
        /// Handler for PaiHangShowRank; the event's first parameter must be the ranking data. Data
        /// for the tab not shown is ignored here, and that tab reads the module's PaiHangDataDic
        /// when it is selected.
        /// </summary>
        public void UpdateRank(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            PaiHangData rankData = eventObj.Param[0] as PaiHangData;
            if ( rankData == null) return;
            bool isPerson = mSelectedTab == 0;
            if (isPerson && rankData.PaiHangType == (int)PaiHangTypes.BloodCastleScorePersion)
            {
                RefreshPersonRank();
            }
            else if (!isPerson && rankData.PaiHangType == (int)PaiHangTypes.BloodCastleScoreBH)
            {
                RefreshBHRank();
            }
        }

        public void UpdateGoodsData(EventObject obj)
        {
            mCostIcon.NeedGoodsCount = mCostIcon.NeedGoodsCount;
        }
    }
}
