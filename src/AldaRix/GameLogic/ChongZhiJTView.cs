/*
 * Shows an equipment piece's current mastery attributes beside a washed set that is not yet saved,
 * and lets the player save that set or wash again. OnOpen binds widgets and buttons and subscribes
 * UpdataSelect to JT_UpdataDialog. Each event reloads the item's info and then either calls
 * EndAnim directly or starts a timer. The timer's anim ticks show random attribute values before
 * EndAnim draws the real ones. EndAnim fills the old and new slots, computes both power totals and
 * rebuilds the cost from the lock count; the button handlers compare those figures before sending
 * save or wash requests through JingTongModule.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class ChongZhiJTView : UIView
    {
        #region 自己要管理的数据

        /// <summary>
        /// Copied from goodsData.Id in EndAnim, even when EndAnim returns early for an item without
        /// a mastery ID; both the save and the wash requests send this value.
        /// </summary>
        public long CurGoodDBID = 0;  //当前选中装备的DBID

        /// <summary>
        /// Set true when a wash request is sent and cleared only in UpdataSelect, so further wash
        /// clicks show the Frequently hint until the next JT_UpdataDialog event arrives.
        /// </summary>
        public bool IsChongZhiing = false; //洗练中
        /// <summary>
        /// Item costs of one wash, merged by item ID in EndAnim; the wash button checks the bag
        /// count of each entry before sending.
        /// </summary>
        public List<NeedGood> NeedGoodList = new List<NeedGood>();  //消耗的道具

        /// <summary>
        /// Base CostMoney plus the per-lock surcharge; it is compared against the balance of
        /// UseMoneyType.
        /// </summary>
        public int CastMoney = 0; //消耗的缤蝶
        /// <summary>
        /// Sum of lockStates over the current attributes, computed in EndAnim; LockNum - 1 selects
        /// the lock cost entries, and any lock can switch the currency.
        /// </summary>
        public int LockNum = 0; //锁定属性数量

        #endregion

        /// <summary>
        /// Power total of the unsaved washed set, zero when there is none; it is compared with
        /// zhanli to pick the arrow and to decide which button asks for confirmation.
        /// </summary>
        private int Newzhanli = 0;//新属性
        private int zhanli = 0;//老属性

        #region   View 上面的控件定义

        /// <summary>
        /// Four slots per list, in display order; index i in a widget list pairs with index i in
        /// the matching JTShuXing list and with attribute i of the item.
        /// </summary>
        public List<PrefabWidget> NewprefabWidgetsShuXin = new List<PrefabWidget>();
        public List<PrefabWidget> OldprefabWidgetsShuXin = new List<PrefabWidget>();
        /// <summary>
        /// JTShuXing wrappers are created the first time a slot is drawn and updated through
        /// SetValue afterwards.
        /// </summary>
        public List<JTShuXing> NewmJTShuXingList = new List<JTShuXing>();
        public List<JTShuXing> OldmJTShuXingList = new List<JTShuXing>();
        /// <summary>
        /// Full attribute config, used by anim as the pool for random picks.
        /// </summary>
        private List<JingTongAttrVO> list = new List<JingTongAttrVO>();
        #endregion

        public JingTongModule mJinTongModule = null;    //模块
        public TMButton mCloseBtn = null;//关闭按钮

        public PELLAREX.CanvasPanel mOldAtrGrid = null;  //原始属性
        public PELLAREX.TMGridCanvasPanel mOldAddAttrGrid = null;//原始附加属性
        public PELLAREX.TextBlock mOldZhanLiText = null;//原始战力

        public PELLAREX.CanvasPanel mNewAtriGrid = null;   //洗练属性
        public PELLAREX.TMGridCanvasPanel mNewAddAttrGrid = null;//洗练附加属性
        public PELLAREX.TextBlock mNewZhanLiText = null;//新属性战力

        public PELLAREX.TMImage mTipImage = null;   //保留横竖箭图片
        public PELLAREX.TMButton mSaveBtn = null;//保留当前洗练属性按钮
        public PELLAREX.TMButton mXLAgain = null;//再次洗练属性按钮

        public PELLAREX.TMImage mCostImage = null;
        public PELLAREX.TextBlock mCostCoinText = null;//缤蝶数量

        public PELLAREX.PrefabWidget mIcon = null;   //玩家装备的装备
        public PELLAREX.HorizontalBox mHorizontalBox_Goods = null;   //消耗道具盒子
        public PELLAREX.TextBlock XiLianText = null;   //洗练按钮文本内容
        public PELLAREX.CanvasPanel CanvasPanel_Kong = null;   //下面洗练属性为空的提示

        /// <summary>
        /// Stays MoneyTypeEnd until EndAnim finds a cost row.
        /// </summary>
        public MoneyTypes UseMoneyType = MoneyTypes.MoneyTypeEnd;

        /// <summary>
        /// Seconds between animation ticks; replaced from config in OnOpen.
        /// </summary>
        private float EquipCZAttrFreshTime = 0.01f;
        /// <summary>
        /// Controls how many ticks run before the animation stops; zero or less makes UpdataSelect
        /// skip the animation.
        /// </summary>
        private int EquipCZAttrFreshChiShu = 1;
        /// <summary>
        ///当前选中装备的静态信息
        /// </summary>
        private EquipDevelopInfo CurJingTongInfo;
        /// <summary>
        /// Item from the last JT_UpdataDialog event; EndAnim reads its Id and GoodsID, so
        /// UpdataSelect must set it before calling EndAnim.
        /// </summary>
        private GoodsData goodsData = null;
        private DispatcherTimer mTraceEnemyTimer = null;//洗练属性刷新动画定时器
        /// <summary>
        /// Tick counter for anim, reset when the timer starts.
        /// </summary>
        private int time = 0;
        /// <summary>
        /// 界面打开
        /// </summary>
        protected internal override void OnOpen(params object[] paras)
        {
            // Read before the event subscription at the end of OnOpen, so UpdataSelect and anim
            // work with the configured values.
            EquipCZAttrFreshTime = UnifiedConfig.SpecialPara.GetFloatData("EquipCZAttrFreshTime");
            EquipCZAttrFreshChiShu = UnifiedConfig.SpecialPara.GetIntData("EquipCZAttrFreshChiShu");

            mJinTongModule = ModuleManager.Instance.GetUILogic<JingTongModule>();

            // Must come first: every GetWidgetByName call below reads from mMainWindow.
            mMainWindow = LoadUI("/Game/UI/EquipJT/ChongZhiJT", true);
            AddToViewport();

            #region 获取组件
            mCloseBtn = mMainWindow.GetWidgetByName("_CloseBtn") as PELLAREX.TMButton;



            mOldAtrGrid = mMainWindow.GetWidgetByName("_OldAtrGrid") as PELLAREX.CanvasPanel;
            mOldAddAttrGrid = mMainWindow.GetWidgetByName("_OldAddAttrGrid") as PELLAREX.TMGridCanvasPanel;
            mOldZhanLiText = mMainWindow.GetWidgetByName("_OldZhanLiText") as PELLAREX.TextBlock;

            mNewAtriGrid = mMainWindow.GetWidgetByName("_NewAtriGrid") as PELLAREX.CanvasPanel;
            mNewAddAttrGrid = mMainWindow.GetWidgetByName("_NewAddAttrGrid") as PELLAREX.TMGridCanvasPanel;
            mNewZhanLiText = mMainWindow.GetWidgetByName("_NewZhanLiText") as PELLAREX.TextBlock;

            mTipImage = mMainWindow.GetWidgetByName("_TipImage") as PELLAREX.TMImage;
            mSaveBtn = mMainWindow.GetWidgetByName("_SaveBtn") as PELLAREX.TMButton;
            mXLAgain = mMainWindow.GetWidgetByName("_XLAgain") as PELLAREX.TMButton;


            mCostImage = mMainWindow.GetWidgetByName("_CostImage") as PELLAREX.TMImage;
            mCostCoinText = mMainWindow.GetWidgetByName("_CostCoinText") as PELLAREX.TextBlock;


            XiLianText = mMainWindow.GetWidgetByName("XiLianText") as PELLAREX.TextBlock;

            mIcon = mMainWindow.GetWidgetByName("_Icon") as PELLAREX.PrefabWidget;
            mHorizontalBox_Goods = mMainWindow.GetWidgetByName("_HorizontalBox_Goods") as PELLAREX.HorizontalBox;

            CanvasPanel_Kong = mMainWindow.GetWidgetByName("CanvasPanel_Kong") as PELLAREX.CanvasPanel;

            OldprefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing_0") as PrefabWidget);
            OldprefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing_1") as PrefabWidget);
            OldprefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing_2") as PrefabWidget);
            OldprefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing_3") as PrefabWidget);

            // New slots come from JTShuXing_72 and then _4 to _6, in that order, so slot 0 of the
            // new set is JTShuXing_72.
            NewprefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing_72") as PrefabWidget);
            NewprefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing_4") as PrefabWidget);
            NewprefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing_5") as PrefabWidget);
            NewprefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing_6") as PrefabWidget);

            // The null placeholders give both wrapper lists four entries, so anim and EndAnim can
            // assign by index; without them the List indexer would throw
            // ArgumentOutOfRangeException.
            NewmJTShuXingList.Add(null);
            NewmJTShuXingList.Add(null);
            NewmJTShuXingList.Add(null);
            NewmJTShuXingList.Add(null);

            OldmJTShuXingList.Add(null);
            OldmJTShuXingList.Add(null);
            OldmJTShuXingList.Add(null);
            OldmJTShuXingList.Add(null);
            #endregion

            #region 事件
            mCloseBtn.OnClick = () =>
            {
                UIViewManager.Instance.CloseWindow(UIViewID.JingTongChongzhi);
            };

            // Saving keeps the washed set. When it would lower power (zhanli > Newzhanli) the
            // player must confirm first; equal or higher totals send the request straight away.
            mSaveBtn.OnClick = () =>
             {
                 if (zhanli > Newzhanli)
                 {
                     MessageBoxView.ShowMessageBox(Global.GetLang("JingTongLowerScoreTips"), Global.GetLang("CancleText"), messageBoxView =>
                     {
                         messageBoxView.CloseWindow();
                     }, Global.GetLang("SureText"), messageBoxView =>
                     {
                         mJinTongModule.RequesrCMD_EQUIP_JINGTONG_RESULT(CurGoodDBID, 1);
                         messageBoxView.CloseWindow();
                     });
                 }
                 else
                 {
                     mJinTongModule.RequesrCMD_EQUIP_JINGTONG_RESULT(CurGoodDBID, 1);
                 }

             };

            // Checks run in order: every item cost, then currency, then the power comparison; the
            // first failing check shows its hint and nothing is sent.
            mXLAgain.OnClick = () =>
            {
                for (int i = 0; i < NeedGoodList.Count; i++)
                {
                    if (GoodsManager.GetTotalBagGoodsCountById(NeedGoodList[i].ID) < NeedGoodList[i].Count)
                    {
                        Super.HintMainText("JingTongNoItem");
                        return;
                    }
                }

                if (Global.GetMoneyByType(UseMoneyType) < CastMoney)
                {
                    // The hint key depends on which currency was short.
                    Super.HintMainText(UseMoneyType == MoneyTypes.JinBi ? "JingTongNoCoin1" : "JingTongNoCoin");
                }
                else
                {
                    //品阶下降
                    if (zhanli < Newzhanli)
                    {
                        // Here the unsaved result beats the current set, so washing again would
                        // discard it. The confirm callback runs later and re-checks IsChongZhiing
                        // itself. Only the unconfirmed path notifies EquipJTViewView.
                        MessageBoxView.ShowMessageBox(Global.GetLang("JingTongHigherScoreTips"), Global.GetLang("CancleText"), messageBoxView =>
                        {
                            messageBoxView.CloseWindow();
                        }, Global.GetLang("SureText"), messageBoxView =>
                        {
                            if (IsChongZhiing)
                            {
                                Super.HintMainText(Global.GetLang("Frequently"));
                            }
                            else
                            {
                                IsChongZhiing = true;
                                mJinTongModule.RequesrCMD_EQUIP_JINGTONG_WASH(CurGoodDBID);
                            }
                            messageBoxView.CloseWindow();
                        });
                    }
                    else
                    {
                        if (IsChongZhiing)
                        {
                            Super.HintMainText(Global.GetLang("Frequently"));
                        }
                        else
                        {
                            // Notifies the main mastery view, if it is open, before the request
                            // goes out.
                            EquipJTViewView edv = UIViewManager.Instance.GetView(UIViewID.JingTong) as EquipJTViewView;
                            if (edv != null)
                            {
                                edv.OnStartJingTong();
                            }
                            IsChongZhiing = true;
                            mJinTongModule.RequesrCMD_EQUIP_JINGTONG_WASH(CurGoodDBID);
                        }
                    }
                }
            };
            #endregion

            list = ConfigVO<JingTongAttrVO>.Instance.GetDataList();
            // Every later redraw comes through this event; Param[0] must be GoodsData, and an
            // optional bool in Param[1] asks for the animation.
            RegisterUIEvent(EventType.JT_UpdataDialog, UpdataSelect);
        }

        /// <summary>
        /// 更新洗练页面
        /// </summary>
        public void UpdataSelect(EventObject obj)
        {
            // Cleared up front; EndAnim refills it only when a cost row is found.
            mHorizontalBox_Goods.ClearChildren();

            // Any incoming update re-opens the wash button for another request.
            IsChongZhiing = false;
            goodsData = (GoodsData)((DefaultEventObject)obj).Param[0];
            // Fetched before EndAnim and anim, which both read it.
            CurJingTongInfo = mJinTongModule.GetJingTongInfo(goodsData,true);
            // Example: Param {item} leads to EndAnim(false); Param {item, true} with two new
            // attributes and a positive tick count starts the timer.
            if (((DefaultEventObject)obj).Param.Length > 1 && (bool)((DefaultEventObject)obj).Param[1])
            {
                // With no new attributes or a non-positive tick count, the final state is drawn at
                // once with the slot animation flag on.
                if (CurJingTongInfo.notEffectProps == null || CurJingTongInfo.notEffectProps.Count == 0 || EquipCZAttrFreshChiShu <= 0)
                {
                    EndAnim(true);
                }
                else
                {
                    // EndAnim(false) disposes any running timer and draws the current state before
                    // the new timer starts; the two buttons stay disabled until the final
                    // EndAnim(true) re-enables them.
                    EndAnim(false);

                    mSaveBtn.enabled = false;
                    mXLAgain.enabled = false;

                    mTraceEnemyTimer = new DispatcherTimer("TraceEnemyTimer");
                    mTraceEnemyTimer.IntervalSeconds = EquipCZAttrFreshTime;
                    mTraceEnemyTimer.Tick = anim;
                    mTraceEnemyTimer.Start();

                    // Reset after Start; anim increments it on each tick.
                    time = 0;
                }
            }
            else
            {
                EndAnim(false);
            }
        }

        /// <summary>
        /// Each tick redraws only the unlocked new slots with a random config attribute whose value
        /// is AttrMaxNum / 100 when above 1, else AttrMaxNum itself. Locked slots keep their real
        /// value from notEffectProps but still add to the total.
        /// </summary>
        public void anim(object sender, EventArgs e)
        {
            Newzhanli = 0;
            for (int i = 0; i < CurJingTongInfo.notEffectProps.Count; i++)
            {
                // Requires notEffectProps to have at most four entries, the number of new slots.
                NewprefabWidgetsShuXin[i].Visibility = UIVisibility.Visible;
                JingTongAttrVO v = list[ZalbeRia.Random.Range(0, list.Count)];
                // A slot counts as locked when lockStates has a nonzero entry at i; a null or
                // shorter lockStates means unlocked.
                ExtPropData newJingTongExtPropData = CurJingTongInfo.lockStates != null && i < CurJingTongInfo.lockStates.Count && CurJingTongInfo.lockStates[i] != 0
            ? CurJingTongInfo.notEffectProps[i] : new ExtPropData(v.ID, v.AttrMaxNum > 1 ? v.AttrMaxNum / 100 : v.AttrMaxNum);

                // Locked slots are left untouched, so they keep what EndAnim drew.
                if ((CurJingTongInfo.lockStates != null && i < CurJingTongInfo.lockStates.Count ? CurJingTongInfo.lockStates[i] : 0) == 0)
                {
                    if (NewmJTShuXingList[i] == null)
                    {
                        NewmJTShuXingList[i] = new JTShuXing(NewprefabWidgetsShuXin[i], newJingTongExtPropData, CurJingTongInfo.lockStates != null && i < CurJingTongInfo.lockStates.Count ? CurJingTongInfo.lockStates[i] : 0, i, false, false);
                    }
                    else
                    {
                        NewmJTShuXingList[i].SetValue(newJingTongExtPropData, CurJingTongInfo.lockStates != null && i < CurJingTongInfo.lockStates.Count ? CurJingTongInfo.lockStates[i] : 0, i, false, false);
                    }
                }
                JingTongAttrVO z = ConfigVO<JingTongAttrVO>.Instance.GetData(newJingTongExtPropData.PropID);
                // Power per attribute is ZhanLi × AttrMaxNum × PropValue / 100, truncated to int;
                // e.g. ZhanLi 2, AttrMaxNum 500 and PropValue 5 give 2 × 500 × 0.05 = 50.
                Newzhanli += (int)(z.ZhanLi * z.AttrMaxNum * ((float)newJingTongExtPropData.PropValue / 100));
            }
            // Refreshed on every tick, so the total changes along with the random values.
            mNewZhanLiText.text = Global.ToString_Region(Newzhanli);
            time++;
            // With EquipCZAttrFreshChiShu 2, ticks set time to 1, 2, 3, and the third tick calls
            // EndAnim(true), so three random frames show before the real values.
            if (time > EquipCZAttrFreshChiShu)
            {
                //结束刷新
                EndAnim(true);
            }
        }

        /// <summary>
        /// Disposes the timer so no tick reaches anim after the view closes.
        /// </summary>
        protected override void OnClose()
        {
            if (mTraceEnemyTimer != null)
            {
                mTraceEnemyTimer.Dispose();
                mTraceEnemyTimer = null;
            }
            base.OnClose();
        }

        /// <summary>
        /// Stops the animation, then redraws everything from CurJingTongInfo and goodsData; isAnim
        /// only sets the animation flag passed to the slots.
        /// </summary>
        public void EndAnim(bool isAnim = true)
        {
            if (mTraceEnemyTimer != null)
            {
                mTraceEnemyTimer.Dispose();
                mTraceEnemyTimer = null;
            }
            // Re-enabled before the early return, so the wash button is usable even for items
            // without mastery.
            mXLAgain.enabled = true;
            CurGoodDBID = goodsData.Id;
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            // Items whose mastery ID is -1 or 0 stop here, leaving the slots, totals and cost from
            // the previous item.
            if (goodVO.JingTongID == -1 || goodVO.JingTongID == 0) { return; }

            LockNum = 0;
            if (CurJingTongInfo != null)
            {
                //已经开启的属性（上面的属性）
                if (CurJingTongInfo.effectProps != null && CurJingTongInfo.effectProps.Count > 0)
                {
                    // All four slots are hidden first and only the first effectProps.Count are
                    // shown again, so slots left from a previous item with more attributes
                    // disappear.
                    for (int i = 0; i < OldprefabWidgetsShuXin.Count; i++)
                    {
                        OldprefabWidgetsShuXin[i].Visibility = UIVisibility.Hidden;
                    }

                    zhanli = 0;
                    for (int i = 0; i < CurJingTongInfo.effectProps.Count; i++)
                    {
                        OldprefabWidgetsShuXin[i].Visibility = UIVisibility.Visible;

                        if (OldmJTShuXingList[i] == null)
                        { 
                            // The fourth argument is true when there is no pending washed set; old
                            // slots animate only in that case.
                            OldmJTShuXingList[i] = new JTShuXing(OldprefabWidgetsShuXin[i], CurJingTongInfo.effectProps[i], CurJingTongInfo.lockStates != null && i < CurJingTongInfo.lockStates.Count ? CurJingTongInfo.lockStates[i] : 0, i, CurJingTongInfo.notEffectProps == null || CurJingTongInfo.notEffectProps.Count <= 0, false);

                        }
                        else {
                            OldmJTShuXingList[i].SetValue(CurJingTongInfo.effectProps[i], CurJingTongInfo.lockStates != null && i < CurJingTongInfo.lockStates.Count ? CurJingTongInfo.lockStates[i] : 0, i, CurJingTongInfo.notEffectProps == null || CurJingTongInfo.notEffectProps.Count <= 0, (CurJingTongInfo.notEffectProps != null && CurJingTongInfo.notEffectProps.Count > 0) ? false : isAnim);

                        }
                        JingTongAttrVO v = ConfigVO<JingTongAttrVO>.Instance.GetData(CurJingTongInfo.effectProps[i].PropID);
                        zhanli += (int)(v.ZhanLi * v.AttrMaxNum * ((float)CurJingTongInfo.effectProps[i].PropValue / 100));

                        // Adds the raw lockStates values, so LockNum counts locked slots when the
                        // states are 0 or 1.
                        LockNum += CurJingTongInfo.lockStates != null && i < CurJingTongInfo.lockStates.Count ? CurJingTongInfo.lockStates[i] : 0;
                    }

                    mOldZhanLiText.text = Global.ToString_Region(zhanli);

                    //洗练新属性

                    Newzhanli = 0;
                    //有新属性
                    if (CurJingTongInfo.notEffectProps != null && CurJingTongInfo.notEffectProps.Count > 0)
                    {
                        // A washed set is pending: show it, allow saving and switch the button
                        // text.
                        mNewAtriGrid.SetVisibility(true);
                        mSaveBtn.enabled = true;
                        XiLianText.text = Global.GetLang("EquipJTButtonText3");
                        for (int i = 0; i < NewprefabWidgetsShuXin.Count; i++)
                        {
                            NewprefabWidgetsShuXin[i].Visibility = UIVisibility.Hidden;
                        }
                        for (int i = 0; i < CurJingTongInfo.notEffectProps.Count; i++)
                        {
                            NewprefabWidgetsShuXin[i].Visibility = UIVisibility.Visible;
                            if (NewmJTShuXingList[i] == null)
                            {
                                NewmJTShuXingList[i] = new JTShuXing(NewprefabWidgetsShuXin[i], CurJingTongInfo.notEffectProps[i], CurJingTongInfo.lockStates != null && i < CurJingTongInfo.lockStates.Count ? CurJingTongInfo.lockStates[i] : 0, i, false, false);
                            }
                            else
                            {
                                NewmJTShuXingList[i].SetValue(CurJingTongInfo.notEffectProps[i], CurJingTongInfo.lockStates != null && i < CurJingTongInfo.lockStates.Count ? CurJingTongInfo.lockStates[i] : 0, i, false, isAnim);
                            }
                            JingTongAttrVO v = ConfigVO<JingTongAttrVO>.Instance.GetData(CurJingTongInfo.notEffectProps[i].PropID);
                            Newzhanli += (int)(v.ZhanLi * v.AttrMaxNum * ((float)CurJingTongInfo.notEffectProps[i].PropValue / 100));
                        }
                        mNewZhanLiText.text = Global.ToString_Region(Newzhanli);

                        CanvasPanel_Kong.SetVisibility(false);
                    }
                    else
                    {
                        // Nothing to save: Newzhanli stays 0 and the empty-set hint shows.
                        mSaveBtn.enabled = false;
                        mNewAtriGrid.SetVisibility(false);
                        XiLianText.text = Global.GetLang("EquipJTButtonText2");
                        CanvasPanel_Kong.SetVisibility(true);
                    }

                    //图片
                    if (zhanli < Newzhanli)
                    {
                        // Up arrow when the washed set scores higher, down arrow when lower, none
                        // when equal; with no washed set Newzhanli is 0, so any positive zhanli
                        // shows the down arrow.
                        mTipImage.Visibility = UIVisibility.HitTestInvisible;
                        mTipImage.spriteName = "/Game/UI/Atlas/0_20/Bag/Frames/t_jiantou_shangsheng_png";

                    }
                    else if (zhanli > Newzhanli)
                    {
                        mTipImage.Visibility = UIVisibility.HitTestInvisible;
                        mTipImage.spriteName = "/Game/UI/Atlas/0_20/Bag/Frames/t_jiantou_xiajing_png";
                    }
                    else
                    {
                        mTipImage.Visibility = UIVisibility.Hidden;
                    }

                    //花费
                    int vid = goodVO.JingTongID * 100 + Global.Data.roleData.Zhuan;
                    JingTongCostVO jv = ConfigVO<JingTongCostVO>.Instance.GetData(vid);
                    // With no cost row, CastMoney, NeedGoodList, UseMoneyType and the cost widgets
                    // keep their earlier values, while the item box stays empty from UpdataSelect.
                    if (jv != null)
                    {
                        CastMoney = jv.CostMoney;

                        // The lock surcharge applies only for LockNum from 1 to
                        // LockCostNeedGoodList.Count, and the same bound guards the lock items
                        // below; e.g. LockNum 2 adds LockCostMoney[1].
                        if (LockNum > 0 && LockNum <= jv.LockCostNeedGoodList.Count)
                        {
                            CastMoney += jv.LockCostMoney[LockNum - 1];
                        }

                        NeedGoodList.Clear();

                        // Lock items go in before the base items, and entries sharing an ID are
                        // merged by summing counts; e.g. lock {A×2} and base {A×3, B×1} give
                        // NeedGoodList {A×5, B×1}.
                        List<NeedGood> needGoods = new List<NeedGood>();
                        if (LockNum > 0 && LockNum <= jv.LockCostNeedGoodList.Count)
                        {
                            needGoods.AddRange(jv.LockCostNeedGoodList[LockNum - 1]);
                        }
                        needGoods.AddRange(jv.NeedGoodList);

                        for (int i = 0; i < needGoods.Count; i++)
                        {
                            bool isInsert = true;
                            for (int j = 0; j < NeedGoodList.Count; j++)
                            {
                                if (NeedGoodList[j].ID == needGoods[i].ID)
                                {
                                    NeedGoodList[j].Count += needGoods[i].Count;
                                    isInsert = false;
                                }
                            }
                            if (isInsert)
                            {
                                // A new NeedGood is created, so the += above changes this list's
                                // entries and not the config's.
                                NeedGoodList.Add(new NeedGood(needGoods[i].ID, needGoods[i].Count));
                            }
                        }
                        // Icons are rebuilt from the merged list, one per item ID.
                        mHorizontalBox_Goods.ClearChildren();
                        for (int j = 0; j < NeedGoodList.Count; j++)
                        {
                            QuadGoodsIcon goodsIcon = new QuadGoodsIcon();
                            goodsIcon.SetGoodsId(NeedGoodList[j].ID);
                            goodsIcon.NeedGoodsCount = NeedGoodList[j].Count;
                            goodsIcon.SetGoodsCountTextVisibility(UIVisibility.SelfHitTestInvisible);
                            goodsIcon.AddGoodsTipEvent();
                            mHorizontalBox_Goods.AddChild(goodsIcon.MainWidget);
                        }

                        mCostCoinText.text = Global.ToString_Region(CastMoney);
                        // Washes with at least one lock on a row with IsAllJinMang are charged
                        // JinMang; all others are charged JinBi, and the wash button checks that
                        // currency.
                        UseMoneyType = LockNum > 0 && jv.IsAllJinMang ? MoneyTypes.JinMang : MoneyTypes.JinBi;
                        // The icon follows the same lock test, choosing between the JinMang and
                        // TongQian icons.
                        mCostImage.spriteName = Global.GetMoneyIconPathByType(LockNum > 0 && jv.IsAllJinMang ? MoneyTypes.JinMang : MoneyTypes.TongQian);
                        // The cost text changes colour when the balance is short, using the same
                        // comparison as the wash button.
                        if (Global.GetMoneyByType(UseMoneyType) < CastMoney)
                        {
                            mCostCoinText.SetColor("960500");
                        }
                        else
                        {
                            mCostCoinText.SetColor("ffffff");
                        }

                    }
                }
            }
        }
    }
}
