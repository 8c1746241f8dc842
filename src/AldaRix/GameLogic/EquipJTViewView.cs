/*
 * Shows the player's worn equipment as a fixed row of slots, lets one slot be selected, and shows
 * that item's JingTong attributes, their ZhanLi total, the cost of a wash and the goods it needs.
 * OnOpen loads the model and window, builds one item view per slot, fills the worn slots, wires
 * the buttons and UI events, and then selects a starting slot. Selection runs through
 * OnSelectEquipItem, then SetCurrentEquipItem, then UpdataSelect. UpdataSelect recomputes the
 * shared fields CurID, NewID, LockNum, CastMoney, NeedGoodList, UseMoneyType and jingTongCostVO.
 * The wash button, GoReJingTong and LockUpdateEventList only read those fields, so they depend on
 * a slot having been selected first. Module replies come back as JT_UpdataPanel and JT_UpdateLock
 * events, which redraw the selection or handle a lock request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameFramework;
using Server.Data;
using PELLAREX;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class EquipJTViewView : UIView
    {
        public PELLAREX.ScrollBox mStoneScrollBox;
        public PELLAREX.TMWrapBox mStoneScrollWrapBox;

        public CanvasPanel mHeChengPanel;
        public CanvasPanel mCanvasPanel_Enough;
        public TMGridCanvasPanel mTMGridCanvasPanel;
        public TMTextBlock mTMText;
        public HorizontalBox mHorizontalBox_Goods;
        public TMImage mTMImage_HeChengCostType_1;
        public TextBlock mText_HeChengCost_1;
        public TMButton mTMButton_HeCheng_1;
        public TextBlock mTMButton_HeChengText_1;
        public TMRichTextBlock mRichTextBlock_599;
        public PELLAREX.PrefabWidget mIcon;
        public TMTextBlock mTMText_ZhanLi;
        public TextBlock mText_Five;
        public TextBlock mTextBlock_DontHave;
        public CanvasPanel CanvasPanel_Cast;
        public CanvasPanel NoEquipCanvasPanel;

        public TMButton TMButton_FanHui;
        public TMButton InfoButton;
        public TextBlock mZNewSuitIdText;

        /// <summary>
        /// Fetched from ModuleManager in OnOpen. It remembers the last selected slot in
        /// mLastSelectedIndex, supplies the JingTong info for a goods item, and sends the wash,
        /// result and lock requests.
        /// </summary>
        public JingTongModule mJinTongModule = null;

        public PELLAREX.TMImage TMImage_160;
        public PELLAREX.TMImage TMImage_Kong;

        /// <summary>
        /// Model prefab path that OnOpen passes to LoadModel.
        /// </summary>
        public const string ACTOR_VIEW_FILENAME = "/Game/Prefabs/Model/Actorview_Equip.Actorview_Equip_C";

        /// <summary>
        /// Slot i maps both to (EquipGridIndex)i and to the widget named "Icon_C_" + i, so eleven
        /// slots cover grid indices 0 to 10.
        /// </summary>
        public const int EQUIP_ITEM_COUNT = 11;
        public JinTongEquipItemView[] mJinTongEquipItemViewArray = new JinTongEquipItemView[EQUIP_ITEM_COUNT];
        /// <summary>
        /// -1 means no slot is selected yet. SetCurrentEquipItem is the only method that changes
        /// it. Most handlers index mJinTongEquipItemViewArray with it directly, without a bounds
        /// check.
        /// </summary>
        public int mCurrentSelectedEquipItemIndex = -1;
        public PELLAREX.PrefabWidget[] mEquipItemArray = new PELLAREX.PrefabWidget[EQUIP_ITEM_COUNT];

        public QuadGoodsIcon mEquipGoodsIcon;

        /// <summary>
        /// Set in UpdataSelect: DoubleJinBi when at least one attribute is locked and the cost row
        /// has IsAllJinMang, otherwise JinBi. The wash button and GoReJingTong branch on it.
        /// </summary>
        public MoneyTypes UseMoneyType;
        /// <summary>
        /// Required goods after merging the lock cost goods and the base goods by ID. It is rebuilt
        /// in UpdataSelect and checked against the bag by the wash button.
        /// </summary>
        public List<NeedGood> NeedGoodList = new List<NeedGood>();
        /// <summary>
        /// Base CostMoney from the cost row, plus the lock surcharge for the current LockNum.
        /// </summary>
        public int CastMoney = 0;
        /// <summary>
        /// Sum of the lock states of the displayed attributes. UpdataSelect resets it to 0 and
        /// recounts it each time.
        /// </summary>
        public int LockNum = 0;
        /// <summary>
        /// CurID is the first effect prop's PropID divided by 1000, and NewID is the item's
        /// JingTongID. GoReJingTong compares the two to decide whether a change tip is needed.
        /// </summary>
        private int CurID = 0;
        private int NewID = 0;
        /// <summary>
        /// Cost row keyed by JingTongID * 100 + Zhuan. UpdataSelect sets it. LockUpdateEventList
        /// reads MaxLockNum from it.
        /// </summary>
        public JingTongCostVO jingTongCostVO;

        /// <summary>
        /// The four attribute row widgets, looked up by fixed names. Index i here lines up with
        /// index i in mJTShuXingList and in jingTongInfo.effectProps.
        /// </summary>
        public List<PELLAREX.PrefabWidget> prefabWidgetsShuXin = new List<PrefabWidget>();

        /// <summary>
        /// Result of GetJingTongInfo for the selected item. The code sums effectProps into the new
        /// ZhanLi total and notEffectProps into the old one. A non-empty notEffectProps list
        /// triggers the confirmation boxes and shows TMButton_FanHui.
        /// </summary>
        public Server.Data.EquipDevelopInfo jingTongInfo;

        /// <summary>
        /// Always holds four entries. A null entry means the row object for that widget has not
        /// been built for the current selection.
        /// </summary>
        public List<JTShuXing> mJTShuXingList = new List<JTShuXing>();

        /// <summary>
        /// Wraps the model loaded in OnOpen. It plays the wash animation and the bubbles, and
        /// OnClose releases it.
        /// </summary>
        public PeldaTecAnimationController m_peldatecCtrl;

        /// <summary>
        /// Order matters here: the model and events come first, widgets are looked up only after
        /// LoadUI sets mMainWindow, the slot views are built before any slot is filled, and the
        /// initial selection runs last because UpdataSelect needs every widget and slot view in
        /// place.
        /// </summary>
        protected internal override void OnOpen(params object[] paras)
        {
            mJinTongModule = ModuleManager.Instance.GetUILogic<JingTongModule>();

            //加载模型 按照策划的需求，韩思的模型全程缩放时候不变，所以模型统一加载到这部分，等程序通知主要是什么时候显示
            ZalbeRia.GameObject newObj = LoadModel(ACTOR_VIEW_FILENAME, true, 100009);
            // The controller is created right after loading, because OnStartJingTong and the
            // bubble calls later in OnOpen use it.
            m_peldatecCtrl = new PeldaTecAnimationController(newObj, true, true);

            // Puts the equipment models onto the freshly loaded actor.
            EquipManager.LoadAllEquipmentModel(newObj, false);

            // Closing the lock view only raises bRefreshModel. The model state is refreshed later,
            // in OnUpdate.
            RegisterUIEvent(EventType.LockViewUIClose, CloseLockView);

            mMainWindow = LoadUI("/Game/UI/EquipJT/EquipJTView");
            AddToViewport();


            mStoneScrollBox = mMainWindow.GetWidgetByName("_StoneScrollBox") as PELLAREX.ScrollBox;
            mStoneScrollWrapBox = mMainWindow.GetWidgetByName("_StoneScrollWrapBox") as PELLAREX.TMWrapBox;
            mHeChengPanel = mMainWindow.GetWidgetByName("_HeChengPanel") as PELLAREX.CanvasPanel;
            mCanvasPanel_Enough = mMainWindow.GetWidgetByName("_CanvasPanel_Enough") as PELLAREX.CanvasPanel;
            mTMGridCanvasPanel = mMainWindow.GetWidgetByName("_TMGridCanvasPanel") as PELLAREX.TMGridCanvasPanel;
            mTMText = mMainWindow.GetWidgetByName("_TMText") as PELLAREX.TMTextBlock;
            mHorizontalBox_Goods = mMainWindow.GetWidgetByName("_HorizontalBox_Goods") as PELLAREX.HorizontalBox;
            mTMImage_HeChengCostType_1 = mMainWindow.GetWidgetByName("_TMImage_HeChengCostType_1") as PELLAREX.TMImage;
            mText_HeChengCost_1 = mMainWindow.GetWidgetByName("_Text_HeChengCost_1") as PELLAREX.TextBlock;
            mTMButton_HeCheng_1 = mMainWindow.GetWidgetByName("_TMButton_HeCheng_1") as PELLAREX.TMButton;
            mTMButton_HeChengText_1 = mMainWindow.GetWidgetByName("_TMButton_HeChengText_1") as PELLAREX.TextBlock;
            mRichTextBlock_599 = mMainWindow.GetWidgetByName("_RichTextBlock_599") as PELLAREX.TMRichTextBlock;
            mIcon = mMainWindow.GetWidgetByName("_Icon") as PELLAREX.PrefabWidget;
            CanvasPanel_Cast = mMainWindow.GetWidgetByName("CanvasPanel_Cast") as PELLAREX.CanvasPanel;
            mZNewSuitIdText = mMainWindow.GetWidgetByName("ZNewSuitIdTextBlock_1") as PELLAREX.TextBlock;
            // Cleared here. UpdataSelect fills it with the item name and stage name once a slot is
            // selected.
            mZNewSuitIdText.text = string.Empty;

            TMButton_FanHui = mMainWindow.GetWidgetByName("TMButton_FanHui") as PELLAREX.TMButton;
            InfoButton = mMainWindow.GetWidgetByName("InfoButton") as PELLAREX.TMButton;

            TMImage_160 = mMainWindow.GetWidgetByName("TMImage_160") as PELLAREX.TMImage;
            TMImage_Kong = mMainWindow.GetWidgetByName("TMImage_Kong") as PELLAREX.TMImage;

            // The four names fix the row order. UpdataSelect shows row i for effect prop i.
            prefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing") as PELLAREX.PrefabWidget);
            prefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing_C_0") as PELLAREX.PrefabWidget);
            prefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing_C_1") as PELLAREX.PrefabWidget);
            prefabWidgetsShuXin.Add(mMainWindow.GetWidgetByName("JTShuXing_C_2") as PELLAREX.PrefabWidget);

            // Four placeholders so that UpdataSelect can assign mJTShuXingList[i] by index.
            // Without them the indexer would throw on an empty list.
            mJTShuXingList.Add(null);
            mJTShuXingList.Add(null);
            mJTShuXingList.Add(null);
            mJTShuXingList.Add(null);

            InfoButton.OnClick = delegate ()
            {
                // Opens the shared instruction popup anchored at the info button.
                CommonInstructionView.Open(InfoButton, 26);
            };

            // The icon wrapper is built only when the widget exists. UpdataSelect and
            // SetEquipIconData use mEquipGoodsIcon directly.
            if (mIcon != null)
            {
                mEquipGoodsIcon = new QuadGoodsIcon(mIcon, null);
                mEquipGoodsIcon.ShowForgeLevel = true;
                mEquipGoodsIcon.AddGoodsTipEvent(false, UIViewID.None);
            }

            mTMText_ZhanLi = mMainWindow.GetWidgetByName("_TMText_ZhanLi") as PELLAREX.TMTextBlock;
            mText_Five = mMainWindow.GetWidgetByName("_Text_Five") as PELLAREX.TextBlock;
            mTextBlock_DontHave = mMainWindow.GetWidgetByName("_TextBlock_DontHave") as PELLAREX.TextBlock;
            NoEquipCanvasPanel = mMainWindow.GetWidgetByName("NoEquipCanvasPanel") as PELLAREX.CanvasPanel;
            // The flag is set before CheckRedPoint is called.
            JingTongModule.IsOpenCheckRedPoint = true;
            JingTongModule.CheckRedPoint();
            #region 初始化左侧装备数据
            for (int i = 0; i < EQUIP_ITEM_COUNT; i++)
            {
                // Each slot view routes clicks back to OnSelectEquipItem through OnSelected. Every
                // slot starts hidden and is shown only if an item is worn there.
                mEquipItemArray[i] = mMainWindow.GetWidgetByName("Icon_C_" + i) as PELLAREX.PrefabWidget;
                JinTongEquipItemView jinTongEquipItemView = new JinTongEquipItemView(mEquipItemArray[i]);
                jinTongEquipItemView.ItemIndex = i;
                jinTongEquipItemView.OnSelected = OnSelectEquipItem;

                mJinTongEquipItemViewArray[i] = jinTongEquipItemView;

                mEquipItemArray[i].SetVisibility(false);
            }
            #endregion

            mTextBlock_DontHave.SetVisibility(false);

            // Worn goods keyed by grid slot. Slots with nothing worn have no key.
            Dictionary<EquipGridIndex, GoodsData> GoodsIndexDic = GoodsManager.GetUsingGoodsDataIndexDic();
            // Ends as the lowest worn slot index. For example, items at slots 2 and 5 give 2. It
            // stays -1 when nothing is worn.
            int SelectIndex = -1;

            if (GoodsIndexDic.Count > 0)
            {
                // With at least one worn item, the wash panel replaces the empty-state panel.
                NoEquipCanvasPanel.SetVisibility(false);
                mHeChengPanel.SetVisibility(true);

                for (int i = 0; i < EQUIP_ITEM_COUNT; i++)
                {
                    EquipGridIndex index = (EquipGridIndex)i;

                    if (GoodsIndexDic.ContainsKey(index))
                    {
                        mEquipItemArray[i].SetVisibility(true);

                        GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(GoodsIndexDic[index].GoodsID);

                        mJinTongEquipItemViewArray[i].SetGoodsData(GoodsIndexDic[index]);
                        // The reminder is hidden and the red point refreshed for each worn slot.
                        // Empty slots stay hidden and untouched.
                        mJinTongEquipItemViewArray[i].SetReminderActive(false);
                        //更新红点状态
                        mJinTongEquipItemViewArray[i].UpdateRedPoint();

                        if (SelectIndex == -1)
                            SelectIndex = i;
                    }
                }
            }
            else
            {
                NoEquipCanvasPanel.SetVisibility(true);
                mHeChengPanel.SetVisibility(false);

                // Null is passed here because no item exists to show.
                EquipManager.SetIronsmithVisibleState(null);
            }

            // Opens the JingTongChongzhi window, then raises JT_UpdataDialog with the selected
            // goods data as its only parameter. UpdataSelect shows this button only when
            // notEffectProps is non-empty, which implies a slot is selected.
            TMButton_FanHui.OnClick = delegate ()
            {
                UIViewManager.Instance.OpenWindow(UIViewID.JingTongChongzhi, true);
                UIEventCenter.Instance.Execute(EventType.JT_UpdataDialog
                    , new System.Object[] { mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData() });
            };

            // The checks run in order: required goods, then money, then an optional confirmation.
            // The first failing check shows a hint and stops before any request is sent.
            mTMButton_HeCheng_1.OnClick = delegate ()
            {
                //背包里面有没有这些东西
                for (int i = 0; i < NeedGoodList.Count; i++)
                {
                    // Compares each merged requirement with the total in the bag. For example,
                    // needing 5 of an ID while holding 4 fails.
                    if (GoodsManager.GetTotalBagGoodsCountById(NeedGoodList[i].ID) < NeedGoodList[i].Count)
                    {
                        Super.HintMainText("JingTongNoItem", false);
                        return;
                    }
                }

                // CastMoney already includes the lock surcharge. The hint key depends on whether
                // UseMoneyType is JinBi.
                if (Global.GetMoneyByType(UseMoneyType) < CastMoney)
                {
                    Super.HintMainText(UseMoneyType == MoneyTypes.JinBi ? "JingTongNoCoin1" : "JingTongNoCoin", false);
                    return;
                }
                else
                {
                    // Confirmation is asked only when current attributes exist and notEffectProps
                    // is non-empty. In every other case the wash starts at once through
                    // GoReJingTong.
                    if (jingTongInfo != null && jingTongInfo.effectProps != null && jingTongInfo.effectProps.Count > 0)
                    {
                        if (jingTongInfo.notEffectProps != null && jingTongInfo.notEffectProps.Count > 0)
                        {
                            int oldZhanLi = 0;
                            int newZhanLi = 0;

                            for (int i = 0; i < jingTongInfo.effectProps.Count; i++)
                            {
                                JingTongAttrVO attrvo = ConfigVO<JingTongAttrVO>.Instance.GetData(jingTongInfo.effectProps[i].PropID);

                                if (attrvo == null)
                                    continue;

                                // Each prop adds ZhanLi * AttrMaxNum * PropValue / 100, truncated
                                // to int. For example, 3 * 7 * 5 = 105, and 105 / 100 gives 1.
                                // Props whose config row is missing add nothing.
                                newZhanLi += (int)(attrvo.ZhanLi * attrvo.AttrMaxNum * jingTongInfo.effectProps[i].PropValue / 100f);
                            }

                            for (int i = 0; i < jingTongInfo.notEffectProps.Count; i++)
                            {
                                JingTongAttrVO attrvo = ConfigVO<JingTongAttrVO>.Instance.GetData(jingTongInfo.notEffectProps[i].PropID);

                                if (attrvo == null)
                                    continue;

                                oldZhanLi += (int)(attrvo.ZhanLi * attrvo.AttrMaxNum * jingTongInfo.notEffectProps[i].PropValue / 100f);
                            }

                            // The message text depends on whether the old total is greater than
                            // the new one. The "继续洗炼" button closes the box and starts the wash.
                            // The "查看" button opens JingTongChongzhi the same way TMButton_FanHui
                            // does.
                            MessageBoxView.ShowMessageBox(oldZhanLi > newZhanLi ? Global.GetLang("ChongZhu_LockChongZhuMessage1") : Global.GetLang("ChongZhu_LockChongZhuMessage2")
                                , "继续洗炼"
                                , delegate (MessageBoxView messageBoxView)
                                {
                                    messageBoxView.CloseWindow();

                                    GoReJingTong();
                                }, "查看"
                                , delegate (MessageBoxView messageBoxView)
                                {
                                    UIViewManager.Instance.OpenWindow(UIViewID.JingTongChongzhi, true);
                                    UIEventCenter.Instance.Execute(EventType.JT_UpdataDialog
                                        , new System.Object[] { mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData() });

                                    messageBoxView.CloseWindow();
                                }
                                , true, -1, null, MessageBoxType.None);
                        }
                        else
                        {
                            GoReJingTong();
                        }
                    }
                    else
                    {
                        GoReJingTong();
                    }
                }
            };

            // JT_UpdataPanel redraws the selection. JT_UpdateLock carries a lock request for one
            // attribute row.
            RegisterUIEvent(EventType.JT_UpdataPanel, UpdateEventList);
            RegisterUIEvent(EventType.JT_UpdateLock, LockUpdateEventList);

            //默认选择第一个装备
            if (GoodsIndexDic.Count > 0)
            {
                // If the slot remembered by the module is now empty, the module is reset to the
                // lowest worn slot.
                if (!GoodsIndexDic.ContainsKey((EquipGridIndex)mJinTongModule.mLastSelectedIndex))
                {
                    mJinTongModule.mLastSelectedIndex = SelectIndex;
                }

                GoodsData gd = null;
                // An optional first parameter, if it is a GoodsData, asks to open on that item's
                // slot.
                if (paras != null && paras.Length > 0)
                {
                    gd = paras[0] as GoodsData;
                }

                int index_1 = -1;
                if (gd != null)
                {
                    // If the passed item's slot is worn, it is selected and OnOpen returns early,
                    // skipping the ironsmith state and bubble step below. Otherwise the lowest
                    // worn slot is used, not the remembered one.
                    EquipGridIndex _index = GoodsManager.GetEquipPositionMySelf(gd);

                    if (GoodsIndexDic.ContainsKey(_index))
                    {
                        index_1 = (int)_index;
                        OnSelectEquipItem(index_1, null);

                        return;
                    }
                    else
                        index_1 = SelectIndex;
                }
                else
                    index_1 = mJinTongModule.mLastSelectedIndex;

                bool FirstSelect = false;

                if (!FirstSelect)
                    OnSelectEquipItem(index_1, null);

                GoodsData kk = null;
                // Guards the read, so a failed selection leaves kk null.
                if (mJinTongEquipItemViewArray != null && mCurrentSelectedEquipItemIndex >= 0 && mJinTongEquipItemViewArray.Length > mCurrentSelectedEquipItemIndex)
                {
                    kk = mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData();
                }
                // The bubble is shown only when SetIronsmithVisibleState returns true for the
                // selected item.
                bool bShowBubble = EquipManager.SetIronsmithVisibleState(kk);
                if (bShowBubble)
                {
                    m_peldatecCtrl.ShowBubbleById(1001);
                }
            }
        }

        /// <summary>
        /// Every path calls OnStartJingTong before sending the wash request with the selected goods
        /// Id. When a change tip exists, both calls wait for the player to press "确定".
        /// </summary>
        public void GoReJingTong()//点击开始洗炼
        {
            #region 是否改变了洗炼颜色等级
            JingTongAttrChangeTipVO jingTongAttrChangeTipVO = null;
            // A tip is looked up only when the attribute library changes, meaning CurID differs
            // from NewID. The first config row matching both the old and new IDs is used, and none
            // found leaves the tip null.
            if (CurID != NewID)
            {
                foreach (var data in ConfigVO<JingTongAttrChangeTipVO>.Instance.GetData())
                {
                    if (data.Value.NewAttrLibrary == NewID && data.Value.OldAttrLibrary == CurID)
                    {
                        jingTongAttrChangeTipVO = data.Value;
                        break;
                    }
                }
            }
            #endregion

            if (UseMoneyType == MoneyTypes.DoubleJinBi)
            {
                // For DoubleJinBi, the same confirm-and-send steps are put in a callback passed to
                // Super.CostGoldMoneyCheck together with CastMoney.
                Super.CostGoldMoneyCheck("EquipJT", CastMoney, () =>
                {
                    if (jingTongAttrChangeTipVO == null)
                    {
                        OnStartJingTong();
                        mJinTongModule.RequesrCMD_EQUIP_JINGTONG_WASH(mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData().Id);
                    }
                    else
                    {
                        // "取消" only closes the box. "确定" closes it, plays the animation and sends
                        // the request.
                        MessageBoxView.ShowMessageBox(jingTongAttrChangeTipVO.Lang, "取消"
                            , delegate (MessageBoxView messageBoxView)
                            {
                                messageBoxView.CloseWindow();
                            }, "确定"
                            , delegate (MessageBoxView messageBoxView)
                            {
                                messageBoxView.CloseWindow();
                                OnStartJingTong();
                                mJinTongModule.RequesrCMD_EQUIP_JINGTONG_WASH(mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData().Id);
                            }
                            , true, -1, null, MessageBoxType.None);
                    }
                }, 0, Global.GetMoneyIconPathByType(MoneyTypes.JinBi));
            }
            else
            {
                // JinBi costs skip the gold check and go straight to the tip or the request.
                if (jingTongAttrChangeTipVO == null)
                {
                    OnStartJingTong();
                    mJinTongModule.RequesrCMD_EQUIP_JINGTONG_WASH(mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData().Id);
                }
                else
                {
                    MessageBoxView.ShowMessageBox(jingTongAttrChangeTipVO.Lang, "取消"
                        , delegate (MessageBoxView messageBoxView)
                        {
                            messageBoxView.CloseWindow();
                        }, "确定"
                        , delegate (MessageBoxView messageBoxView)
                        {
                            messageBoxView.CloseWindow();
                            OnStartJingTong();
                            mJinTongModule.RequesrCMD_EQUIP_JINGTONG_WASH(mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData().Id);
                        }
                        , true, -1, null, MessageBoxType.None);
                }
            }
        }

        /// <summary>
        /// Puts an item into the large icon with forge level shown and the strengthening level text
        /// hidden.
        /// </summary>
        public void SetEquipIconData(GoodsData goodsData)
        {
            mEquipGoodsIcon.GoodsDataObject = goodsData;
            mEquipGoodsIcon.ShowForgeLevel = true;
            mEquipGoodsIcon.SetQiangHuaLevelTextVisibility(false);
        }

        /// <summary>
        /// Plays the wash animation, then refreshes the ironsmith state for the selected item and
        /// shows a bubble when that call returns true.
        /// </summary>
        public void OnStartJingTong()
        {
            m_peldatecCtrl.PlayCreateJTAnimation();

            GoodsData kk = null;
            if (mJinTongEquipItemViewArray != null && mCurrentSelectedEquipItemIndex >= 0 && mJinTongEquipItemViewArray.Length > mCurrentSelectedEquipItemIndex)
            {
                kk = mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData();
            }
            bool bShowBubble = EquipManager.SetIronsmithVisibleState(kk);
            if (bShowBubble)
            {
                m_peldatecCtrl.ShowBubbleById(1005);
            }
        }


        /// <summary>
        /// The module and the model angle are updated on every call, even for the slot already
        /// selected. The view itself refreshes only when the index changes, because
        /// SetCurrentEquipItem returns early on the same index.
        /// </summary>
        public void OnSelectEquipItem(int index, GoodsData gd)
        {
            if (mJinTongModule != null)
            {
                mJinTongModule.OnSelectEquipItem(index, gd);

                EquipManager.ResetObjectAngel(gd);
            }
            SetCurrentEquipItem(index);
        }

        /// <summary>
        /// Indices outside 0 to 10 are ignored. Selecting the same slot again does nothing, so a
        /// redraw for the current slot must go through UpdataSelect.
        /// </summary>
        public void SetCurrentEquipItem(int index)
        {
            if (index >= 0 && index < EQUIP_ITEM_COUNT)
            {
                if (mCurrentSelectedEquipItemIndex == index)
                    return;

                // Removes the highlight from the previous slot, if there was one, before moving
                // the highlight to the new slot.
                if (mCurrentSelectedEquipItemIndex >= 0 && mCurrentSelectedEquipItemIndex < EQUIP_ITEM_COUNT)
                {
                    mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].SetSelectActive(false);
                }

                mCurrentSelectedEquipItemIndex = index;

                mJinTongEquipItemViewArray[index].SetSelectActive(true);

                // The rows are reset to four nulls so that UpdataSelect builds new row objects,
                // passing Init as true, for the new item.
                mJTShuXingList.Clear();

                mJTShuXingList.Add(null);
                mJTShuXingList.Add(null);
                mJTShuXingList.Add(null);
                mJTShuXingList.Add(null);

                UpdataSelect(true);
            }
        }

        /// <summary>
        /// Needs a valid mCurrentSelectedEquipItemIndex. It fills the header, the attribute rows,
        /// the ZhanLi total, LockNum, CastMoney, NeedGoodList, UseMoneyType and the cost
        /// description. Init is true only when called from a selection change.
        /// </summary>
        public void UpdataSelect(bool Init = false)
        {
            GoodsData gd = mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData();
            string sName = GoodVOLogic.GetGoodsNameByID(gd.GoodsID);

            mZNewSuitIdText.text = sName + EquipeAdvanceNewVO.GetNameById(gd.JieShu);

            EquipManager.SetIronsmithVisibleState(gd);

            GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);

            mEquipGoodsIcon.GoodsDataObject = gd;
            mEquipGoodsIcon.ShowForgeLevel = true;

            jingTongInfo = mJinTongModule.GetJingTongInfo(gd, true);

            // Reset before the loop below, which adds the lock states up again.
            LockNum = 0;

            // The button is shown only when notEffectProps exists and is non-empty.
            TMButton_FanHui.SetVisibility(jingTongInfo == null || jingTongInfo.notEffectProps==null || jingTongInfo.notEffectProps.Count == 0? false: true, false, true);

            if (jingTongInfo != null && jingTongInfo.effectProps != null && jingTongInfo.effectProps.Count > 0)
            {
                // Integer division, so a PropID of 15003 gives 15.
                CurID = jingTongInfo.effectProps[0].PropID / 1000;
                NewID = goodvo.JingTongID;

                mTMText.SetVisibility(false);
                mText_Five.SetVisibility(false);
                TMImage_160.SetVisibility(true);
                mTMGridCanvasPanel.SetVisibility(true);
                TMImage_Kong.SetVisibility(false);

                //重新赋值
                for (int i = 0; i < prefabWidgetsShuXin.Count; i++)
                {
                    // All four rows are hidden first, then one is shown per effect prop, so props
                    // that are gone from the list do not leave stale rows showing.
                    prefabWidgetsShuXin[i].Visibility = PELLAREX.UIVisibility.Hidden;
                }

                mTMButton_HeChengText_1.text = Global.GetLang("EquipJTButtonText2");

                int All = 0;
                for (int i = 0; i < jingTongInfo.effectProps.Count; i++)
                {
                    prefabWidgetsShuXin[i].Visibility = PELLAREX.UIVisibility.Visible;

                    // A row is built on first use for this selection and updated through SetValue
                    // afterwards. A missing or short lockStates list gives lock state 0 for that
                    // index.
                    if (mJTShuXingList[i] == null)
                        mJTShuXingList[i] = new JTShuXing(prefabWidgetsShuXin[i], jingTongInfo.effectProps[i],
                            jingTongInfo.lockStates != null && i < jingTongInfo.lockStates.Count ? jingTongInfo.lockStates[i] : 0, i, true, !Init);
                    else
                        mJTShuXingList[i].SetValue(jingTongInfo.effectProps[i],
                            jingTongInfo.lockStates != null && i < jingTongInfo.lockStates.Count ? jingTongInfo.lockStates[i] : 0, i, true, false);

                    JingTongAttrVO attrvo = ConfigVO<JingTongAttrVO>.Instance.GetData(jingTongInfo.effectProps[i].PropID);

                    if (attrvo == null)
                        continue;

                    All += (int)(attrvo.ZhanLi * attrvo.AttrMaxNum * jingTongInfo.effectProps[i].PropValue / 100f);
                    // LockNum is the sum of the lock values, so lockStates [1, 0, 1] gives 2. A
                    // prop skipped for a missing config row adds no lock.
                    LockNum += jingTongInfo.lockStates != null && i < jingTongInfo.lockStates.Count ? jingTongInfo.lockStates[i] : 0;
                }

                mTMText_ZhanLi.text = Global.ToString_Region(All);
            }
            else
            {
                // With no current attributes, the total shows 0. A JingTongID of -1 or 0 shows
                // mText_Five instead of mTMText.
                TMImage_160.SetVisibility(false);
                TMImage_Kong.SetVisibility(true);
                int zhanli = 0;
                mTMText_ZhanLi.text = Global.ToString_Region(zhanli);

                if (goodvo.JingTongID == -1 || goodvo.JingTongID == 0)
                {
                    mTMText.SetVisibility(false);
                    mText_Five.SetVisibility(true);
                }
                else
                {
                    mTMText.SetVisibility(true);
                    mText_Five.SetVisibility(false);
                }

                mTMGridCanvasPanel.SetVisibility(false);

                mTMButton_HeChengText_1.text = Global.GetLang("EquipJTButtonText1");
            }

            // A JingTongID of -1 or 0 hides the cost panel. This block also decides mText_Five
            // last, overriding what the branches above set.
            if (goodvo.JingTongID == -1 || goodvo.JingTongID == 0)
            {
                CanvasPanel_Cast.SetVisibility(false);
                mText_Five.SetVisibility(true);
            }
            else
            {
                CanvasPanel_Cast.SetVisibility(true);
                mText_Five.SetVisibility(false);

                // The cost row ID combines JingTongID and Zhuan. For example, JingTongID 7 with
                // Zhuan 3 gives 703.
                int ID = goodvo.JingTongID * 100 + Global.Data.roleData.Zhuan;
                jingTongCostVO = ConfigVO<JingTongCostVO>.Instance.GetData(ID);
                if (jingTongCostVO != null)
                {
                    CastMoney = jingTongCostVO.CostMoney;

                    // The lock surcharge is indexed by LockNum - 1, so two locks read
                    // LockCostMoney[1]. The bound is checked against LockCostNeedGoodList.Count.
                    if (LockNum > 0 && LockNum <= jingTongCostVO.LockCostNeedGoodList.Count)
                    {
                        CastMoney += jingTongCostVO.LockCostMoney[LockNum - 1];
                    }

                    #region 整合物品
                    // Lock goods come first, then base goods, with counts summed per ID. For
                    // example, lock [(A, 2)] plus base [(A, 3), (B, 1)] gives [(A, 5), (B, 1)].
                    // The entries are new NeedGood objects, so the additions leave the config
                    // lists as they are.
                    NeedGoodList.Clear();

                    List<NeedGood> AllGoodList = new List<NeedGood>();
                    if (LockNum > 0 && LockNum <= jingTongCostVO.LockCostNeedGoodList.Count)
                    {
                        AllGoodList.AddRange(jingTongCostVO.LockCostNeedGoodList[LockNum - 1]);
                    }
                    AllGoodList.AddRange(jingTongCostVO.NeedGoodList);

                    for (int i = 0; i < AllGoodList.Count; i++)
                    {
                        bool showNew = true;

                        for (int j = 0; j < NeedGoodList.Count; j++)
                        {
                            if (NeedGoodList[j].ID == AllGoodList[i].ID)
                            {
                                NeedGoodList[j].Count += AllGoodList[i].Count;

                                showNew = false;
                            }
                        }

                        if (showNew)
                        {
                            NeedGoodList.Add(new NeedGood(AllGoodList[i].ID, AllGoodList[i].Count));
                        }
                    }
                    #endregion

                    // The goods icons are rebuilt from scratch each time, one per merged
                    // requirement.
                    mHorizontalBox_Goods.ClearChildren();
                    for (int i = 0; i < NeedGoodList.Count; i++)
                    {
                        QuadGoodsIcon quadGoodsIcon = new QuadGoodsIcon((GoodsData)null);
                        quadGoodsIcon.SetGoodsId(NeedGoodList[i].ID, 1);
                        quadGoodsIcon.NeedGoodsCount = NeedGoodList[i].Count;
                        quadGoodsIcon.SetGoodsCountTextVisibility(UIVisibility.SelfHitTestInvisible);
                        mEquipGoodsIcon.ShowForgeLevel = true;
                        quadGoodsIcon.AddGoodsTipEvent(false, UIViewID.None);
                        mHorizontalBox_Goods.AddChild(quadGoodsIcon.MainWidget);
                    }

                    mText_HeChengCost_1.text = Global.ToString_Region(CastMoney);
                    // Lock costs with IsAllJinMang switch the currency to DoubleJinBi. The icon
                    // shows DoubleJinBi in that case and TongQian otherwise.
                    UseMoneyType = (LockNum > 0 && jingTongCostVO.IsAllJinMang) ? MoneyTypes.DoubleJinBi : MoneyTypes.JinBi;
                    mTMImage_HeChengCostType_1.spriteName = Global.GetMoneyIconPathByType((LockNum > 0 && jingTongCostVO.IsAllJinMang) ? MoneyTypes.DoubleJinBi : MoneyTypes.TongQian);
                    // The cost colour compares the player's money with the base CostMoney.
                    if (Global.GetMoneyByType(UseMoneyType) < jingTongCostVO.CostMoney)
                    {
                        mText_HeChengCost_1.SetColor("960500");
                    }
                    else
                    {
                        mText_HeChengCost_1.SetColor("ffffff");
                    }

                    // A DescribeTransformTime of -1 or 0 shows the description as plain text.
                    // Otherwise a hyperlinked school name is formatted into it, and clicking the
                    // link opens TransferCareer.
                    if (jingTongCostVO.DescribeTransformTime == -1 || jingTongCostVO.DescribeTransformTime == 0)
                    {
                        mRichTextBlock_599.text = jingTongCostVO.Describe;
                    }
                    else
                    {
                        string schoolName = SchoolupVO.GetCurrentOccSchoolNameByZhuan(jingTongCostVO.DescribeTransformTime);
                        schoolName = ChatModule.GetHyperlinkStr("gotozhuanzi", "Hy", "Hy", schoolName);
                        mRichTextBlock_599.text = string.Format(jingTongCostVO.Describe, schoolName);

                        mRichTextBlock_599.OnTextClick = delegate (string Link)
                        {
                            UIViewManager.Instance.OpenWindow(UIViewID.TransferCareer, true);
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Handles JT_UpdataPanel. It redraws with Init as false, so existing rows update through
        /// SetValue, then refreshes the red points of all eleven slots, hidden ones included.
        /// </summary>
        private void UpdateEventList(EventObject obj)
        {
            UpdataSelect(false);

            for (int i = 0; i < EQUIP_ITEM_COUNT; i++)
            {
                //更新红点状态
                mJinTongEquipItemViewArray[i].UpdateRedPoint();
            }
        }

        private void LockUpdateEventList(EventObject obj)
        {
            // Items without JingTong refuse any lock change with a hint.
            GoodsData gd = mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData();
            GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
            if (goodvo.JingTongID == -1 || goodvo.JingTongID == 0)
            {
                Super.HintMainText("NoJingTongEquipMessage", false);
                return;
            }

            // The event carries the row index at Param[0] and the requested lock value at
            // Param[1].
            int index = (int)(obj as DefaultEventObject).Param[0];
            int Lock = (int)(obj as DefaultEventObject).Param[1];

            // Locking is refused once LockNum reaches MaxLockNum, while unlocking, where Lock is
            // 0, always passes. For example, with MaxLockNum 2 and LockNum 2, a request to lock is
            // refused.
            if (LockNum >= jingTongCostVO.MaxLockNum && Lock > 0)
            {
                Super.HintMainText(string.Format(Global.GetLang("ChongZhu_LockFailedMessage"), jingTongCostVO.MaxLockNum));
                return;
            }

            // When a pending result exists, the player must confirm. "改变" sends the result request
            // with 2 and then the lock request, in that order. "查看" opens JingTongChongzhi
            // instead.
            if (jingTongInfo != null && jingTongInfo.notEffectProps != null && jingTongInfo.notEffectProps.Count > 0)
            {
                int oldZhanLi = 0;
                int newZhanLi = 0;

                for (int i = 0; i < jingTongInfo.effectProps.Count; i++)
                {
                    JingTongAttrVO attrvo = ConfigVO<JingTongAttrVO>.Instance.GetData(jingTongInfo.effectProps[i].PropID);

                    if (attrvo == null)
                        continue;

                    newZhanLi += (int)(attrvo.ZhanLi * attrvo.AttrMaxNum * jingTongInfo.effectProps[i].PropValue / 100f);
                }

                for (int i = 0; i < jingTongInfo.notEffectProps.Count; i++)
                {
                    JingTongAttrVO attrvo = ConfigVO<JingTongAttrVO>.Instance.GetData(jingTongInfo.notEffectProps[i].PropID);

                    if (attrvo == null)
                        continue;

                    oldZhanLi += (int)(attrvo.ZhanLi * attrvo.AttrMaxNum * jingTongInfo.notEffectProps[i].PropValue / 100f);
                }

                MessageBoxView.ShowMessageBox(oldZhanLi > newZhanLi ? Global.GetLang("ChongZhu_LockChongZhuMessage3") : Global.GetLang("ChongZhu_LockChongZhuMessage4")
                    , "改变"
                    , delegate (MessageBoxView messageBoxView)
                    {
                        messageBoxView.CloseWindow();

                        mJinTongModule.RequesrCMD_EQUIP_JINGTONG_RESULT(mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData().Id, 2);
                        mJinTongModule.RequesrCMD_SPR_EQUIP_JINGTONG_LOCK(mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData().Id, index);
                    }, "查看"
                    , delegate (MessageBoxView messageBoxView)
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.JingTongChongzhi, true);
                        UIEventCenter.Instance.Execute(EventType.JT_UpdataDialog
                            , new System.Object[] { mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData() });

                        messageBoxView.CloseWindow();
                    }
                    , true, -1, null, MessageBoxType.None);
            }
            else
            {
                // With no pending result, the lock request is sent directly.
                mJinTongModule.RequesrCMD_SPR_EQUIP_JINGTONG_LOCK(mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData().Id, index);
            }
        }

        /// <summary>
        /// Unloads the worn equipment models and releases the animation controller. After this,
        /// nothing may call m_peldatecCtrl.
        /// </summary>
        protected override void OnClose()
        {
            EquipManager.UnLoadWearEquipments();
            m_peldatecCtrl.OnClose();
            m_peldatecCtrl = null;
        }

        /// <summary>
        /// Set by CloseLockView and consumed by OnUpdate, so the refresh waits for a frame where
        /// the view is in the needed state.
        /// </summary>
        private bool bRefreshModel = false;
        protected override void OnUpdate()
        {
            base.OnUpdate();

            EquipManager.OnUpdateEquipmentModelRotate();

            // The flag is consumed only while Visibility is SelfHitTestInvisible, and it is
            // cleared before the ironsmith state is refreshed for the selected item.
            if (bRefreshModel && Visibility == UIVisibility.SelfHitTestInvisible)
            {
                GoodsData kk = null;
                if (mJinTongEquipItemViewArray != null && mCurrentSelectedEquipItemIndex >= 0 && mJinTongEquipItemViewArray.Length > mCurrentSelectedEquipItemIndex)
                {
                    kk = mJinTongEquipItemViewArray[mCurrentSelectedEquipItemIndex].GetGoodsData();
                }
                bRefreshModel = false;
                EquipManager.SetIronsmithVisibleState(kk);
            }
        }

        /// <summary>
        /// Handles LockViewUIClose by only raising the refresh flag.
        /// </summary>
        private void CloseLockView(EventObject eventObject)
        {
            bRefreshModel = true;
        }
    }
};
