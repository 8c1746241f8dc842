/*
 * Two UI views are defined here, both built by loading a layout and looking up named widgets.
 * YueLiEntryView shows one knowledge entry, and SetData fills its text and point value from the
 * config table chosen by knowledge type. JieSuanUIView is a settlement screen built from the
 * SceneJieSuanInfo passed as the first open parameter. InitPanel fills the award, teammate and
 * rank grids, the coin and experience totals, and a close deadline, which OnUpdate then counts
 * down. Friend events registered after InitPanel add apply widgets, or refresh teammate items
 * found by role id in mItemList.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Entry widget for one knowledge item; SetData fills the info and point fields, while the
    /// title and icon are set separately through SetTitleText and SetTypeIcon.
    /// </summary>
    public class YueLiEntryView : UIView
    {
        public const string UI_PATH_FILENAME = "/Game/UI/YueLi/YueLiEntry";

        public TMImage mTypeIcon;
        public TMTextBlock mTitleTextBlock;
        public TMTextBlock mInfoTextBlock;
        public TMTextBlock mPointValueTextBlock;

        /// <summary>
        /// Wraps the point display and is hidden by SetPointValue when the value is not positive.
        /// </summary>
        private CanvasPanel mAllPanel;

        /// <summary>
        /// Widgets are looked up only if LoadUI returns a window; otherwise every field stays null,
        /// the null checks in the setters turn them into no-ops, and no audio cue is played.
        /// </summary>
        protected override internal void OnOpen(params System.Object[] parameters)
        {
            this.mMainWindow = this.LoadUI(this.GetUIPath(), true, false);
            if (this.mMainWindow != null)
            {
                this.mTypeIcon = this.mMainWindow.GetWidgetByName("_TMImage_YueLi_Icon") as TMImage;
                this.mTitleTextBlock = this.mMainWindow.GetWidgetByName("TMText_Lable") as TMTextBlock;
                this.mInfoTextBlock = this.mMainWindow.GetWidgetByName("_TMText_Info") as TMTextBlock;
                this.mPointValueTextBlock = this.mMainWindow.GetWidgetByName("_TMText_Value") as TMTextBlock;
                this.mAllPanel = this.mMainWindow.GetWidgetByName("AllPanel") as CanvasPanel;

                AddToViewport();

                //播放音效
                AldaRix.Audio.TMAudioManager.PlayCue2D("UI_ZSDC", 1f);
            }
        }

        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        protected override void OnClose()
        {

        }

        /// <summary>
        /// Each case looks up a config record by id and writes nothing when it is missing, so
        /// earlier text stays. A knowledge type with no case also leaves the widget untouched.
        /// </summary>
        public void SetData(Module_Knowledge.KnowledgeType knowledgeType, int id, int periodId)
        {
            switch (knowledgeType)
            {
                case Module_Knowledge.KnowledgeType.Monster:
                    MonsterKnowledgeVO monsterKnowledgeVO = ConfigVO<MonsterKnowledgeVO>.Instance.GetData(id);
                    if (monsterKnowledgeVO != null)
                    {
                        SetInfoText(monsterKnowledgeVO.Entry);
                        // The point value depends on periodId, so the same entry can show
                        // different points in different periods.
                        SetPointValue(monsterKnowledgeVO.GetUnlockKnowledgePointByKey(periodId));
                    }
                    break;
                case Module_Knowledge.KnowledgeType.Character:
                    CharacterKnowledgeVO characterKnowledgeVO = ConfigVO<CharacterKnowledgeVO>.Instance.GetData(id);
                    if (characterKnowledgeVO != null)
                    {
                        SetInfoText(characterKnowledgeVO.Entry);
                        SetPointValue(characterKnowledgeVO.GetUnlockKnowledgePointByKey(periodId));
                    }
                    break;
                case Module_Knowledge.KnowledgeType.Discovery:
                    DiscoveryKnowledgeVO discoveryKnowledgeVO = ConfigVO<DiscoveryKnowledgeVO>.Instance.GetData(id);
                    if (discoveryKnowledgeVO != null)
                    {
                        SetInfoText(discoveryKnowledgeVO.Entry);
                        SetPointValue(discoveryKnowledgeVO.GetUnlockKnowledgePointByKey(periodId));
                    }
                    break;
                case Module_Knowledge.KnowledgeType.Book:
                    BookKnowledgeVO bookKnowledgeVO = ConfigVO<BookKnowledgeVO>.Instance.GetData(id);
                    if (bookKnowledgeVO != null)
                    {
                        SetInfoText(bookKnowledgeVO.Entry);
                        SetPointValue(bookKnowledgeVO.GetUnlockKnowledgePointByKey(periodId));
                    }
                    break;
                case Module_Knowledge.KnowledgeType.Produce:
                    // Produce is the only case that reads two tables with the same id and needs
                    // both records. Its text is the formula's item name, and its point value is a
                    // flat KnowledgePoint that ignores periodId.
                    ProduceKnowledgeVO produceKnowledgeVO = ConfigVO<ProduceKnowledgeVO>.Instance.GetData(id);
                    ProduceFormulaVO produceFormulaVO = ConfigVO<ProduceFormulaVO>.Instance.GetData(id);
                    if (produceKnowledgeVO != null && produceFormulaVO != null)
                    {
                        SetInfoText(produceFormulaVO.ProduceItemName);
                        SetPointValue(produceKnowledgeVO.KnowledgePoint);
                    }
                    break;
            }
        }

        public void SetTypeIcon(string iconPathFilename)
        {
            if (this.mTypeIcon != null) { this.mTypeIcon.SetSprite(iconPathFilename, false, false, 1f); }
        }

        public void SetTitleText(string text)
        {
            if (this.mTitleTextBlock != null) { this.mTitleTextBlock.text = text; }
        }

        public void SetInfoText(string text)
        {
            if (this.mInfoTextBlock != null) { this.mInfoTextBlock.text = text; }
        }

        /// <summary>
        /// The text is still written when the panel is hidden. For example, 0 hides mAllPanel but
        /// still sets the text to the formatted 0. Only mPointValueTextBlock is null-checked before
        /// mAllPanel is used.
        /// </summary>
        public void SetPointValue(int pointValue)
        {
            if (this.mPointValueTextBlock != null)
            {
                mAllPanel.SetVisibility(pointValue > 0, false, false);
                this.mPointValueTextBlock.text = Global.ToString_Region(pointValue);
            }
        }
    }

    /// <summary>
    /// Settlement screen with two switchable panels (rewards/teammates and ranking), a friend-apply
    /// list and an auto-close countdown.
    /// </summary>
    public class JieSuanUIView : UIView
    {
        /// <summary>
        /// Absolute deadline on the ZalbeRia.Time.milliseconds clock. Zero means no countdown is
        /// running; InitPanel sets the real value.
        /// </summary>
        public int mLeaveTime = 0;
        public TMTextBlock mTMTextBlock_MyRank;
        public TMImage mTMImage_MVP;          //当场MVP
        public TMTextBlock mTMTextBlock_JiFen;//获得的积分
        public TMImage mTMImage_Coin;//金币图片
        public PELLAREX.TextBlock mText_Coin;//所获得的奖励
        public TMImage mTMImage_Exp;//经验图片
        public PELLAREX.TextBlock mText_Exp;//所获得的奖励
        public TMButton mTMToggle_QieHuan;//切换奖励和积分
        public TMImage mTMImage_Qiehuan;//切换奖励和积分
        public TMTextBlock mTMTextBlock_PanelName;//当前面板名
        public TMButton mTMButton_AddF;//加好友
        public TMTextBlock mTMTextBlock_Quit;//退出倒计时

        public PELLAREX.CanvasPanel mCanvasPanel_JIangLI;
        public PELLAREX.TMGridCanvasPanel mTMGrid_AwardList;//领取奖励的装备列表
        public PELLAREX.TMGridCanvasPanel mTMGrid_RoleList;//队友风采列表

        public PELLAREX.CanvasPanel mCanvasPanel_JiFen;
        public PELLAREX.TMGridCanvasPanel mTMGrid_RankList; //排名
        public CanvasPanel mNoFriendPanel;

        /// <summary>
        /// Starts as JiangLi, which matches InitPanel leaving the reward panel visible;
        /// OnChangePanelClick flips it.
        /// </summary>
        public ResultType mCurShowType = ResultType.JiangLi;
        /// <summary>
        /// Teammate items keyed by RoleID, filled by InitPanel; the friend events look items up
        /// here to call ReInit.
        /// </summary>
        public Dictionary<long, JieSuanFriendItem> mItemList = new Dictionary<long, JieSuanFriendItem>();
        /// <summary>
        /// Apply widgets already shown, keyed by role id, so a repeated apply from the same player
        /// adds no second widget.
        /// </summary>
        public Dictionary<long, PELLAREX.PrefabWidget> dictTeamApplyAddMeUIItem = new Dictionary<long, PELLAREX.PrefabWidget>();
        public SceneJieSuanInfo mData;
        public PELLAREX.VerticalBox m_VerticalBox_ShenQing;

        /// <summary>
        /// The widget lookups assume every named widget exists in the layout, since most are used
        /// without null checks.
        /// </summary>
        override protected internal void OnOpen(params System.Object[] paras)
        {
            this.mMainWindow = this.LoadUI(this.GetUIPath(), true, false);
            this.AddToViewport();

            mTMTextBlock_MyRank = this.mMainWindow.GetWidgetByName("_TMTextBlock_num") as TMTextBlock;
            mTMImage_MVP = this.mMainWindow.GetWidgetByName("_TMImage_MVP") as TMImage;
            mTMTextBlock_JiFen = this.mMainWindow.GetWidgetByName("_TMTextBlock_JiFen") as TMTextBlock;
            mTMImage_Coin = this.mMainWindow.GetWidgetByName("_TMImage_Coin") as TMImage;
            mText_Coin = this.mMainWindow.GetWidgetByName("_Text_Coin_2") as PELLAREX.TextBlock;
            mTMImage_Exp = this.mMainWindow.GetWidgetByName("_TMImage_Exp") as TMImage;
            mText_Exp = this.mMainWindow.GetWidgetByName("_Text_Exp_2") as PELLAREX.TextBlock;
            mTMToggle_QieHuan = this.mMainWindow.GetWidgetByName("TMButton_QieHuan") as TMButton;
            mTMImage_Qiehuan = this.mMainWindow.GetWidgetByName("TMImage_Qiehuan") as TMImage;
            mTMTextBlock_PanelName = this.mMainWindow.GetWidgetByName("_TMTextBlock_PanelName") as TMTextBlock;
            mTMButton_AddF = this.mMainWindow.GetWidgetByName("_TMButton_AddF") as TMButton;
            mTMTextBlock_Quit = this.mMainWindow.GetWidgetByName("_TMTextBlock_Quit") as TMTextBlock;

            mCanvasPanel_JIangLI = this.mMainWindow.GetWidgetByName("_CanvasPanel_JIangLI") as PELLAREX.CanvasPanel;
            mTMGrid_AwardList = this.mMainWindow.GetWidgetByName("_TMGrid_AwardList") as PELLAREX.TMGridCanvasPanel;
            mTMGrid_RoleList = this.mMainWindow.GetWidgetByName("_TMGrid_RoleList") as PELLAREX.TMGridCanvasPanel;

            mCanvasPanel_JiFen = this.mMainWindow.GetWidgetByName("_CanvasPanel_JiFen") as PELLAREX.CanvasPanel;
            mTMGrid_RankList = this.mMainWindow.GetWidgetByName("_TMGrid_RankList") as PELLAREX.TMGridCanvasPanel;
            mNoFriendPanel = this.mMainWindow.GetWidgetByName("CanvasPanel_WuDuiWu") as PELLAREX.CanvasPanel;

            m_VerticalBox_ShenQing =
                this.mMainWindow.GetWidgetByName("VerticalBox_ShenQing") as PELLAREX.VerticalBox;
            // Clears any children already in the layout before InitPanel adds the real items.
            m_VerticalBox_ShenQing.ClearChildren();
            mTMGrid_RoleList.ClearChildren();
            mTMGrid_AwardList.ClearChildren();
            mTMGrid_RankList.ClearChildren();

            // The button handlers are attached before the data check, so both buttons work even
            // when no data was passed.
            this.mTMToggle_QieHuan.OnClick =
                (() =>
                {
                    this.OnChangePanelClick();
                });

            // Runs the same script call that OnUpdate makes when the countdown reaches zero.
            mTMButton_AddF.OnClick = () => GameInstance.Game.SpriteRunNPCScript(1000000, 10);

            // If the first parameter is not a SceneJieSuanInfo, the method returns early.
            // InitPanel never runs, mLeaveTime stays 0, so no countdown starts, and no events are
            // registered.
            mData = paras[0] as SceneJieSuanInfo;
            if (mData == null)
                return;
            InitPanel();

            // Registered only after InitPanel so that mItemList is already filled when a handler
            // looks up a role id.
            RegisterUIEvent(EventType.JieSuanAddFriend, JieSuanAddFriendEvent);
            RegisterUIEvent(EventType.FriendApplyAddMe, OnFriendApplyAddMeEvent);
            RegisterUIEvent(EventType.FriendAdd, OnFriendAddUpdateUIEvent);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/XueSe/XueSeJieSuan";
        }

        /// <summary>
        /// Param[0] is read as a long role id. A widget is added only for a player in the copy team
        /// who has no widget yet and who appears in mData.MemDatas.
        /// </summary>
        public void OnFriendApplyAddMeEvent(EventObject objEvent)
        {
            DefaultEventObject eventObj = objEvent as DefaultEventObject;
            if (eventObj.Param == null || eventObj.Param.Length == 0)
                return;

            long targetRoleId = (long)eventObj.Param[0];
            if (!TeamHotfixGameInterface.IsPlayerInCopyTeam(targetRoleId))
                return;
            if (dictTeamApplyAddMeUIItem.ContainsKey(targetRoleId))
                return;

            JieSuanRoleItem mDiagItemVo = null;

            // Linear search; the first member with a matching RoleID wins.
            foreach (JieSuanRoleItem itemVo in mData.MemDatas) {
                if (itemVo.RoleID == targetRoleId) {
                    mDiagItemVo = itemVo;
                    break;
                }
            }

            if (mDiagItemVo == null)
                return;
            FriendAddMeItem obj = new FriendAddMeItem();
            // The new widget goes into m_VerticalBox_ShenQing and is recorded under the role id
            // for the duplicate check above.
            PrefabWidget widget = obj.Init(m_VerticalBox_ShenQing, mDiagItemVo);
            dictTeamApplyAddMeUIItem[mDiagItemVo.RoleID] = widget;
        }

        //加完好友以后（别人加自己之后）
        public void OnFriendAddUpdateUIEvent(EventObject objEvent)
        {
            // Expects at least two params, an int add type and then a long role id. Only
            // friend-type additions for copy-team players refresh the matching teammate item.
            DefaultEventObject eventObj = objEvent as DefaultEventObject;
            if(eventObj == null || eventObj.Param == null || eventObj.Param.Length <= 1)
                return;

            int addType = (int)eventObj.Param[0];
            long targetRoleId = (long)eventObj.Param[1];

            if (!FriendData.IsFriendType(addType, FriendType.FRT_FRIEND))
                return;
            if (!TeamHotfixGameInterface.IsPlayerInCopyTeam(targetRoleId))
                return;
            JieSuanFriendItem itemUI;
            if (mItemList.TryGetValue(targetRoleId, out itemUI))
            {
                itemUI.ReInit();
            }
        }

        protected override void OnUpdate()
        {
            if (mLeaveTime > 0)
            {
                // Integer division truncates. With 7,500 ms left the text shows 7, and any
                // remainder under 1,000 ms gives 0, so the close fires as soon as less than a
                // second remains.
                int leaveTime = Math.Max(0, (mLeaveTime - ZalbeRia.Time.milliseconds) / 1000);
                this.mTMTextBlock_Quit.text = String.Format(Global.GetLang("STR_101791"), leaveTime);

                // The value is clamped at 0, so a frame that lands after the deadline still
                // triggers the close.
                if (leaveTime == 0)
                {
                    AldaRix.GameFramework.GameInstance.Game.SpriteRunNPCScript(1000000, 10);
                    CloseWindow();
                }
            }
        }

        /// <summary>
        /// Order matters: the grids and totals are built first, then the deadline is set, so the
        /// countdown in OnUpdate starts only once the screen is filled.
        /// </summary>
        private void InitPanel()
        {
            // Logs whether the rank text widget and the money dictionary are null.
            ZalbeRia.Debug.LogWarning("InitPanel | " + (mTMTextBlock_MyRank == null) + " | " + (mData.MoneyAward ==null), false);
            mTMTextBlock_MyRank.text = Global.ToString_Region(mData.MyRank);
            mTMTextBlock_JiFen.text = Global.ToString_Region(mData.MyScore);

            List<GoodsData> goodsList = mData.GoodsAward;

            if (goodsList != null)
            {
                // The list is passed to GoodsManager.CommonJieSuanSort before the loop, so any
                // reordering it does decides the icon order in the grid.
                GoodsManager.CommonJieSuanSort(goodsList);
                for (int i = 0; i < goodsList.Count; i++)
                {
                    // The icon is created empty and added to the grid before its data and count
                    // are set.
                    QuadGoodsIcon goods = new QuadGoodsIcon((GoodsData)null);
                    mTMGrid_AwardList.AddChildToReposition(goods.MainWidget, true);
                    goods.GoodsDataObject = goodsList[i];
                    goods.SetGoodsCount(goodsList[i].GCount);
                    goods.SetGoodsCountTextVisibility(PELLAREX.UIVisibility.SelfHitTestInvisible);
                    goods.SetFubenGoodsCount();
                    goods.AddGoodsTipEvent();
                }
            }

            // TryGetValue writes 0 for a missing key, so absent money types count as zero. For
            // example, {COIN:500, Experience:1200, GuildExperience:300} gives coin text 500 and
            // experience text 1500.
            int coinMoney = 0, expMoney = 0, expMoney2 = 0;
            if (mData.MoneyAward != null)
            {
                mData.MoneyAward.TryGetValue((int)MoneyTypes.COIN, out coinMoney);
                mData.MoneyAward.TryGetValue((int)MoneyTypes.Experience, out expMoney);
                mData.MoneyAward.TryGetValue((int)MoneyTypes.GuildExperience, out expMoney2);
                // The three types above go only into the text fields and are skipped here. Any
                // other type with a non-zero count becomes a goods icon in the award grid after
                // the item awards.
                foreach (KeyValuePair<int, int> pair in mData.MoneyAward)
                {
                    int moneyType = pair.Key;
                    int count = pair.Value;
                    ZalbeRia.Debug.LogWarning($"InitPanel | { ((MoneyTypes)moneyType)} | {count}", false);
                    switch (moneyType)
                    {
                        case (int)MoneyTypes.COIN:
                        case (int)MoneyTypes.Experience:
                        case (int)MoneyTypes.GuildExperience:
                            continue;
                        default:
                            if (count == 0)
                                continue;
                            break;
                    }

                    GoodsData sld = new GoodsData();
                    // The money type is mapped to a goods id so it can use the same icon widget as
                    // real items.
                    sld.GoodsID = Global.GetMoneyGoodsIdByType((MoneyTypes)moneyType);
                    sld.GCount = count;

                    QuadGoodsIcon goods = new QuadGoodsIcon((GoodsData)null);
                    mTMGrid_AwardList.AddChildToReposition(goods.MainWidget, true);
                    goods.SetGoodsData(sld);
                    goods.AddGoodsTipEvent();
                    goods.SetFubenGoodsCount();
                    goods.AddGoodsTipEvent();
                }
            }
            mText_Coin.text = Global.ToString_Region(coinMoney);
            mText_Exp.text = Global.ToString_Region(expMoney + expMoney2);

            if (mData.MemDatas != null)
            {
                foreach (JieSuanRoleItem data in mData.MemDatas)
                {
                    JieSuanFriendItem item = new JieSuanFriendItem(null);
                    PELLAREX.PrefabWidget widgetItem = item.Init(data);
                    // Dictionary.Add throws if two members share a RoleID, which would stop
                    // InitPanel partway through.
                    this.mItemList.Add(data.RoleID, item);
                    mTMGrid_RoleList.AddChildToReposition(widgetItem, true);
                }
            }

            // The no-teammates panel shows when MemDatas is null or empty.
            mNoFriendPanel.SetVisibility(mData.MemDatas == null || mData.MemDatas.Count == 0, false, false);

            if (mData.RankList != null)
            {
                foreach (SceneJieSuanRankItem data in mData.RankList)
                {
                    JieSuanRankItem item = new JieSuanRankItem();
                    PrefabWidget widgetItem = item.Init(data);
                    mTMGrid_RankList.AddChildToReposition(widgetItem, true);
                }
            }

            // The deadline is now plus SettlementTime seconds. For example, a value of 15 puts it
            // 15,000 ms after InitPanel runs.
            mLeaveTime = ZalbeRia.Time.milliseconds + UnifiedConfig.SpecialPara.GetIntData("SettlementTime") * 1000;

            // Opens on the reward panel, matching the initial mCurShowType.
            mCanvasPanel_JiFen.SetVisibility(false, false, false);
            mCanvasPanel_JIangLI.SetVisibility(true, false, false);
        }

        /// <summary>
        /// Flips between the two panels, showing one and hiding the other, and swaps the toggle
        /// sprite to match.
        /// </summary>
        private void OnChangePanelClick()
        {
            if (this.mCurShowType == ResultType.JiangLi)
            {
                this.mCurShowType = ResultType.PaiMing;
                this.mTMImage_Qiehuan.SetSprite("/Game/UI/Atlas/0_20/XueSeEmo/Frames/DuoRenJieSuan_Score_png", true, false, 1f);
                mCanvasPanel_JiFen.SetVisibility(true, false, false);
                mCanvasPanel_JIangLI.SetVisibility(false, false, false);
            }
            else
            {
                this.mCurShowType = ResultType.JiangLi;
                this.mTMImage_Qiehuan.SetSprite("/Game/UI/Atlas/0_20/XueSeEmo/Frames/DuoRenJieSuan_Award_png", true, false, 1f);
                mCanvasPanel_JiFen.SetVisibility(false, false, false);
                mCanvasPanel_JIangLI.SetVisibility(true, false, false);
            }
        }

        /// <summary>
        /// Param[0] is read as an AddRelationRet. The score, coin and experience texts are replaced
        /// with the values it carries. Unlike InitPanel, experience here is Experience alone, with
        /// no GuildExperience added. The teammate item for TargetID is then refreshed.
        /// </summary>
        public void JieSuanAddFriendEvent(EventObject obj)
        {
            DefaultEventObject e = obj as DefaultEventObject;
            if (e.Param.Length == 0)
                return;
            AddRelationRet ret = e.Param[0] as AddRelationRet;
            if (ret == null)
                return;
            mTMTextBlock_JiFen.text = Global.ToString_Region(ret.ScoreNow);
            int coin = 0, exp = 0;
            if (ret.MoneyNow != null)
            {
                // Missing keys or a null MoneyNow leave coin and exp at 0, so the texts then show
                // zero.
                ret.MoneyNow.TryGetValue((int)MoneyTypes.COIN, out coin);
                ret.MoneyNow.TryGetValue((int)MoneyTypes.Experience, out exp);
            }
            ZalbeRia.Debug.LogWarning("JieSuanAddFriendEvent : " + ret.ScoreNow + " : " + coin + " : " + exp, false);
            mText_Coin.text = Global.ToString_Region(coin);
            mText_Exp.text = Global.ToString_Region(exp);

            JieSuanFriendItem itemUI;
            if (mItemList.TryGetValue(ret.TargetID, out itemUI))
            {
                itemUI.ReInit();
            }
        }

        /// <summary>
        /// Both dictionaries are cleared and set to null, with base.OnClose called in between.
        /// After close, the lookups that the event handlers make in mItemList have no items to
        /// find.
        /// </summary>
        override protected void OnClose()
        {
            if (dictTeamApplyAddMeUIItem != null)
            {
                dictTeamApplyAddMeUIItem.Clear();
                dictTeamApplyAddMeUIItem = null;
            }
            base.OnClose();
            if (this.mItemList != null)
            {
                this.mItemList.Clear();
                this.mItemList = null;
            }
            if (mData != null)
                mData = null;
        }
    }
}
