using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Widget fields stay null until OnOpen and InitUIComponents assign them, so the other methods
    /// expect to run after OnOpen has completed with a loaded main window.
    /// </summary>
    public class ArchangeRisingStarUIView : UIView
    {
        /// <summary>
        /// Describes one tab button: its type, its label and its click action. CreatePerTabItem
        /// copies the label into both the selected and the normal text block and wires the action
        /// to the tab's click button.
        /// </summary>
        public class TabInfo
        {
            public ETabType m_TabType = ETabType.ETab_HaveWear;
            public string m_TabText = string.Empty;
            public Action m_TabClickEvt = null;

            public TabInfo(ETabType vTabType, string vTabText, Action vTabClickEvt)
            {
                m_TabType = vTabType;
                m_TabText = vTabText;
                m_TabClickEvt = vTabClickEvt;
            }
        }

        /// <summary>
        /// Setup order matters here. Module data is fetched first because later steps read
        /// mAdvanceData. Widgets are bound before InitUIComponents and InitUIDatas run, and
        /// InitUIDatas ends by building the list, which needs defaultGoodsData already settled by
        /// the parameter and guide checks. When parameters[0] is present and is a GoodsData, it
        /// becomes the item to preselect. If LoadUI returns null, none of the widget binding, list
        /// building or later handler registration happens.
        /// </summary>
        protected internal override void OnOpen(params System.Object[] parameters)
        {
            mAdvanceModule = AdvanceModule.Instance;
            mAdvanceData = mAdvanceModule.GetModuleData();
            // 注册ui关闭的消息
            RegisterUIEvent(EventType.LockViewUIClose, CloseLockView);
            // 鉴定物品更新
            RegisterUIEvent(EventType.UpdateGoodsData, this.RefreshGoodsIcon);
            // These two observers go straight to UIEventCenter rather than through
            // RegisterUIEvent, and OnClose removes exactly these two by hand, so keep the pair in
            // step whenever one is added or removed.
            UIEventCenter.Instance.RegisterObserver(EventType.JianDingGoodsData, OnIdentifyGoodsDataEvent);
            UIEventCenter.Instance.RegisterObserver(EventType.NormalEquipPlayStarAnimation, PlayStarAnimation);

            // The animation controller built on this actor plays the create animation and shows
            // bubbles by id. LoadAllEquipmentModel attaches the equipment models to the same actor
            // here and again after a level-up result.
            peldatecAcotr = LoadModel("/Game/Prefabs/Model/Actorview_Equip.Actorview_Equip_C", true, 100009);
            m_peldatecCtrl = new PeldaTecAnimationController(peldatecAcotr, false, false);
            EquipManager.LoadAllEquipmentModel(peldatecAcotr, true);


            mMainWindow = LoadUI(GetUIPath(),true,false);
            m_StarPrefabPath = UnifiedConfig.SpecialPara.GetStringData("StarJewelPrefabPath");
            if (mMainWindow != null)
            {
                // 获得卓越进阶控件
                TMImage_New = mMainWindow.GetWidgetByName("TMImage_New") as TMImage;
                TMImage_Old = mMainWindow.GetWidgetByName("TMImage_Old") as TMImage;
                mEffectPrefab = mMainWindow.GetWidgetByName("JinJieJinHua") as PrefabWidget;
                
                // The old-item actor uses rotation correction 0 and the new-item actor uses a
                // configured correction. Dragging either model image rotates only its own actor by
                // the drag delta d.
                EquipUIShowActorOld = new EquipUIShowActor(0);
                EquipUIShowActorNew = new EquipUIShowActor(UnifiedConfig.SpecialPara.GetIntData("EquipJinJieRotationCorrect"));
                TMImage_Old.OnDrag = delegate(Widget w, Vector2 p, Vector2 d, Vector2 s) { EquipUIShowActorOld.OnRotate(d); };
                TMImage_New.OnDrag = delegate(Widget w, Vector2 p, Vector2 d, Vector2 s) { EquipUIShowActorNew.OnRotate(d); };
                

                mZhuoYueAdvanceCanvasPanel = mMainWindow.GetWidgetByName("ZhuoYueCanvasPanel") as CanvasPanel;
                // The icon prefabs are optional. When a lookup fails, the icon field stays null
                // and setters such as SetMainGoodsData and SetResultGoodsData skip it through
                // their null checks.
                PrefabWidget mainIconPrefab = mMainWindow.GetWidgetByName("ZMainIcon") as PrefabWidget;
                if (mainIconPrefab != null)
                {
                    mMainGoodsIcon = new QuadGoodsIcon(mainIconPrefab);
                    mMainGoodsIcon.ShowForgeLevel = true;
                    mMainGoodsIcon.AddGoodsTipEvent();
                }

                PrefabWidget lblResultIconPrefab = mMainWindow.GetWidgetByName("ZResultIcon") as PrefabWidget;
                if (lblResultIconPrefab != null)
                {
                    mResultGoodsIcon = new QuadGoodsIcon(lblResultIconPrefab);
                    mResultGoodsIcon.ShowForgeLevel = true;
                    // Clicking the result icon opens tips for the GoodsData it currently holds,
                    // which is the preview built in OnSelectEquipItem rather than an item from the
                    // bag.
                    mResultGoodsIcon.OnClick = delegate() {
                        Global.ShowTips(mResultGoodsIcon.GoodsDataObject, null, GoodsOwnerTypes.EquipRefine, UIViewID.EquipGradeUp, new List<int>() { 22 , 19});
                    };
                }
                
                m_EquipmentName1 = mMainWindow.GetWidgetByName("TextBlock_name1") as TextBlock;
                m_EquipmentName2 = mMainWindow.GetWidgetByName("TextBlock_name2") as TextBlock;

                mOldSuitIdTextBlock = mMainWindow.GetWidgetByName("ZOldSuitIdTextBlock") as TextBlock;
                mNewSuitIdTextBlock = mMainWindow.GetWidgetByName("ZNewSuitIdTextBlock") as TextBlock;
                mEquipScrollBox = mMainWindow.GetWidgetByName("EquipScrollBox") as ScrollBox;
                mLeftAttrScroll = mMainWindow.GetWidgetByName("LeftAttrScroll") as ScrollBox;
                // Both attribute lists start empty. OnSelectEquipItem clears them and refills them
                // through EquipManager.CreateAttributeItemUI whenever a selection has a result
                // row.
                mLeftAttrScroll.ClearChildren();
                mRightAttrScroll = mMainWindow.GetWidgetByName("RightAttrScroll") as ScrollBox;
                mRightAttrScroll.ClearChildren();

                mCostImage = mMainWindow.GetWidgetByName("ZCostImage_1") as TMImage;
                mCostTextBlock = mMainWindow.GetWidgetByName("AdvanceCurrencyAmount_Text") as TextBlock;
                mArchangelCurrency_Image = mMainWindow.GetWidgetByName("ArchangelCurrency_Image") as TMImage;
                mArchangelCurrency_Text = mMainWindow.GetWidgetByName("ArchangelCurrency_Text") as TextBlock;
                mAdvanceButton = mMainWindow.GetWidgetByName("Advance_Btn") as TMButton;
                mInfoTextBlock = mMainWindow.GetWidgetByName("ZInfoTextBlock") as TextBlock;
                //进阶
                mAdvanceButton.OnClick = Advance_ClickEvt;
                DeleteGoodsData = mMainWindow.GetWidgetByName("_DeleteGoodsData") as TMButton;
                if (DeleteGoodsData != null)
                {
                    // Clearing returns the center panel to its empty look through Reset. The
                    // selected index in mAdvanceData and the list highlight are left unchanged.
                    DeleteGoodsData.OnClick = delegate () { Reset(); };
                }
                ZhuoYueCanvasPanel_Kong = mMainWindow.GetWidgetByName("ZhuoYueCanvasPanel_Kong") as CanvasPanel;
                if (TMTools.CheckArrayBound(parameters, 0))
                {
                    defaultGoodsData = parameters[0] as GoodsData;
                }

                GameNoviceGuideModule mNoviceGuildeModule = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
                // While guide group 22 is triggered, the guide's item replaces any passed-in item.
                // GuideEuip is a '|'-separated id list indexed by occupation, so for a value
                // holding three ids and occupation 2, the third id is used. The first entry in the
                // sorted using-equipment list with that GoodsID wins, and if none matches, the
                // passed-in item is kept.
                bool IsTriGroupGuideNumberView = mNoviceGuildeModule.IsTriggerGuideGroup(22);
                if (IsTriGroupGuideNumberView)
                {
                    int mGoodId = 0;
                    int mOccupation = Global.Data.roleData.Occupation;
                    String mItemGoodIDStr = UnifiedConfig.SpecialPara.GetStringData("GuideEuip");
                    if (!string.IsNullOrEmpty(mItemGoodIDStr))
                    {
                        int[] mTempItemArray = mItemGoodIDStr.String2IntArray('|');
                        mGoodId = mTempItemArray[mOccupation];
                    }
                    List<GoodsData> mList = BagUtil.GetSortedUsingEquipGoodsDataList();
                    if (mList != null && mList.Count > 0)
                    {
                        for (int j = 0; j < mList.Count; j++)
                        {
                            GoodsData mGoodsData = mList[j];
                            if (mGoodsData.GoodsID == mGoodId)
                            {
                                defaultGoodsData = mGoodsData;
                                break;
                            }
                        }
                    }
                }

                // Outside the guide, a preselected item whose Using value is below 1 is dropped,
                // so the list then opens on its first entry instead.
                if (!IsTriGroupGuideNumberView)
                {
                    if (defaultGoodsData != null && (defaultGoodsData.Using) < 1)
                    {
                        defaultGoodsData = null;
                    }
                }
                // mSelectedEquipItemData is null on a fresh instance, so bHasVisible stays true
                // and bubble 1001 shows. When a selection already exists, SetIronsmithVisibleState
                // decides whether the bubble appears.
                bool bHasVisible = true;
                if (mSelectedEquipItemData != null)
                {
                    bHasVisible = EquipManager.SetIronsmithVisibleState(mSelectedEquipItemData);
                    EquipManager.SetAllTransInvisible();
                }
                if (bHasVisible)
                    m_peldatecCtrl.ShowBubbleById(1001);
                // InitUIDatas has to run after InitUIComponents, because SetStarUI, which it calls
                // at its end, reads the widgets bound there.
                AddToViewport();
                InitUIComponents();
                InitUIDatas();
            }
        }

        public override string GetUIPath()
        {
            return "/Game/UI/Advance/ArchangelRisingStar";
            
        }

        /// <summary>
        /// This handler is registered for UpdateGoodsData but has an empty body, so goods updates
        /// do not refresh this view through it.
        /// </summary>
        void RefreshGoodsIcon(EventObject e)
        {
        }


        /// <summary>
        /// Shows or hides the filled center panel. SetNullVisibility drives the empty placeholder,
        /// and every caller in this class flips the two in opposite directions.
        /// </summary>
        public void SetVisibility(UIVisibility visibility)
        {
            if (mZhuoYueAdvanceCanvasPanel != null)
            {
                mZhuoYueAdvanceCanvasPanel.Visibility = visibility;
            }
        }

        public void SetNullVisibility(UIVisibility visibility)
        {
            if (ZhuoYueCanvasPanel_Kong != null)
            {
                ZhuoYueCanvasPanel_Kong.Visibility = visibility;
            }
        }

        /// <summary>
        /// Loading a main item switches the center from the empty placeholder to the filled panel.
        /// Nothing changes when the main icon prefab was not found at open.
        /// </summary>
        public void SetMainGoodsData(GoodsData goodsData)
        {
            if (mMainGoodsIcon != null)
            {
                mMainGoodsIcon.SetGoodsData(goodsData);
                SetVisibility(UIVisibility.Visible);
                SetNullVisibility(UIVisibility.Hidden);
            }
        }

        /// <summary>
        /// The preview icon gets the computed result item, with its power image hidden.
        /// </summary>
        public void SetResultGoodsData(GoodsData goodsData)
        {
            if (mResultGoodsIcon != null)
            {
                mResultGoodsIcon.SetGoodsData(goodsData);
                mResultGoodsIcon.SetZhanLiImageVisibility(UIVisibility.Hidden);
            }
        }

        public void SetOldSuitId(int oldSuitId)
        {
            SetOldSuitIdText(oldSuitId);
        }

        /// <summary>
        /// Suit names are looked up in EquipUpgradeVO by suit id. Reset passes 0 here, and
        /// OnSelectEquipItem and SetArchangelStarCostInfo can later overwrite these texts with an
        /// empty string.
        /// </summary>
        public void SetOldSuitIdText(int suitId)
        {
            if (mOldSuitIdTextBlock != null)
            {
                mOldSuitIdTextBlock.text = EquipUpgradeVO.GetNameBySuitId(suitId);
            }
        }

        public void SetNewSuitId(int newSuitId)
        {
            SetNewSuitIdText(newSuitId);
        }

        public void SetNewSuitIdText(int suitId)
        {
            if (mNewSuitIdTextBlock != null)
            {
                mNewSuitIdTextBlock.text = EquipUpgradeVO.GetNameBySuitId(suitId);
            }
        }

        /// <summary>
        /// mAdvanceMaterial_Horizontal is bound in InitUIComponents. Before that call, the null
        /// check turns this method into a no-op.
        /// </summary>
        public void ResetMaterialGoodsIcon()
        {
            if (mAdvanceMaterial_Horizontal != null)
            {
                mAdvanceMaterial_Horizontal.ClearChildren();
            }
        }

        /// <summary>
        /// CoinVO supplies the sprite for the money type. When there is no row for the type, the
        /// previous sprite stays in place.
        /// </summary>
        public void SetCostImageType(MoneyTypes moneyTypes)
        {
            CoinVO mVO = CoinVO.GetDataByMoneyType(moneyTypes);
            if (mVO != null)
            {
                mCostImage.SetSprite(mVO.Image);
            }
        }

        /// <summary>
        /// The amount is formatted through Global.ToString_Region. Reset writes 0, and
        /// SetAdvanceCostInfo writes the configured cost.
        /// </summary>
        public void SetCostValue(int costValue)
        {
            if (mCostTextBlock != null)
            {
                mCostTextBlock.text = Global.ToString_Region(costValue);
            }
        }

        public void SetCostTextColor(string colorString)
        {
            if (mCostTextBlock != null)
            {
                mCostTextBlock.SetColor(colorString);
            }
        }

        /// <summary>
        /// Returns the center panel to its empty state. It dereferences both icons and the two suit
        /// name text blocks without checks, so OnOpen and InitUIComponents must have bound them
        /// first. It leaves mAdvanceData and the selection index alone. SetStarUI, SetAdvanceUI and
        /// SetLevelResult call it before they rebuild the list.
        /// </summary>
        public void Reset()
        {
            mMainGoodsIcon.Reset();
            mResultGoodsIcon.Reset();
            ResetMaterialGoodsIcon();
            SetOldSuitIdText(0);
            SetNewSuitIdText(0);
            SetCostValue(0);
            SetCostTextColor("FFFFFFFF");
            if (m_EquipmentName1 != null)
            {
                m_EquipmentName1.text = string.Empty;
            }
            if (m_EquipmentName2 != null)
            {
                m_EquipmentName2.text = string.Empty;
            }

            SetVisibility(UIVisibility.Hidden);
            SetNullVisibility(UIVisibility.Visible);
            mSuitNameFront_Text.text = "";
            mSuitNameBack_Text.text = "";
            
        }

        /// <summary>
        /// strEquiName and nQuality are not read. The text comes from the goods the main icon
        /// currently holds, so SetMainGoodsData has to run first, as it does in OnSelectEquipItem.
        /// </summary>
        public void SetMainEquipmentName(string strEquiName, int nQuality)
        {
            if (m_EquipmentName1 != null)
            {
                m_EquipmentName1.text = GoodsManager.GetGoodsNameByGoodsData(mMainGoodsIcon.GoodsDataObject);
            }
        }

        /// <summary>
        /// Both arguments go unread here too. The name comes from the result icon's goods, so
        /// SetResultGoodsData must run first.
        /// </summary>
        public void SetResultEquipmentName(string strEquiName, int nQuality)
        {
            if (m_EquipmentName2 != null)
            {
                m_EquipmentName2.text = GoodsManager.GetGoodsNameByGoodsData(mResultGoodsIcon.GoodsDataObject);
            }
        }

        /// <summary>
        /// 刷新进阶装备list
        /// </summary>
        /// <param name="vGoodsData">需要选中的装备</param>
        public void UpdateEquipItemList(GoodsData vGoodsData)
        {
            // Rebuilds the widgets from mAdvanceData.advanceEquipItemDataList, so callers refresh
            // that list before calling. The index defaults to 0, which means a null vGoodsData
            // selects the first entry. When GetEquipItemIndexByGoodsData returns a negative index
            // or one past the end, the entries are shown but none is selected.
            ClearAdvanceEquipItemScrollBox();
            int dataIndex = 0;
            if (vGoodsData != null)
            {
                dataIndex = mAdvanceData.GetEquipItemIndexByGoodsData(vGoodsData);
            }
            // An empty or missing list turns on both empty panels, hides the normal empty canvas
            // and the relife button, and clears the model visibility state.
            if(mAdvanceData != null && mAdvanceData.advanceEquipItemDataList != null && mAdvanceData.advanceEquipItemDataList.Count > 0)
            {
                SetArchangelUpgradeStarEmpty(false);
                SetEmptyCanvasPanelActive(false);
                for (int i = 0; i < mAdvanceData.advanceEquipItemDataList.Count; i++)
                {
                    AddAdvanceEquipItemWidget(mAdvanceData.advanceEquipItemDataList[i]);
                }
                if(mAdvanceData.advanceEquipItemDataList.Count > dataIndex && dataIndex >= 0)
                {
                    OnSelectEquipItem(dataIndex);
                }
            }
            else
            {
                SetEmptyCanvasPanelActive(true);
                SetArchangelUpgradeStarEmpty(true);
                mNormalEmpty_Canvas.Visibility = UIVisibility.Hidden;
                mReLife_Btn.SetVisibility(false, false, true);
                ClearAdvanceEquipItemScrollBox();
                EquipManager.SetIronsmithVisibleState(null);
                EquipManager.SetAllTransInvisible();
            }
        }

        /// <summary>
        /// 在进阶装备viewlist最后添加一个item
        /// </summary>
        /// <param name="advanceEquipItemData"></param>
        public AdvanceEquipItemWidget AddAdvanceEquipItemWidget(AdvanceEquipItemData advanceEquipItemData)
        {
            // Index is taken from the list count before Add, so it equals the widget's position in
            // mAdvanceEquipItemViewList, and OnSelectEquipItem indexes by it. Clicks are ignored
            // while mCanChangeEquipSelected is false. UpgradeStar_ClickEvt and RisingStar_ClickEvt
            // set that flag after sending a request, and ResetChangeEquipBtn,
            // AutomaticPurchaseResult or the tab click set it back. The red point shows when
            // ArchangelCanUpgradeStar accepts the item's GoodsID. A null item adds nothing and
            // returns null.
            if (advanceEquipItemData != null)
            {
                AdvanceEquipItemWidget mView = new AdvanceEquipItemWidget(null, false);
                mView.Index = mAdvanceEquipItemViewList.Count;
                mView.OnSelected = delegate (int index)
                {
                    if(!mCanChangeEquipSelected)
                        return;
                    OnSelectEquipItem(index);
                };
                mView.SetData(advanceEquipItemData);
                mView.SetRedPointVisibility(AdvanceModule.ArchangelCanUpgradeStar(advanceEquipItemData.goodsData.GoodsID) ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden);
                mView.RefreshArchangelLevel();
                mAdvanceEquipItemViewList.Add(mView);
                mEquipScrollBox.AddChild(mView.MainWindow);
                return mView;
            }
            return null;

        }

        //清空装备scroll内部子类
        private void ClearAdvanceEquipItemScrollBox()
        {
            // ScrollToStart puts a rebuilt list back at the top, and the view list is cleared at
            // the same point so that new indexes restart at 0.
            mEquipScrollBox.ClearChildren();
            mEquipScrollBox.ScrollToStart();
            mAdvanceEquipItemViewList.Clear();
        }

        /// <summary>
        /// 点击进阶装备
        /// </summary>
        /// <param name="index"></param>
        public void OnSelectEquipItem(int index)
        {
            // Each call gets fresh tips data. The front and back attribute dictionaries are filled
            // below, and NormalEquipRisingStarSuccess fills the rest. An out-of-range index or a
            // null widget leaves the old selection as it was, apart from this reset.
            AdvanceModule.m_ForgeTipsData = new ForgeTipsData();
            if (TMTools.CheckListBound(mAdvanceEquipItemViewList, index) && mAdvanceEquipItemViewList[index] != null)
            {
                // The previous entry is unhighlighted using the stored index before it is
                // overwritten. The bound check covers a stored index left over from a longer list
                // before a rebuild.
                if(TMTools.CheckListBound(mAdvanceEquipItemViewList,mAdvanceData.selectedEquipItemIndex) && mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex] != null)
                {
                    mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex].SetSelectActive(false);
                }
                mAdvanceData.selectedEquipItemIndex = index;
                if (TMTools.CheckListBound(mAdvanceEquipItemViewList, mAdvanceData.selectedEquipItemIndex) && mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex] != null)
                {
                    mAdvanceEquipItemViewList[mAdvanceData.selectedEquipItemIndex].SetSelectActive(true);
                }
                mSelectedEquipItemData = mAdvanceEquipItemViewList[index].GetData().goodsData;
                // The selection is also stored statically on AdvanceModule, next to
                // m_ForgeTipsData.
                AdvanceModule.ForgeSelectedGoodsData = mSelectedEquipItemData;
                if (mSelectedEquipItemData != null)
                {
                    mLeftAttrScroll.ClearChildren();
                    mRightAttrScroll.ClearChildren();
                    EquipManager.ResetObjectAngel(mSelectedEquipItemData);
                    EquipManager.SetIronsmithVisibleState(mSelectedEquipItemData);
                    EquipManager.SetAllTransInvisible();
                    GoodsData goodsData = mSelectedEquipItemData;
                    if (goodsData != null)
                    {
                        mAdvanceData.mainGoodsData = goodsData ;
                        SetMainGoodsData(mAdvanceData.mainGoodsData);
                        GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(mAdvanceData.mainGoodsData.GoodsID);
                        if (goodVO != null)
                        {
                            SetMainEquipmentName(goodVO.Title_Language, goodVO.GoodsQuality);
                            SetOldSuitId(goodVO.NewSuitID);
                            // The preview starts as a clone of the current item. Its GoodsID moves
                            // to NextStarEquip only when an AngelsWeaponVO row exists; otherwise
                            // the preview keeps the current GoodsID. Using is cleared, and the
                            // forge level, append level, excellence properties and jewel slots are
                            // then converted for the next suit through AdvanceData.
                            GoodsData resultGoodsData = goodsData.Clone();
                            AngelsWeaponVO angelsWeaponVO = AngelsWeaponVO.GetVoByWeaponID(mAdvanceData.mainGoodsData.GoodsID);
                            if (angelsWeaponVO != null)
                            {
                                resultGoodsData.GoodsID = angelsWeaponVO.NextStarEquip;
                                // Relife is offered only when the row has a positive ReLifeEquip
                                // and the ArchangelReset function is open. The button is hidden
                                // otherwise.
                                mReLife_Btn.SetVisibility(angelsWeaponVO.ReLifeEquip > 0 && SystemOpen.IsGongNengOpend(SystemOpenID.ArchangelReset), false, true);
                            }
                            resultGoodsData.Using = 0;
                            resultGoodsData.EquipSuitGroupID = goodsData.EquipSuitGroupID;
                            resultGoodsData.Forge_level = mAdvanceData.FindOutMaxForgeLevel();
                            resultGoodsData.AppendPropLev = mAdvanceData.FindOutMaxZhuiJiaLevel();
                            mAdvanceData.ConvertExcellentPropertyToNextSuit(goodsData, resultGoodsData, goodsData.ExcellenceInfo);
                            resultGoodsData.Jewellist = mAdvanceData.ConvertJewelSlotToNextSuit(resultGoodsData);
                            GoodVO resultGoodVo = null;
                            resultGoodVo = FlatBufferVO<GoodVO>.Instance.GetData(resultGoodsData.GoodsID);
                            resultGoodsData.Forge_Exp = mAdvanceData.mainGoodsData.Forge_Exp;
                            // Derives the preview's JieShu from the current Forge_Exp and the
                            // result item's per-level costs. forgeLv is the first index at which
                            // the running sum exceeds the experience. For costs [100, 200, 300]
                            // and Forge_Exp 250, the sum first passes 250 at index 1 (300), which
                            // gives JieShu 2. If the experience reaches the full total, or the
                            // cost array is empty or missing, forgeLv stays 0 and JieShu is 1.
                            int forgeLv = 0;
                            int sumForgeExp = 0;
                            if (resultGoodVo != null)
                            {
                                int[] needExps = resultGoodVo.NewGetJingLianLvUpCostExpArray();
                                if(needExps != null && needExps.Length > 0)
                                {
                                    for (int i = 0; i < needExps.Length; i++)
                                    {
                                        sumForgeExp += needExps[i];
                                        if (sumForgeExp > goodsData.Forge_Exp)
                                        {
                                            forgeLv = i;
                                            break;
                                        }
                                    }
                                }
                            }
                            resultGoodsData.JieShu = forgeLv + 1;
                            resultGoodsData.ExcellenceDic = goodsData.ExcellenceDic;
                            SetResultGoodsData(resultGoodsData);
                            mAdvanceData.resultGoodsData = resultGoodsData;
                            // Whether the 3D model or the flat icon shows depends on the current
                            // item's UI model resource name for the role's sex. With a name, the
                            // model image shows and the icon collapses; without one, the icon
                            // shows instead. The result side reuses this same name.
                            string mShowModelPath = goodVO.GetEquipUIResName(Global.Data.roleData.RoleSex);
                            TMImage_Old.Visibility = (string.IsNullOrEmpty(mShowModelPath)) ? UIVisibility.Collapsed : UIVisibility.Visible;
                            mMainGoodsIcon.SetVisibility((string.IsNullOrEmpty(mShowModelPath)) ? UIVisibility.Visible : UIVisibility.Collapsed);

                            // The old actor changes equipment even when the result GoodsID has no
                            // GoodVO. The new actor, the result name, the suit texts and the
                            // attribute lists are updated only when that row exists.
                            GameObject oldModelGameObject = EquipUIShowActorOld.ChangeEquip(mAdvanceData.mainGoodsData);
                            if (resultGoodVo != null)
                            {
                                TMImage_New.Visibility = (string.IsNullOrEmpty(mShowModelPath)) ? UIVisibility.Collapsed : UIVisibility.Visible;
                                mResultGoodsIcon.SetVisibility((string.IsNullOrEmpty(mShowModelPath)) ? UIVisibility.Visible : UIVisibility.Collapsed);

                                GameObject newModelGameObject = EquipUIShowActorNew.ChangeEquip(resultGoodsData);
                                SetResultEquipmentName(resultGoodVo.Title_Language, resultGoodVo.GoodsQuality);
                                SetNewSuitId(resultGoodVo.NewSuitID);
                                EquipUpgradeVO resultEquipUpgradeVo = EquipUpgradeVO.GetVOBySuitId(goodVO.NewSuitID, mAdvanceData.mainGoodsData.Forge_Star);

                                //默认持有神器前后套装词条展示
                                Dictionary<int, AttributeDataForUIShow> mArchangelDefaultAttributeDic = null;
                                // The left column uses the current item's AngelsAttr and the right
                                // column uses the NextStarEquip item's. Either one is null when
                                // its row or its attribute string is missing.
                                mArchangelDefaultAttributeDic = GetArchangelAttributes(goodVO.ID);
                                Dictionary<int, AttributeDataForUIShow> mArchangelNextAttributeDic = null;
                                Dictionary<int, AttributeDataForUIShow> mArchangelResultAttributeDic = null;
                                AngelsWeaponVO mAngelsWeaponVO = AngelsWeaponVO.GetVoByWeaponID(goodVO.ID);
                                if (mAngelsWeaponVO != null)
                                {
                                    mArchangelNextAttributeDic = GetArchangelAttributes(mAngelsWeaponVO.NextStarEquip);
                                }

                                // The result's suit name goes into the back label and the old suit
                                // text is cleared. SetArchangelStarCostInfo does the same for the
                                // front label and the new suit text.
                                EquipSuitConfigVO mEquipSuitVO = GoodsManager.GetBasicSuitVO(resultGoodsData, Global.Data.roleData.Occupation);
                                if (mEquipSuitVO != null)
                                {
                                    mSuitNameBack_Text.text = string.Format("{0}{1}", mAngelsWeaponVO.SuitName, mEquipSuitVO.StarName);
                                    mOldSuitIdTextBlock.text = "";
                                }

                                //攻击力散列处理
                                bool isArchangelEquipment = GoodsManager.IsArchangelEquipments(goodVO);
                                // Archangel equipment gets an extra percentage row, keyed -1 in
                                // both dictionaries, built from BaseAttrIncrease with negative
                                // values clamped to 0. For example, current 5 and next 8 put 5 on
                                // the left and 8 on the right, and a NextStarEquip of 0 or a
                                // missing row gives 0 on the right. The attribute lists are built
                                // only inside this branch, and it is the only place the result
                                // dictionary is set, so other items leave BackAttributeDic null.
                                if (isArchangelEquipment)
                                {
                                    AngelsWeaponVO mAngelVO = AngelsWeaponVO.GetVoByWeaponID(mAdvanceData.mainGoodsData.GoodsID);
                                    if (mAngelVO != null)
                                    {
                                        float curAttack = mAngelVO.BaseAttrIncrease > 0 ? mAngelVO.BaseAttrIncrease : 0;
                                        float targetAttack = 0;
                                        if (mAngelVO.NextStarEquip > 0)
                                        {
                                            AngelsWeaponVO mTargetVO = AngelsWeaponVO.GetVoByWeaponID(mAngelVO.NextStarEquip);
                                            if (mTargetVO != null)
                                            {
                                                targetAttack = mTargetVO.BaseAttrIncrease > 0 ? mTargetVO.BaseAttrIncrease : 0;
                                            }
                                        }
                                        AttributeDataForUIShow mArchangelAttributeData = new AttributeDataForUIShow();
                                        mArchangelAttributeData.AttributeId = -1;
                                        mArchangelAttributeData.IsPercent = true;
                                        mArchangelAttributeData.IsRange = false;
                                        mArchangelAttributeData.ShowAttributeName = Global.GetLang("EquipBaseAttr_AllName");
                                        mArchangelAttributeData.SingleValue = targetAttack;
                                        // This writes into the dictionaries returned by
                                        // GetArchangelAttributes; a null result is replaced by an
                                        // empty dictionary before the write.
                                        if (mArchangelNextAttributeDic == null)
                                            mArchangelNextAttributeDic = new Dictionary<int, AttributeDataForUIShow>();
                                        mArchangelNextAttributeDic[mArchangelAttributeData.AttributeId] = mArchangelAttributeData;
                                        AttributeDataForUIShow mArchangelAttributeData1 = new AttributeDataForUIShow();
                                        mArchangelAttributeData1.AttributeId = -1;
                                        mArchangelAttributeData1.IsPercent = true;
                                        mArchangelAttributeData1.IsRange = false;
                                        mArchangelAttributeData1.ShowAttributeName = Global.GetLang("EquipBaseAttr_AllName");
                                        mArchangelAttributeData1.SingleValue = curAttack;
                                        if (mArchangelDefaultAttributeDic == null)
                                            mArchangelDefaultAttributeDic = new Dictionary<int, AttributeDataForUIShow>();
                                        mArchangelDefaultAttributeDic[mArchangelAttributeData1.AttributeId] = mArchangelAttributeData1;
                                        mArchangelResultAttributeDic = mArchangelNextAttributeDic;
                                        EquipManager.CreateAttributeItemUI(mRightAttrScroll, mArchangelNextAttributeDic);
                                        EquipManager.CreateAttributeItemUI(mLeftAttrScroll, mArchangelDefaultAttributeDic);
                                    }
                                }
                                // The tips data holds the same dictionaries that are shown on
                                // screen. The tips window opened after a rising-star success reads
                                // them.
                                AdvanceModule.m_ForgeTipsData.FrontAttributeDic = mArchangelDefaultAttributeDic;
                                AdvanceModule.m_ForgeTipsData.BackAttributeDic = mArchangelResultAttributeDic;

                                // The cost state for the click handlers is computed last, from the
                                // current item's row, after mainGoodsData and resultGoodsData are
                                // both set.
                                SetArchangelStarCostInfo(goodVO);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the cost state for the advance path. MaterialEnough is set to -1 first and later
        /// holds the first consumed item id found to be short, which Advance_ClickEvt passes to the
        /// goods way view. When EquipUpgradeVO has no row for the suit and star, only the reset and
        /// the cleared suit labels take effect.
        /// </summary>
        public void SetAdvanceCostInfo(GoodVO goodVO,int vStar)
        {
            mAdvanceData.MaterialEnough = -1;
            mSuitNameFront_Text.text = "";
            mSuitNameBack_Text.text = "";
            EquipUpgradeVO resultEquipUpgradeVo = EquipUpgradeVO.GetVOBySuitId(goodVO.NewSuitID, vStar);
            if (resultEquipUpgradeVo == null)
                return;
            // 判断佩戴条件
            bool useLimit = GoodsManager.CanUseGoodsAttr(mAdvanceData.resultGoodsData.GoodsID, false);
            if (!useLimit)
            {
                mAdvanceBottom_Canvas.SetVisibility(false);
                mPnlAdvanceCondition.SetVisibility(true);
                SetWearCondition();
            }
            else
            {
                mAdvanceBottom_Canvas.SetVisibility(true);
                mPnlAdvanceCondition.SetVisibility(false);
                bool isItemEnough = true;
                Dictionary<int, int> mConsumGoodsData = goodVO.GetAdvanceConsumGoodDic();
                // isItemEnough latches to false, so once one material falls short, later ones
                // cannot set it back. Needs of {A:2, B:3} with 1 A and 5 B owned leave it false
                // and MaterialEnough set to A. The dictionary's enumeration order decides which
                // short id is recorded. Each material gets an icon showing its need count, whether
                // or not it is short.
                if (!mConsumGoodsData.IsNullOrEmpty())
                {
                    mAdvanceMaterial_Horizontal.ClearChildren();
                    foreach (int keyId in mConsumGoodsData.Keys)
                    {
                        int posId = keyId;
                        int needCount = mConsumGoodsData[posId];
                        int posCount = GoodsManager.GetTotalGoodsCountByID(posId);
                        if (posCount >= needCount && isItemEnough)
                        {
                            isItemEnough = true;
                        }
                        else
                        {
                            isItemEnough = false;
                            if (mAdvanceData.MaterialEnough <= 0)
                            {
                                mAdvanceData.MaterialEnough = posId;
                            }
                        }

                        PrefabWidget lblMaterialIconPrefab = PrefabWidget.LoadUI("/Game/UI/BagUI/Icon");
                        QuadGoodsIcon lblMaterialIconGoodsIcon = new QuadGoodsIcon(lblMaterialIconPrefab);
                        lblMaterialIconGoodsIcon.AddGoodsTipEvent();
                        lblMaterialIconGoodsIcon.SetGoodsId(posId);
                        lblMaterialIconGoodsIcon.NeedGoodsCount = needCount;
                        mAdvanceMaterial_Horizontal.AddChild(lblMaterialIconPrefab);
                    }
                }
                mAdvanceData.isMaterialEnough = isItemEnough;

                // The icon and amount use the configured money type. The type is then collapsed,
                // so JinBi, BindJinBi and DoubleJinBi costs are compared against the BindJinBi
                // balance, and OnStartZhuoyue reads the resulting isMoneyEnough.
                KeyValuePair<int, int> currencyArr = goodVO.GetAdvanceConsumCurrency();
                mAdvanceData.moneyCost = currencyArr.Value;
                mAdvanceData.moneyType = (MoneyTypes)currencyArr.Key;

                SetCostImageType(mAdvanceData.moneyType);
                SetCostValue(mAdvanceData.moneyCost);

                if ((mAdvanceData.moneyType == MoneyTypes.JinBi || mAdvanceData.moneyType == MoneyTypes.BindJinBi) ||
                    mAdvanceData.moneyType == MoneyTypes.DoubleJinBi)
                {
                    mAdvanceData.moneyType = MoneyTypes.BindJinBi;
                }

                if (Global.GetMoneyByType(mAdvanceData.moneyType) >= mAdvanceData.moneyCost)
                {
                    mAdvanceData.isMoneyEnough = true;
                    SetCostTextColor("FFFFFFFF");
                }
                else
                {
                    mAdvanceData.isMoneyEnough = false;
                    SetCostTextColor("DB3B3BFF");
                }

                // The button effect shows only when both the money and the materials are enough.
                mAdvanceBtnEffect_Canvas.SetVisibility(mAdvanceData.isMoneyEnough && mAdvanceData.isMaterialEnough);
            }
        }

        /// <summary>
        /// Fills the star-up cost panel from the item's AngelsWeaponVO and writes isMaterialEnough,
        /// isMoneyEnough, MaterialEnough and m_CoinIsEnough, which UpgradeStar_ClickEvt reads. A
        /// null goodVO or a missing row returns right after MaterialEnough is set to -1 and
        /// m_CoinIsEnough is set to false.
        /// </summary>
        public void SetArchangelStarCostInfo(GoodVO goodVO)
        {
            mAdvanceData.MaterialEnough = -1;
            m_CoinIsEnough = false;
            if (goodVO == null)
                return;
            AngelsWeaponVO mAngelVO = AngelsWeaponVO.GetVoByWeaponID(goodVO.ID);
            if (mAngelVO != null)
            {
                int mMaterialGoodsId = mAngelVO.StarUpCostItem;
                int needCount = mAngelVO.StarUpCostItemNum;
                archangelMaterial.SetGoodsId(mMaterialGoodsId);
                archangelMaterial.NeedGoodsCount = needCount;
                EquipSuitConfigVO mEquipSuitVO = GoodsManager.GetBasicSuitVO(mAdvanceData.mainGoodsData, Global.Data.roleData.Occupation);
                if (mEquipSuitVO != null)
                {
                    mSuitNameFront_Text.text = string.Format("{0}{1}", mAngelVO.SuitName, mEquipSuitVO.StarName);
                    mNewSuitIdTextBlock.text = "";
                }

                // Normal archangel fragments are shown as a substitute material. When the normal
                // fragment is itself the cost item, its count is zeroed so that it is not added
                // twice, and a count of zero or less blanks both exchange texts.
                int posCount = GoodsManager.GetTotalGoodsCountByID(mMaterialGoodsId);
                int mNormalChipId = ArchangelHotfixGameInterface.GetNormalArchangelFragementId();
                int mNormalfragmentCount = GoodsManager.GetTotalGoodsCountByID(mNormalChipId);
                if (mNormalChipId == mMaterialGoodsId)
                    mNormalfragmentCount = 0;
                GoodVO mNormalChipGoodsVO = FlatBufferVO<GoodVO>.Instance.GetData(mNormalChipId);
                if (mNormalChipGoodsVO != null)
                {
                    mExchangeName_Text.text = string.Format(Global.GetLang("Archangel_FragmentExchangeWithColor"), mNormalChipGoodsVO.Title_Language);
                }
                mExchangeAmount_Text.text = Global.ToString_Region(mNormalfragmentCount);
                if(mNormalfragmentCount <= 0)
                {
                    mExchangeAmount_Text.text = "";
                    mExchangeName_Text.text = "";
                }

                // 检查消耗物品是否足够
                if (posCount >= needCount)
                {
                    mAdvanceData.isMaterialEnough = true;
                }
                else
                {
                    mAdvanceData.isMaterialEnough = false;
                    mAdvanceData.MaterialEnough = mMaterialGoodsId;
                }
                // isMaterialEnough above counts only the cost item, while this display check adds
                // the fragments. With need 10, 6 owned and 5 fragments the total is 11, so the
                // count turns white and the mask hides, but isMaterialEnough stays false and
                // UpgradeStar_ClickEvt offers the fragment exchange.
                if (mNormalfragmentCount + posCount >= needCount)
                {
                    archangelMaterial.SetGoodsCountColor("ffffff");
                    archangelMaterial.SetNeedMaskImageVisibility(UIVisibility.Hidden);
                }


                mAdvanceData.moneyCost = mAngelVO.Cost;
                mAdvanceData.moneyType = (MoneyTypes)mAngelVO.MoneyType;
                CoinVO mCoinVO = CoinVO.GetDataByMoneyType(mAdvanceData.moneyType);
                if (mCoinVO != null)
                {
                    mArchangelCurrency_Image.SetSprite(mCoinVO.Image);
                }
                if(mArchangelCurrency_Text != null)
                {
                    mArchangelCurrency_Text.text = Global.ToString_Region(mAdvanceData.moneyCost);
                }
                // m_CoinIsEnough always compares the BindJinBi balance, whatever the configured
                // type is. UpgradeStar_ClickEvt uses it to choose between sending directly and
                // going through CostBindGoldCheck, while isMoneyEnough below uses the collapsed
                // type.
                m_CoinIsEnough = Global.GetMoneyByType(MoneyTypes.BindJinBi) >= mAdvanceData.moneyCost;
                if ((mAdvanceData.moneyType == MoneyTypes.JinBi || mAdvanceData.moneyType == MoneyTypes.BindJinBi) ||
                    mAdvanceData.moneyType == MoneyTypes.DoubleJinBi)
                {
                    mAdvanceData.moneyType = MoneyTypes.BindJinBi;
                }

                if (Global.GetMoneyByType(mAdvanceData.moneyType) >= mAdvanceData.moneyCost)
                {
                    mAdvanceData.isMoneyEnough = true;
                    if (mArchangelCurrency_Text != null)
                    {
                        mArchangelCurrency_Text.SetColor("FFFFFFFF");
                    }
                }
                else
                {
                    mAdvanceData.isMoneyEnough = false;
                    if (mArchangelCurrency_Text != null)
                    {
                        mArchangelCurrency_Text.SetColor("DB3B3BFF");
                    }
                }

                AngelsWeaponVO mSuitNameVO = AngelsWeaponVO.GetVoByWeaponID(mAdvanceData.mainGoodsData.GoodsID);
                if(mSuitNameVO != null)
                {
                    mSuitEffectHint_Text.text = string.Format(Global.GetLang("AngelStartUp_Text1"), mSuitNameVO.SuitName);
                    mSuitName_Text.text = string.Format(Global.GetLang("Archangel_SuitName"),mSuitNameVO.SuitName);
                }

                mArchangelBtnEffect_Canvas.SetVisibility(mAdvanceData.isMoneyEnough && mAdvanceData.isMaterialEnough);
            }
        }

        /// <summary>
        /// Advance request path. The level check reads the EquipUpgradeVO for the item's current
        /// star, and the sub item ids default to 0 when absent. An item that
        /// GetEquipHasZhuanSuJinJie flags first asks for confirmation, naming removeTitle. Both
        /// paths then apply the same checks: short materials open the goods way view for
        /// MaterialEnough, a result the role cannot use shows a hint, and otherwise the request
        /// goes on to OnStartZhuoyue.
        /// </summary>
        void Advance_ClickEvt()
        {
            long mainDbId = 0;
            long sub0DbId = 0;
            long sub1DbId = 0;
            mainDbId = mAdvanceData.mainGoodsData.Id;
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(mAdvanceData.mainGoodsData.GoodsID);
            if (goodVO != null)
            {
                // The level limit is read from the row of the item's current star.
                EquipUpgradeVO equipUpgradeVO = EquipUpgradeVO.GetVOBySuitId(goodVO.NewSuitID, mAdvanceData.mainGoodsData.Forge_Star);
                if (equipUpgradeVO != null)
                {
                    if (Global.Data.roleData.Level < equipUpgradeVO.LvLimit)
                    {
                        Super.HintMainText("EquipJinJie_Text106");
                        return;
                    }
                }
            }
            if (mAdvanceData.subGoodsData0 != null) sub0DbId = mAdvanceData.subGoodsData0.Id;
            if (mAdvanceData.subGoodsData1 != null) sub1DbId = mAdvanceData.subGoodsData1.Id;
            RequestAdvaceData mTempRequestAdvaceData = new RequestAdvaceData(mainDbId, sub0DbId, sub1DbId);
            string removeTitle = "";
            bool has_zhuansu_jinjie = GoodsManager.GetEquipHasZhuanSuJinJie(mAdvanceData.mainGoodsData, ref removeTitle);
            if (has_zhuansu_jinjie)
            {
                MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("ExclusiveEquipText2"), removeTitle)
                    , Global.GetLang("STR_101243")
                    , delegate (MessageBoxView messageBoxView)
                    {
                        messageBoxView.CloseWindow();
                    }
                    , Global.GetLang("STR_101244")
                    , delegate (MessageBoxView messageBoxView)
                    {
                        messageBoxView.CloseWindow();
                        if (mAdvanceData.isMaterialEnough)
                        {
                            if (!GoodsManager.CanUseGoodsAttr(mAdvanceData.resultGoodsData.GoodsID, errHint: false))
                            {
                                Super.ShowTextTipMessage(Global.GetLang("EquipShengJi_Text4"));
                            }
                            else
                            {
                                OnStartZhuoyue(mTempRequestAdvaceData);
                            }
                        }
                        else
                        {
                            Super.ShowTextTipMessage(Global.GetLang("EquipShengJi_Text2"));
                            GoodsData goodsData = new GoodsData();
                            goodsData.GoodsID = mAdvanceData.MaterialEnough;
                            Global.ShowGoodsWayView(goodsData);
                        }
                    }
                    , true
                    , -1
                    , null
                    , MessageBoxType.None
                    );
            }
            else
            {
                if (mAdvanceData.isMaterialEnough)
                {
                    if (!GoodsManager.CanUseGoodsAttr(mAdvanceData.resultGoodsData.GoodsID, errHint: false))
                    {
                        Super.ShowTextTipMessage(Global.GetLang("EquipShengJi_Text4"));
                    }
                    else
                    {
                        OnStartZhuoyue(mTempRequestAdvaceData);
                    }
                }
                else
                {
                    GoodsData goodsData = new GoodsData();
                    goodsData.GoodsID = mAdvanceData.MaterialEnough;
                    Global.ShowGoodsWayView(goodsData);
                    Super.ShowTextTipMessage(Global.GetLang("EquipShengJi_Text2"));
                }
            }
        }

        /// <summary>
        /// Money is checked with isMoneyEnough, as set by the cost methods. When it is short, the
        /// amount shown is moneyCost minus the BindJinBi balance, so 5000 against 3200 opens the
        /// money view for 1800. A main item that fails GetEquipJinJieIsFinish is not advanced; the
        /// box instead opens the Advance view and the manual replace view for it.
        /// </summary>
        public void OnStartZhuoyue(RequestAdvaceData data)
        {
            if (!mAdvanceData.isMoneyEnough)
            {
                Super.ShowTextTipMessage(Global.GetLang("EquipShengJi_Text3"));
                long lackMoney = mAdvanceData.moneyCost - Global.GetMoneyByType(MoneyTypes.BindJinBi);
                Global.ShowMoneyWayView(MoneyTypes.BindJinBi, lackMoney);
            }
            else
            {
                if (GoodsManager.GetEquipJinJieIsFinish(mAdvanceData.mainGoodsData))
                {
                    Super.CostBindGoldCheck(mAdvanceData.moneyCost, delegate ()
                    {
                        OnStartZhuoyueInternal(data);
                    });
                }
                else
                {
                    MessageBoxView.ShowMessageBox(Global.GetLang("EquipJinJieTiHuan_Text6")
                        , Global.GetLang("EquipJinJieTiHuan_Text7")
                        , delegate (MessageBoxView a)
                        {
                            a.CloseWindow();
                            GoodsData mData = mAdvanceData.mainGoodsData;
                            GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(mData.GoodsID);
                            Global.ShowUI(UIViewID.Advance, false, null
                                , new System.Object[] { 1, mData });
                            AdvanceZhuoYuePropManualReplaceUIView.Show(mData.Id, mData.ExcellenceDic, mData.ExcellenceDic_Wash);
                        }
                        , -1
                        , null
                        , true
                        , MessageBoxType.None
                    );
                }
            }
        }

        /// <summary>
        /// The animation, the request and the bubble run in this order. The reply comes back
        /// through the EquipLevelUp event, which SetLevelResult handles.
        /// </summary>
        public void OnStartZhuoyueInternal(RequestAdvaceData data)
        {
            m_peldatecCtrl.PlayCreateAnimation();
            mAdvanceModule.EquipLevelUp_UpMsg(data.MainDbId);
            m_peldatecCtrl.ShowBubbleById(1007);
        }
        /// <summary>
        /// Sends the same request as OnStartZhuoyueInternal, but takes its RequestAdvaceData as an
        /// object argument.
        /// </summary>
        private void OnPlayLevelUpFinish(object o)
        {
            RequestAdvaceData mData = o as RequestAdvaceData;
            mAdvanceModule.EquipLevelUp_UpMsg(mData.MainDbId);
        }

        /// <summary>
        /// Handles EquipLevelUp. The screen is reset and the equipment lists are recollected before
        /// the new item is looked up, and the worn models are unloaded and reloaded. The target
        /// found by target_dbid gets the reply's forge_star before UpdateEquipItemList selects it.
        /// Without a DefaultEventObject, only the reset and the red dot refresh happen.
        /// </summary>
        private void SetLevelResult(EventObject obj)
        {
            this.Reset();
            // 刷新已进阶的装备
            m_TabSetRedDotStatus?.Invoke();
            DefaultEventObject mEvent = obj as DefaultEventObject;
            if (mEvent != null)
            {
                mAdvanceData.CollectSortedEquipList(JinJieType.EquipRefineAndGradeUp, -2, true);
                mAdvanceData.CollectAdvanceEquipItemDataList();
                SCEquipLevelUp mLevelUpMsg = null;
                if (TMTools.CheckArrayBound(mEvent.Param, 0))
                {
                    mLevelUpMsg = mEvent.Param[0] as SCEquipLevelUp;
                    EquipManager.UnLoadWearEquipments();
                    EquipManager.LoadAllEquipmentModel(peldatecAcotr,false);
                    if (mLevelUpMsg != null)
                    {
                            //进阶成功,选中新的装备
                            GoodsData tarGoodsData = mAdvanceData.GetGradeUpTarget(mLevelUpMsg.target_dbid);
                            tarGoodsData.Forge_Star = mLevelUpMsg.forge_star;
                            UpdateEquipItemList(tarGoodsData);
                            mStarGrid_Canvas.SetVisibility(true);
                    }
                }
            }
        }

        /// <summary>
        /// True shows the normal empty canvas and the placeholder panel and hides the effect prefab
        /// and the filled panel; false does the reverse.
        /// </summary>
        public void SetEmptyCanvasPanelActive(bool active)
        {
            if (active)
            {
                mNormalEmpty_Canvas.Visibility = UIVisibility.Visible;
                mEmptyPrefab.Visibility = UIVisibility.Hidden;
                SetVisibility(UIVisibility.Hidden);
                SetNullVisibility(UIVisibility.Visible);
            }
            else
            {
                mNormalEmpty_Canvas.Visibility = UIVisibility.Hidden;
                mEmptyPrefab.Visibility = UIVisibility.Visible;
                SetVisibility(UIVisibility.Visible);
                SetNullVisibility(UIVisibility.Hidden);
            }
        }

        /// <summary>
        /// Each frame this places the models (a no-op after the first successful placement) and
        /// rotates the equipment. Once after the lock view closes, and while this view is
        /// SelfHitTestInvisible, it reapplies model visibility. It then refreshes actor positions
        /// and material icons and advances the countdown.
        /// </summary>
        protected override void OnUpdate()
        {
            SetModelPosition();
            base.OnUpdate();
            EquipManager.OnUpdateEquipmentModelRotate();
            //重新设置装备和对应盘
            if(bRefreshModel && this.Visibility == UIVisibility.SelfHitTestInvisible)
            {
                bRefreshModel = false;
                if (mSelectedEquipItemData != null)
                {
                    EquipManager.SetIronsmithVisibleState(mSelectedEquipItemData);
                    EquipManager.SetAllTransInvisible();
                }
            }
            EquipUIShowActorNew.OnPosition();
            EquipUIShowActorOld.OnPosition();
            GoodsIconUpdate();
            #region 计时器实现
            // The countdown ticks once per elapsed second. The start time moves by exactly 1000
            // rather than to now, so a late frame is caught up on the following frames. With a
            // total of 5, the text shows 5 down to 0 over six ticks, and the seventh tick stops
            // the countdown, marks it executed and repeats the auction search. If that search also
            // comes back empty, AutomaticPurchaseSearchResult gives up.
            if (m_StartCountDown)
            {
                float mDiffTime = Time.milliseconds - m_CountDownStartTime;
                if (mDiffTime >= 1000f)
                {
                    if (m_LeftTime >= 0)
                    {
                        mAutomaticPurchase_Text.text = string.Format(Global.GetLang("EquipForgeSys_TradeSearchAgain"), Global.ToString_Region(m_LeftTime));
                        m_LeftTime--;
                    }
                    else
                    {
                        m_StartCountDown = false;
                        m_ExecuteCountDown = true;
                        ShiLiHotfixGameInterface.RequestAuctionGoodsInfo(2, counsumeArray.ToArray());
                    }
                    m_CountDownStartTime += 1000f;
                }
            }
            #endregion
        }

        /// <summary>
        /// Clears the first selected bag icon it finds. The callers call it right before selecting
        /// another icon, which keeps one bag icon selected at a time.
        /// </summary>
        private void DeSelectMaterial()
        {
            if (m_AllStarMaterialIcon != null && m_AllStarMaterialIcon.Count > 0)
            {
                for (int i = 0; i < m_AllStarMaterialIcon.Count; i++)
                {
                    if (m_AllStarMaterialIcon[i] != null && m_AllStarMaterialIcon[i].IsSelected)
                    {
                        m_AllStarMaterialIcon[i].SetSelect(false);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Bag icons are updated when non-null, and selected slots are updated only while they hold
        /// goods.
        /// </summary>
        private void GoodsIconUpdate()
        {
            if (m_AllStarMaterialIcon != null && m_AllStarMaterialIcon.Count > 0)
            {
                for (int i = 0; i < m_AllStarMaterialIcon.Count; i++)
                {
                    if (m_AllStarMaterialIcon[i] != null)
                    {
                        m_AllStarMaterialIcon[i].Update();
                    }
                }
            }
            if (m_SelectedStarMaterialIcon != null && m_SelectedStarMaterialIcon.Count > 0)
            {
                for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
                {
                    if (m_SelectedStarMaterialIcon[i].GoodsDataObject != null)
                    {
                        m_SelectedStarMaterialIcon[i].Update();
                    }
                }
            }
        }

        /// <summary>
        /// Only sets a flag. OnUpdate applies it once this view's visibility is
        /// SelfHitTestInvisible.
        /// </summary>
        private void CloseLockView(EventObject eventObject)
        {
            bRefreshModel = true;
        }

        /// <summary>
        /// Releases the worn equipment models, the animation controller and both display actors. It
        /// also clears the upgrade-star, relife and automatic purchase result delegates on the
        /// module and removes the two observers registered directly on UIEventCenter.
        /// </summary>
        protected override void OnClose()
        {
            EquipManager.UnLoadWearEquipments();
            m_peldatecCtrl.OnClose();
            m_peldatecCtrl = null;
            mAdvanceModule.ArchangelUpgradeStarResult_Dgt = null;
            mAdvanceModule.ArchangelRelifeResult_Dgt = null;
            mAdvanceModule.AutomaticPurchaseResult_Dgt = null;
            EquipUIShowActorNew.Destory();
            EquipUIShowActorOld.Destory();
            UIEventCenter.Instance.UnRegisterObserver(EventType.JianDingGoodsData, OnIdentifyGoodsDataEvent);
            UIEventCenter.Instance.UnRegisterObserver(EventType.NormalEquipPlayStarAnimation, PlayStarAnimation);
        }

        /// <summary>
        /// 按照道具和装备品级排序，进阶进化
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int Sort(GoodsData a, GoodsData b)
        {
            // Comparator for List.Sort. Items sort ascending by the order
            // ExtsionSuipSuitAddConfigVo gives for their equipment position, then descending by
            // GoodVO.SortIndex, then descending by GetEquipZhanLi. Orders 2 and 5 put a first;
            // with equal orders, SortIndex 10 against 7 also puts a first. A null argument, a
            // missing GoodVO or fully equal keys compare as 0.
            if (a == null || b == null)
                return 0;
            GoodVO mAGood = FlatBufferVO<GoodVO>.Instance.GetData(a.GoodsID);
            GoodVO mBGood = FlatBufferVO<GoodVO>.Instance.GetData(b.GoodsID);
            int aS = (int)GoodsManager.GetEquipPositionMySelf(a);
            int bS = (int)GoodsManager.GetEquipPositionMySelf(b);
            int aSortOrder = ExtsionSuipSuitAddConfigVo.GetVoByEquipGridIndex(aS);
            int bSortOrder = ExtsionSuipSuitAddConfigVo.GetVoByEquipGridIndex(bS);
            if (aSortOrder > bSortOrder)
            {
                return 1;
            }
            else if (aSortOrder < bSortOrder)
            {
                return -1;
            }
            else
            {
                if (mAGood != null && mBGood != null)
                {
                    if (mAGood.SortIndex > mBGood.SortIndex)
                    {
                        return -1;
                    }
                    if (mAGood.SortIndex < mBGood.SortIndex)
                    {
                        return 1;
                    }
                    if (GoodsManager.GetEquipZhanLi(a, true) > GoodsManager.GetEquipZhanLi(b, true))
                    {
                        return -1;
                    }
                    if (GoodsManager.GetEquipZhanLi(a, true) < GoodsManager.GetEquipZhanLi(b, true))
                    {
                        return 1;
                    }
                }
                return 0;
            }
        }

        public void SetModelPosition()
        {
            // UpdateGetSp latches after the first success, so the models are placed once per open.
            // While either anchor reports a zero or negative screen coordinate, the method returns
            // and tries again next frame. Each model is moved 400 units along the ray through its
            // anchor's screen point, and then its actor's InitPosition runs.
            if (UpdateGetSp)
                return;
            CanvasPanel target = mMainWindow.GetWidgetByName("CanvasPanel_GuaDian") as CanvasPanel;
            CanvasPanel target1 = mMainWindow.GetWidgetByName("CanvasPanel_GuaDian1") as CanvasPanel;
            if (target != null && target1 != null)
            {
                Vector2 mTempPos = target.GetWidgetScreenPostion(Vector2.zero);
                Vector2 mTempPos1 = target1.GetWidgetScreenPostion(Vector2.zero);
                if (mTempPos.x <= 0 || mTempPos.y <= 0 || mTempPos1.x <= 0 || mTempPos1.y <= 0)
                {
                    UpdateGetSp = false;
                    return;
                }
                UpdateGetSp = true;
                Vector3 vPos;
                Vector3 vDir;
                Input.WorldMousePosToRay_Execute(mTempPos, out vPos, out vDir);
                EquipUIShowActorOld.TargetGameObject.cachedTransform.position = vPos + vDir * 400;
                EquipUIShowActorOld.InitPosition();

                Input.WorldMousePosToRay_Execute(mTempPos1, out vPos, out vDir);
                EquipUIShowActorNew.TargetGameObject.cachedTransform.position = vPos + vDir * 400;
                EquipUIShowActorNew.InitPosition();
            }
        }

        #region 进阶控件初始化
        /// <summary>
        /// Binds the remaining widgets by name and wires the buttons. Most of these lookups are
        /// dereferenced right away, so the layout has to contain them. Quick purchase starts hidden
        /// with the toggle off and the price hidden, and the countdown length is read from config.
        /// </summary>
        private void InitUIComponents()
        {
            mNormalEmpty_Canvas = mMainWindow.GetWidgetByName("_NormalEmpty_Canvas") as CanvasPanel;
            mArchangelEmpty_Canvas = mMainWindow.GetWidgetByName("_ArchangelEmpty_Canvas") as CanvasPanel;
            mEmptyPrefab = mMainWindow.GetWidgetByName("A_DuanZao04")as PrefabWidget;
            mRightEmpty_Text = mMainWindow.GetWidgetByName("_RightEmpty_Text") as TextBlock;
            mFront_Text = mMainWindow.GetWidgetByName("_Front_Text") as TextBlock;
            mBack_Text = mMainWindow.GetWidgetByName("_Back_Text") as TextBlock;

            mAdvanceBottom_Canvas = mMainWindow.GetWidgetByName("_AdvanceBottom_Canvas") as CanvasPanel;
            mArchangelBottom_Canvas = mMainWindow.GetWidgetByName("_ArchangelBottom_Canvas") as CanvasPanel;
            mUpgradeStar_Btn = mMainWindow.GetWidgetByName("_UpgradeStar_Btn") as TMButton;
            mUpgradeStar_Btn.OnClick = UpgradeStar_ClickEvt;
            mExchangeName_Text = mMainWindow.GetWidgetByName("_ExchangeName_Text") as RichTextBlock;
            mExchangeAmount_Text = mMainWindow.GetWidgetByName("_ExchangeAmount_Text") as TMTextBlock;
            mSuitEffectHint_Text = mMainWindow.GetWidgetByName("_SuitEffectHint_Text") as TMTextBlock;
            mSuitName_Text = mMainWindow.GetWidgetByName("_SuitName_Text") as TMTextBlock;
            mSuitEffect_Btn = mMainWindow.GetWidgetByName("_SuitEffect_Btn") as TMButton;
            mSuitEffect_Btn.OnClick = SuitEffect_ClickEvt;
            mSuitNameFront_Text = mMainWindow.GetWidgetByName("_SuitNameFront_Text") as TextBlock;
            mSuitNameBack_Text = mMainWindow.GetWidgetByName("_SuitNameBack_Text") as TextBlock;
            mGetArchangel_Btn = mMainWindow.GetWidgetByName("_GetArchangel_Btn") as TMButton;
            mAdvanceDesc_Text = mMainWindow.GetWidgetByName("TMTextBlock_524") as TMTextBlock;
            mGetArchangel_Btn.OnClick = GetArchangel_ClickEvt;
            mReLife_Btn = mMainWindow.GetWidgetByName("_Reset_Btn") as TMButton;
            mReLife_Btn.OnClick = ReLife_ClickEvt;

            mLeftStar_Grid = mMainWindow.GetWidgetByName("LeftStar_Grid") as TMGridCanvasPanel;
            mRightStar_Grid = mMainWindow.GetWidgetByName("RightStar_Grid") as TMGridCanvasPanel;

            mGradeUpRemind_Canvas = mMainWindow.GetWidgetByName("GradeUpRemind_Canvas") as CanvasPanel;

            mRisingStarRemind_Canvas = mMainWindow.GetWidgetByName("_RisingStarRemind_Canvas") as CanvasPanel;
            mRisingStarBottom_Canvas = mMainWindow.GetWidgetByName("_RisingStarBottom_Canvas") as CanvasPanel;
            mRisingStarRemind_Text = mMainWindow.GetWidgetByName("RisingStarRemind_Text") as TMRichTextBlock;
            mAdvanceMaterialIcon_Prefab = mMainWindow.GetWidgetByName("AdvanceMaterialIcon_Prefab") as PrefabWidget;
            // This looks up the same widget name that OnOpen binds to mCostTextBlock.
            mAdvanceCurrencyAmount_Text = mMainWindow.GetWidgetByName("AdvanceCurrencyAmount_Text") as TextBlock;
            mRisingStarSelected_Grid = mMainWindow.GetWidgetByName("RisingStarSelected_Grid") as TMGridCanvasPanel;
            mRisingStarSelected_Grid.ClearChildren();
            mRisingStar_Btn = mMainWindow.GetWidgetByName("RisingStar_Btn") as TMButton;

            mNormalBottom_Canvas = mMainWindow.GetWidgetByName("NormalBottom_Canvas") as CanvasPanel;
            mRightAdvanceTitle_Canvas = mMainWindow.GetWidgetByName("RightAdvanceTitle_Canvas") as CanvasPanel;
            PrefabWidget lblArchangelMaterialPrefab = mMainWindow.GetWidgetByName("ZMaterialIcon") as PrefabWidget;
            // This is the star-up material icon that SetArchangelStarCostInfo fills with the cost
            // item and its needed count.
            archangelMaterial = new QuadGoodsIcon(lblArchangelMaterialPrefab);
            archangelMaterial.AddGoodsTipEvent();
            mStarGrid_Canvas = mMainWindow.GetWidgetByName("StarGrid_Canvas") as CanvasPanel;

            mRisingStar_Btn.OnClick = RisingStar_ClickEvt;
            mArrowIcon_Canvas = mMainWindow.GetWidgetByName("JinJieJianTou") as CanvasPanel;
            mArrowIcon_Canvas.SetVisibility(false, false, false);

            mRisingStarBtnEffect_Canvas = mMainWindow.GetWidgetByName("RisingStarBtnEffect_Canvas") as CanvasPanel;
            mAdvanceBtnEffect_Canvas = mMainWindow.GetWidgetByName("AdvanceBtnEffect_Canvas") as CanvasPanel;
            mArchangelBtnEffect_Canvas = mMainWindow.GetWidgetByName("ArchangelBtnEffect_Canvas") as CanvasPanel;

            mAdvanceMaterial_Horizontal = mMainWindow.GetWidgetByName("AdvanceMaterial_Horizontal") as HorizontalBox;
            mAdvanceMaterial_Horizontal.ClearChildren();
            mPnlMaterialNormal = mMainWindow.GetWidgetByName("CanvasPanel_8") as CanvasPanel;
            mImgMaterialNormal = mMainWindow.GetWidgetByName("JianYing_Image") as TMImage;
            mReddotMaterialNormal = mMainWindow.GetWidgetByName("TMImage_Red_2") as PrefabWidget;

            mPnlAdvanceCondition = mMainWindow.GetWidgetByName("CanvasPanel_293") as CanvasPanel;
            mBoxAdvanceCondition = mMainWindow.GetWidgetByName("_WearCondition_Vertical") as VerticalBox;

            mQuickPurchase_Canvas = mMainWindow.GetWidgetByName("QuickPurchase_Canvas") as CanvasPanel;
            mQuickPurchase_Canvas.SetVisibility(false, false, false);
            mQuickPurchase_Toggle = mMainWindow.GetWidgetByName("QuickPurchase_Toggle") as Toggle;
            mQuickPurchase_Toggle.isChecked = false;
            mAutomaticPurchase_Text = mMainWindow.GetWidgetByName("AutomaticPurchase_Text") as RichTextBlock;
            mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_AutomaticPurchase");
            m_CountDownTotalTime = UnifiedConfig.SpecialPara.GetIntData("EquipForgeSys_TradeSearchIntervalTime");

            mCurrencyIcon_Image = mMainWindow.GetWidgetByName("HuoBi_Icon") as TMImage;
            mCurrencyAmount_Text = mMainWindow.GetWidgetByName("ShuLiang") as RichTextBlock;
            mCurrencyIcon_Image.SetVisibility(false, false, false);
            mCurrencyAmount_Text.SetVisibility(false, false, false);
            mQuickPurchase_Toggle.SetVisibility(true, false, false);

            mHelpBtn = mMainWindow.GetWidgetByName("BangZhu_Btn") as TMButton;
            mHelpBtn.OnClick = () =>
            {
               CommonInstructionView.Open(mHelpBtn, 68);
            };
        }

        /// <summary>
        /// m_QualityLimit falls back to config and then to 4 when both are 0 or below.
        /// SelectedRisingStarMaterialEnough treats any material above it as high quality. Result
        /// handlers and module delegates are registered before SetStarUI builds the first list, so
        /// replies to requests sent from that list reach this view.
        /// </summary>
        private void InitUIDatas()
        {
            if (m_QualityLimit <= 0) m_QualityLimit = UnifiedConfig.SpecialPara.GetIntData("EquipStarUpMessageQuqlity");
            if (m_QualityLimit <= 0) m_QualityLimit = 4;
            systemUI = UIViewManager.Instance.GetView((int)UIViewID.SystemUI, true) as SystemUIView;
            UIEventCenter.Instance.Execute(EventType.UpdateMoney, 116);
            RegisterUIEvent((int)EventType.AuctionGoodsInfo, AutomaticPurchaseSearchResult);
            RegisterUIEvent((int)EventType.EquipLevelUp, SetLevelResult);

            mAdvanceModule.ArchangelUpgradeStarResult_Dgt = UpdateArchangelUpgradeResult;
            mAdvanceModule.ArchangelRelifeResult_Dgt = UpdateRelifeResult;
            mAdvanceModule.NormalEquipRisingStarSuccess_Dgt = NormalEquipRisingStarSuccess;
            mAdvanceModule.ResetChangeEquipBtn_Dgt = ResetChangeEquipBtn;
            mAdvanceModule.AutomaticPurchaseResult_Dgt = AutomaticPurchaseResult;

            m_TabSetRedDotStatus?.Invoke();
            SetStarUI();
            m_TabSetNormalStaus?.Invoke();
        }

        /// <summary>
        /// Tabs appear only when the ArchangelStar function is open. Each call appends another
        /// TabInfo to m_AllTabsForList and builds one tab prefab per entry in the list.
        /// </summary>
        private void SetTabs()
        {
            if (SystemOpen.IsGongNengOpend(SystemOpenID.ArchangelStar))
            {
                mTabs_Horizontal.ClearChildren();
                mTabs_Horizontal.SetVisibility(true, false, false);
                TabInfo mTabInfo_BagUnWear = new TabInfo(ETabType.ETab_BagUnWear, Global.GetLang("JinJie_Text112"), ArchangelTab_ClickEvt);
                m_AllTabsForList.Add(mTabInfo_BagUnWear);
                if (m_AllTabsForList != null && m_AllTabsForList.Count > 0)
                {
                    for (int i = 0; i < m_AllTabsForList.Count; i++)
                    {
                        PrefabWidget mtempPrefab = PrefabWidget.LoadUI("/Game/UI/Advance/JinJie_YeQian");
                        CreatePerTabItem(mtempPrefab, m_AllTabsForList[i]);
                        mTabs_Horizontal.AddChild(mtempPrefab);
                    }
                }
            }
        }

        /// <summary>
        /// Adds handlers to the multicast m_TabSetNormalStaus and m_TabSetRedDotStatus delegates,
        /// so each tab created contributes one handler to later Invoke calls. The red dot handler
        /// acts only for ETab_BagUnWear tabs.
        /// </summary>
        private void CreatePerTabItem(PrefabWidget vPrefab, TabInfo vTabInfo)
        {
            if (vPrefab == null || vTabInfo == null)
                return;
            CanvasPanel mSelectedCanvas = vPrefab.GetWidgetByName("_Selected_Canvas") as CanvasPanel;
            TMTextBlock mSelectedText = vPrefab.GetWidgetByName("_Selected_Text") as TMTextBlock;
            CanvasPanel mNormalCanvas = vPrefab.GetWidgetByName("_Normal_Canvas") as CanvasPanel;
            TMTextBlock mNormalText = vPrefab.GetWidgetByName("_Normal_Text") as TMTextBlock;
            TMButton mTMButton = vPrefab.GetWidgetByName("_Click_Btn") as TMButton;
            TMImage mRedDot_Image = vPrefab.GetWidgetByName("_RedDot_Image") as TMImage;

            m_TabSetNormalStaus += delegate ()
              {
              };
            m_TabSetRedDotStatus += delegate ()
            {
                if (vTabInfo.m_TabType == ETabType.ETab_BagUnWear)
                {
                    mRedDot_Image.SetVisibility(AdvanceModule.RedDotDetection_ArchangeUpgradeStar(), false, false);
                }
            };

            mSelectedText.text = vTabInfo.m_TabText;
            mNormalText.text = vTabInfo.m_TabText;
            mTMButton.OnClick = vTabInfo.m_TabClickEvt;
        }

        /// <summary>
        /// Re-enables list selection and rebuilds the star view without the default item, so the
        /// first entry ends up selected.
        /// </summary>
        private void ArchangelTab_ClickEvt()
        {
            m_TabSetNormalStaus?.Invoke();
            mGradeUpRemind_Canvas.SetVisibility(false);
            mCanChangeEquipSelected = true;
            SetStarUI(false);
        }

        /// <summary>
        /// Switches to the advance layout: money menu init 0, the normal bottom bar shown, the
        /// archangel bar hidden and the models removed. The refine and grade-up list is then
        /// collected and sorted with Sort before the item data list is built from it, so the sort
        /// order carries into the list.
        /// </summary>
        private void SetAdvanceUI()
        {
            mStarGrid_Canvas.SetVisibility(true, false, false);
            if (systemUI != null)
            {
                systemUI.mMoneyMenu.Init(0);
            }
            mNormalBottom_Canvas.SetVisibility(true, false, false);
            mArchangelBottom_Canvas.SetVisibility(false, false, false);
            Reset();
            EquipUIShowActorNew.DestoryEquip();
            EquipUIShowActorOld.DestoryEquip();
            mAdvanceDesc_Text.SetVisibility(true, false, false);
            SetArchangelUpgradeStarEmpty(false);
            mReLife_Btn.SetVisibility(false, false, true);
            mRightEmpty_Text.text = Global.GetLang("EquipAdvance_SelectedLeft");
            mFront_Text.text = Global.GetLang("EquipAdvance_Front");
            mBack_Text.text = Global.GetLang("EquipAdvance_Back");
            mAdvanceData.CollectSortedEquipList(JinJieType.EquipRefineAndGradeUp, -2, true);
            mAdvanceData.sortedEquipGoodsDataList.Sort(Sort);
            mAdvanceData.CollectAdvanceEquipItemDataList();

            UpdateEquipItemList(defaultGoodsData);
        }

        /// <summary>
        /// Switches to the star-up layout and rebuilds the list from GetAllArchangelEquipment. With
        /// vShowDefaultGoodsData false, UpdateEquipItemList gets null and selects the first entry;
        /// with true, it preselects defaultGoodsData. The star grid is hidden after the rebuild,
        /// which overrides anything the selection showed.
        /// </summary>
        private void SetStarUI(bool vShowDefaultGoodsData = true)
        {
            mPnlAdvanceCondition.SetVisibility(false, false, false);
            mNormalBottom_Canvas.SetVisibility(false, false, false);
            mArchangelBottom_Canvas.SetVisibility(true, false, false);
            mRightAdvanceTitle_Canvas.SetVisibility(true, false, false);
            mGradeUpRemind_Canvas.SetVisibility(false, false, false);
            EquipManager.SetAllTransInvisible();
            Reset();
            EquipUIShowActorNew.DestoryEquip();
            EquipUIShowActorOld.DestoryEquip();
            if (systemUI != null)
            {
                systemUI.mMoneyMenu.Init((int)MoneyTypes.ArchangelFragment);
            }
            mAdvanceDesc_Text.SetVisibility(false, false, false);
            mRightEmpty_Text.text = Global.GetLang("ArchangelStar_SelectedLeft");
            mFront_Text.text = Global.GetLang("ArchangelStar_Front");
            mBack_Text.text = Global.GetLang("ArchangelStar_Back");
            ClearAdvanceEquipItemScrollBox();
            mAdvanceData.GetAllArchangelEquipment();
            if (vShowDefaultGoodsData)
            {
                UpdateEquipItemList(defaultGoodsData);
            }
            else
            {
                UpdateEquipItemList(null);
            }
            mStarGrid_Canvas.SetVisibility(false, false, false);
        }

        //神器进阶
        private void UpgradeStar_ClickEvt()
        {
            // Star-up request path. The checks run in order: selection unlocked, main item
            // present, result item not blocked by EquipIsOutEffect, and isMoneyEnough. Each
            // failing check returns early, and all but the first two show a hint.
            if (!mCanChangeEquipSelected)
                return;
            if (mAdvanceData.mainGoodsData == null)
                return;
            // 如果主材料的道具和使用发生冲突
            if (GoodsManager.EquipIsOutEffect(mAdvanceData.resultGoodsData.GoodsID))
            {
                Super.HintMainText("AngelStartUp_Text2");
                return;
            }

            // 检查货币是否足够
            if (!mAdvanceData.isMoneyEnough)
            {
                Super.HintMainText("AngelStartUp_Text3");
                return;
            }
            int mHaveCount = 0;
            int mDecomposeCount = 0;
            AngelsWeaponVO mAngelNextVO = AngelsWeaponVO.GetVoByWeaponID(mAdvanceData.mainGoodsData.GoodsID);
            int mNormalChipId = ArchangelHotfixGameInterface.GetNormalArchangelFragementId();
            // With short materials, the owned cost item plus the normal fragments must reach
            // StarUpCostItemNum. The fragments are counted only when their id differs from the
            // cost item's id, so need 10 with 6 owned and 3 fragments stops here.
            if (!mAdvanceData.isMaterialEnough)
            {
                mHaveCount = GoodsManager.GetTotalGoodsCountByID(mAngelNextVO.StarUpCostItem);
                if (mAngelNextVO.StarUpCostItem != mNormalChipId)
                {
                    mDecomposeCount = GoodsManager.GetTotalGoodsCountByID(mNormalChipId);
                }
                if (mHaveCount + mDecomposeCount < mAngelNextVO.StarUpCostItemNum)
                {
                    Super.HintMainText("AngelStartUp_Text4");
                    return;
                }
            }
            if (!mAdvanceData.isMaterialEnough)
            {
                //进阶材料不足时提示可用的碎片
                if (mAngelNextVO != null)
                {
                    string mMsg = Global.GetLang("AngelStartUp_Text5");
                    // The exchange box offers the missing amount, need minus owned, so need 10
                    // with 6 owned shows 4. Both keys get the same amount, and when the two ids
                    // match, the second write replaces the first. Confirming sends the request,
                    // going through CostBindGoldCheck when m_CoinIsEnough is false.
                    int mShowFragmentCount = mAngelNextVO.StarUpCostItemNum - mHaveCount;
                    Dictionary<int, long> mDictionay = new Dictionary<int, long>();
                    mDictionay[mNormalChipId] = mShowFragmentCount;
                    mDictionay[mAngelNextVO.StarUpCostItem] = mShowFragmentCount;
                    MessageBoxNewData mData = new MessageBoxNewData(mMsg, mDictionay, null, delegate ()
                    {
                        if (!m_CoinIsEnough)
                        {
                            Super.CostBindGoldCheck(mAdvanceData.moneyCost, delegate ()
                            {
                                mAdvanceModule.UpgradeStar_UpMsg(mAdvanceData.mainGoodsData.Id);
                            });
                        }
                        else
                        {
                            mAdvanceModule.UpgradeStar_UpMsg(mAdvanceData.mainGoodsData.Id);
                        }
                    });
                    MessageBoxNewView.ShowMessageBoxNew(mData);
                }
            }
            else
            {
                if (!m_CoinIsEnough)
                {
                    Super.CostBindGoldCheck(mAdvanceData.moneyCost, delegate ()
                    {
                        mAdvanceModule.UpgradeStar_UpMsg(mAdvanceData.mainGoodsData.Id);
                    });
                }
                else
                {
                    mAdvanceModule.UpgradeStar_UpMsg(mAdvanceData.mainGoodsData.Id);
                }
                // This locks list selection until a result callback unlocks it. The lock is set
                // here on the path that sends directly, not after opening the exchange box.
                mCanChangeEquipSelected = false;
            }
        }

        /// <summary>
        /// Opens the item's suit instruction. Nothing happens without a main item or an
        /// AngelsWeaponVO row.
        /// </summary>
        void SuitEffect_ClickEvt()
        {
            if (mAdvanceData.mainGoodsData == null)
                return;
            AngelsWeaponVO mAngelsVO = AngelsWeaponVO.GetVoByWeaponID(mAdvanceData.mainGoodsData.GoodsID);
            if (mAngelsVO == null)
                return;
            CommonInstructionView.Open(mSuitEffect_Btn, mAngelsVO.SuitInstructionId);
        }

        public void SetArchangelUpgradeStarEmpty(bool vIsEmpty)
        {
            mArchangelEmpty_Canvas.SetVisibility(vIsEmpty, false, false);
        }

        //属性对比处理
        private Dictionary<int, AttributeDataForUIShow> GetArchangelAttributes(int vArchangelId)
        {
            AngelsWeaponVO mAngelVO = AngelsWeaponVO.GetVoByWeaponID(vArchangelId);
            List<KeyValuePair<int, float>> mTempList = new List<KeyValuePair<int, float>>();
            if (mAngelVO != null && !string.IsNullOrEmpty(mAngelVO.AngelsAttr))
            {
                // The attribute string is parsed only when present; a missing table entry or an
                // empty or null AngelsAttr makes this method return null, so callers must handle
                // a null result.
                mTempList = TableUtil.ParseAttribute(mAngelVO.AngelsAttr);
                return UtilityFunctions.GetAttributeDataForDic(mTempList);
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the wear condition list for the preview item, with one row per positive
        /// requirement among strength, intelligence, dexterity, constitution and level, in that
        /// order. The shortfall text is filled only when the role is below the requirement and the
        /// item is for the current occupation. For example, 300 needed with 250 shows the
        /// STR_101829 text, then 50 and a closing full-width parenthesis. Rows with no shortfall
        /// get an empty third text.
        /// </summary>
        private void SetWearCondition()
        {
            mBoxAdvanceCondition.ClearChildren();
            if (mAdvanceData.resultGoodsData == null)
                return;
            GoodVO resultGoodsVo = FlatBufferVO<GoodVO>.Instance.GetData(mAdvanceData.resultGoodsData.GoodsID);
            if (resultGoodsVo == null)
                return;

            int mOccupationId = Global.Data.roleData.OccupationID;
            int needStrength = resultGoodsVo.GetStrength(mOccupationId);
            int needIntelligence = resultGoodsVo.GetIntelligence(mOccupationId);
            int needDexterity = resultGoodsVo.GetDexterity(mOccupationId);
            int needConstitution = resultGoodsVo.GetConstitution(mOccupationId);
            int needLevel = resultGoodsVo.ToLevel;

            if (needStrength > 0)
            {
                long Strength = (long)Global.GetCurrentRoleProp(6, 0);
                if (Strength < needStrength && GoodsManager.IsCurrentOccupationEquip(resultGoodsVo))
                {
                    string mTitle_1 = Global.GetLang("STR_101828");
                    string mTarget_1 = needStrength.ToString();
                    string mInsufficienyStrength = Global.GetLang("STR_101829") + (needStrength - Strength).ToString() + "）";
                    CreateWearConditionText(mTitle_1, mTarget_1, mInsufficienyStrength);
                }
                else
                {
                    string mTitle_1 = Global.GetLang("STR_101828");
                    string mTarget_1 = needStrength.ToString();
                    string mInsufficienyStrength = "";
                    CreateWearConditionText(mTitle_1, mTarget_1, mInsufficienyStrength);
                }
            }
            if (needIntelligence > 0)
            {
                long Intelligence = (long)Global.GetCurrentRoleProp(6, 1);
                if (Intelligence < needIntelligence && GoodsManager.IsCurrentOccupationEquip(resultGoodsVo))
                {
                    string mTitle_2 = Global.GetLang("STR_101830");
                    string mTarget_2 = needIntelligence.ToString();
                    string mInsufficienyIntelligence = Global.GetLang("STR_101829") + (needIntelligence - Intelligence).ToString() + "）";
                    CreateWearConditionText(mTitle_2, mTarget_2, mInsufficienyIntelligence);
                }
                else
                {
                    string mTitle_2 = Global.GetLang("STR_101830");
                    string mTarget_2 = needIntelligence.ToString();
                    string mInsufficienyIntelligence = "";
                    CreateWearConditionText(mTitle_2, mTarget_2, mInsufficienyIntelligence);
                }
            }

            if (needDexterity > 0)
            {
                long Dexterity = (long)Global.GetCurrentRoleProp(6, 2);

                if (Dexterity < needDexterity && GoodsManager.IsCurrentOccupationEquip(resultGoodsVo))
                {
                    string mTitle_3 = Global.GetLang("STR_101831");
                    string mTarget_3 = needDexterity.ToString();
                    string mInsufficienyDexterity = Global.GetLang("STR_101829") + (needDexterity - Dexterity).ToString() + "）";

                    CreateWearConditionText(mTitle_3, mTarget_3, mInsufficienyDexterity);

                }
                else
                {
                    string mTitle_3 = Global.GetLang("STR_101831");
                    string mTarget_3 = needDexterity.ToString();
                    string mInsufficienyDexterity = "";

                    CreateWearConditionText(mTitle_3, mTarget_3, mInsufficienyDexterity);
                }
            }

            if (needConstitution > 0)
            {
                long Constitution = (long)Global.GetCurrentRoleProp(6, 3);
                if (Constitution < needConstitution && GoodsManager.IsCurrentOccupationEquip(resultGoodsVo))
                {
                    string mTitle_4 = Global.GetLang("STR_101832");
                    string mTarget_4 = needConstitution.ToString();
                    string mInsufficienyConstitution = Global.GetLang("STR_101829") + (needConstitution - Constitution).ToString() + "）";
                    CreateWearConditionText(mTitle_4, mTarget_4, mInsufficienyConstitution);
                }
                else
                {
                    string mTitle_4 = Global.GetLang("STR_101832");
                    string mTarget_4 = needConstitution.ToString();
                    string mInsufficienyConstitution = "";
                    CreateWearConditionText(mTitle_4, mTarget_4, mInsufficienyConstitution);
                }
            }

            if (needLevel > 0)
            {
                int roleLevel = Global.Data.roleData.Level;
                if (roleLevel < needLevel && GoodsManager.IsCurrentOccupationEquip(resultGoodsVo))
                {
                    string mTitle_5 = Global.GetLang("Equip_UseTxet1");
                    string mTarget_5 = Global.GetShowLevel(needLevel);
                    string mInsufficienyLevel = Global.GetLang("Equip_UseTxet2");
                    CreateWearConditionText(mTitle_5, mTarget_5, mInsufficienyLevel);
                }
                else
                {
                    string mTitle_5 = Global.GetLang("Equip_UseTxet1");
                    string mTarget_5 = Global.GetShowLevel(needLevel);
                    string mInsufficienyLevel = "";
                    CreateWearConditionText(mTitle_5, mTarget_5, mInsufficienyLevel);
                }
            }
        }

        /// <summary>
        /// Each call loads a fresh row prefab and appends it to the box. SetWearCondition clears
        /// the box before adding its rows.
        /// </summary>
        private void CreateWearConditionText(string title, string target, string need)
        {
            PrefabWidget A_AttributeItem1Widget = PrefabWidget.LoadUI("/Game/UI/Advance/JinJYaoQItem");
            TMTextBlock Title1 = A_AttributeItem1Widget.GetWidgetByName("TMTextBlock_240") as TMTextBlock;
            TMTextBlock Target1 = A_AttributeItem1Widget.GetWidgetByName("TMTextBlock") as TMTextBlock;
            TMTextBlock Need1 = A_AttributeItem1Widget.GetWidgetByName("TMTextBlock_1") as TMTextBlock;

            Title1.text = title;
            Target1.text = target;
            Need1.text = need;
            mBoxAdvanceCondition.AddChildToVerticalBox(A_AttributeItem1Widget, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
        }

        /// <summary>
        /// Star-up result callback, set in InitUIDatas. The upgraded item is looked up by database
        /// id in GetSortedUsingEquipGoodsDataList and becomes defaultGoodsData. SetStarUI
        /// preselects it when mAdvanceData has a non-negative index for it; otherwise the list
        /// opens on its first entry. When the id is not found, the list is not rebuilt and only the
        /// red dots refresh.
        /// </summary>
        private void UpdateArchangelUpgradeResult(long vTargetDbId)
        {
            List<GoodsData> allEquipGoodsList = BagUtil.GetSortedUsingEquipGoodsDataList();
            if (allEquipGoodsList != null && allEquipGoodsList.Count > 0)
            {
                GoodsData mGoodsData = allEquipGoodsList.Find(P => P.Id == vTargetDbId);
                if (mGoodsData != null)
                {
                    defaultGoodsData = mGoodsData;
                    equipItemIndex = mAdvanceData.GetEquipItemIndexByGoodsData(mGoodsData);
                    if (equipItemIndex >= 0)
                    {
                        SetStarUI();
                    }
                    else
                    {
                        SetStarUI(false);
                    }
                }
            }
            m_TabSetRedDotStatus?.Invoke();
        }

        /// <summary>
        /// Unlike the star-up callback, this one rebuilds the list even when the id is not found,
        /// keeping the previous defaultGoodsData.
        /// </summary>
        private void UpdateRelifeResult(long vTargetDbId)
        {
            List<GoodsData> allEquipGoodsList = BagUtil.GetSortedUsingEquipGoodsDataList();
            if (allEquipGoodsList != null && allEquipGoodsList.Count > 0)
            {
                GoodsData mGoodsData = allEquipGoodsList.Find(P => P.Id == vTargetDbId);
                if (mGoodsData != null)
                {
                    defaultGoodsData = mGoodsData;
                }
            }
            SetStarUI();
            m_TabSetRedDotStatus?.Invoke();
        }

        private void GetArchangel_ClickEvt()
        {
            int mArchangelId = UnifiedConfig.SpecialPara.GetIntData("DefaultAngelEquipID");
            GoodsGetWayView.Show(mArchangelId);
        }

        /// <summary>
        /// A missing AngelsWeaponVO row passes the ReLifeEquip check. The EquipIsOutEffect check
        /// then applies to the current item before the relife material request is sent.
        /// </summary>
        private void ReLife_ClickEvt()
        {
            AngelsWeaponVO mAngelVO = AngelsWeaponVO.GetVoByWeaponID(mAdvanceData.mainGoodsData.GoodsID);
            if (mAngelVO != null && mAngelVO.ReLifeEquip <= 0)
            {
                Super.HintMainText("Archangel_DontRelife");
                return;
            }
            if (GoodsManager.EquipIsOutEffect(mAdvanceData.mainGoodsData.GoodsID))
            {
                Super.HintMainText("AngelRelife_Text2");
                return;
            }
            mAdvanceModule.RequestArchangelRelifeMaterial_UpMsg(mAdvanceData.mainGoodsData.Id);
        }

        /// <summary>
        /// Fills row index of the material grid, where both the row and the item numbers are
        /// 1-based. Slot i shows item i + (index - 1) * mTheNumberOfRows, so with 4 per row, row 2
        /// slot 3 is item 7, read from bagEquipGoodsDataList[6]. An icon held in the prefab's
        /// userData is reused; otherwise a new one is created and added to m_AllStarMaterialIcon.
        /// Slots past the end of the list are reset and left empty, and a slot shows as selected
        /// when its item's id already sits in a selected slot.
        /// </summary>
        private void OnGenerateEntry(int index, PrefabWidget widget)
        {
            for (int i = 1; i <= mTheNumberOfRows; i++)
            {
                PrefabWidget lblStarMaterialIconPrefab = widget.GetWidgetByName(string.Format("Icon{0}", i)) as PrefabWidget;
                lblStarMaterialIconPrefab.Visibility = UIVisibility.Visible;
                int itemIndex = i + (index - 1) * mTheNumberOfRows;
                QuadGoodsIcon goodsIcon = lblStarMaterialIconPrefab.userData as QuadGoodsIcon;
                if (goodsIcon == null)
                {
                    goodsIcon = new QuadGoodsIcon(lblStarMaterialIconPrefab);
                    m_AllStarMaterialIcon.Add(goodsIcon);
                }
                goodsIcon.Reset();
                goodsIcon.Index = itemIndex;

                GoodsData mStarGoodsData = null;

                if (itemIndex <= bagEquipGoodsDataList.Count)
                {
                    mStarGoodsData = bagEquipGoodsDataList[goodsIcon.Index - 1];
                    QuadGoodsIcon mSelectedGoodsIcon = GetStarMaterialGoodsIconById(mStarGoodsData.Id);
                    if (mSelectedGoodsIcon == null)
                        goodsIcon.SetSelect(false);
                    else
                    {
                        goodsIcon.SetSelect(true);
                    }
                    goodsIcon.SetGoodsData(mStarGoodsData);
                    goodsIcon.OnClick = delegate () { OnClickRisingStarMaterialGoodsIcon(goodsIcon); };
                    goodsIcon.OnLongPressEvent = delegate () { Global.ShowTips(goodsIcon.GoodsDataObject, null, GoodsOwnerTypes.EquipRefine,
                       UIViewID.EquipGradeUp, new List<int>() { 22, 19 });
                    };
                }
            }
        }

        /// <summary>
        /// Toggles a bag icon. Selecting an item that needs identification first asks for
        /// confirmation and sends an identify request, and the selection then completes in
        /// OnIdentifyGoodsDataEvent. Otherwise the previous selection is cleared, the item fills
        /// the selected slots and the preview is recomputed for the current index.
        /// </summary>
        private void OnClickRisingStarMaterialGoodsIcon(QuadGoodsIcon vGoodsIcon)
        {
            if (vGoodsIcon == null)
                return;
            if (vGoodsIcon.IsSelected)
            {
                RemoveSelectedMaterial(vGoodsIcon);
                ShowPlusEffect();
            }
            else
            {
                if (GoodsManager.IsNeedJianDing(vGoodsIcon.GoodsDataObject))
                {
                    MessageBoxView.ShowTodayCheckStateMessageBox(ToayNoHintType.EquipAdvanceIdentify
                        , Global.GetLang("EquipJinJie_Text5")
                        ,delegate()
                        {
                            GameInstance.Game.RequesrCMD_GOODSDATA_IDENTIFY(vGoodsIcon.GoodsDataObject.Id);
                        });
                }
                else
                {
                    DeSelectMaterial();
                    vGoodsIcon.SetSelect(true);
                    AddSelectRisingStarMaterial(vGoodsIcon.GoodsDataObject);
                    OnSelectEquipItem(mAdvanceData.selectedEquipItemIndex);           
                    mRisingStarBtnEffect_Canvas.SetVisibility(true, false, false);
                }
            }
        }

        /// <summary>
        /// Empties the slot that holds this item, recomputes the preview, and switches the display
        /// back from the selected grid to the normal material panel.
        /// </summary>
        public void RemoveSelectedMaterial(QuadGoodsIcon vGoodsIcon)
        {
            vGoodsIcon.SetSelect(false);
            DeleteSelectRisingStarMaterial(vGoodsIcon.GoodsDataObject);
            OnSelectEquipItem(mAdvanceData.selectedEquipItemIndex);
            mRisingStarBtnEffect_Canvas.SetVisibility(false);
            mPnlMaterialNormal.SetVisibility(true);
            mRisingStarSelected_Grid.SetVisibility(false);
        }

        /// <summary>
        /// Counts the slots that hold goods, returning 0 for a null or empty slot list.
        /// </summary>
        private int GetSelectRisingStarMaterialAmount()
        {
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return 0;
            int mAmount = 0;
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject != null)
                    mAmount++;
            }
            return mAmount;
        }

        //将材料的Icon加到Grid中(已选的)
        private void AddSelectRisingStarMaterial(GoodsData vGoodsData)
        {
            // Empty slots are reset and restyled before the write, and SetGoodsData then runs on
            // every slot, so after the loop each slot shows vGoodsData. With no slots, the method
            // returns before touching the grid or panel visibility.
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return;
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject == null)
                {
                    m_SelectedStarMaterialIcon[i].Reset();
                    m_SelectedStarMaterialIcon[i].SetGoodsIconImageVisibility(true);
                    m_SelectedStarMaterialIcon[i].SetNeedMaskImageVisibility(UIVisibility.Hidden);
                    m_SelectedStarMaterialIcon[i].SetMinusBtnVisibility(false);
                    m_SelectedStarMaterialIcon[i].SetEffectVisibility(false);
                }
                m_SelectedStarMaterialIcon[i].SetGoodsData(vGoodsData);

            }
            mRisingStarSelected_Grid.SetVisibility(true);
            mPnlMaterialNormal.SetVisibility(false);
        }

        //新加材料到已选界面播放加号动画
        private void ShowPlusEffect()
        {
            // Turns the effect on for the slots left empty, for example after
            // RemoveSelectedMaterial has cleared one.
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return;
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject == null)
                {
                    m_SelectedStarMaterialIcon[i].SetEffectVisibility(true);
                }
            }
        }

        //删除已选材料
        private void DeleteSelectRisingStarMaterial(GoodsData vGoodsData)
        {
            // Matches on database Id rather than GoodsID and clears only the first matching slot,
            // showing the mask in place of the icon.
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return;
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject != null && m_SelectedStarMaterialIcon[i].GoodsDataObject.Id == vGoodsData.Id)
                {
                    m_SelectedStarMaterialIcon[i].SetSelect(false);
                    m_SelectedStarMaterialIcon[i].Reset();
                    m_SelectedStarMaterialIcon[i].SetGoodsIconImageVisibility(false);
                    m_SelectedStarMaterialIcon[i].SetNeedMaskImageVisibility(UIVisibility.Visible);
                    m_SelectedStarMaterialIcon[i].SetMinusBtnVisibility(false);
                    return;
                }
            }
        }

        private void SelectedRisingStarMaterialEnough()
        {
            // Sets m_IsRisingMaterialEnough to true only if every slot holds goods; the first
            // empty slot sets it false and stops the loop. For filled slots, it also sets
            // m_IsHighQuality once a GoodsQuality exceeds m_QualityLimit, and nothing in this
            // method sets that flag back to false. With no slots, neither flag changes.
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return;
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject == null)
                {
                    m_IsRisingMaterialEnough = false;
                    return;
                }
                else
                {
                    m_IsRisingMaterialEnough = true;
                    GoodVO mGoodData = FlatBufferVO<GoodVO>.Instance.GetData(m_SelectedStarMaterialIcon[i].GoodsDataObject.GoodsID);
                    if (mGoodData != null && !m_IsHighQuality)
                    {
                        if (mGoodData.GoodsQuality > m_QualityLimit)
                            m_IsHighQuality = true;
                    }
                }
            }
        }

        //通过材料的dbId获取GoodsIcon(背包中的)
        private QuadGoodsIcon GetGoodsIconById(long vDbId)
        {
            // Searches the bag icons by database Id and returns null when none matches or the list
            // is empty.
            if (m_AllStarMaterialIcon == null || m_AllStarMaterialIcon.Count == 0)
                return null;
            for (int i = 0; i < m_AllStarMaterialIcon.Count; i++)
            {
                if (m_AllStarMaterialIcon[i].GoodsDataObject.Id == vDbId)
                {
                    return m_AllStarMaterialIcon[i];
                }
            }
            return null;
        }

        //通过材料的dbId获取GoodsIcon(已选的)
        private QuadGoodsIcon GetStarMaterialGoodsIconById(long vDbId)
        {
            // Searches the selected slots, skipping empty ones. OnGenerateEntry uses it to mark
            // bag icons that are already chosen.
            if (m_SelectedStarMaterialIcon == null || m_SelectedStarMaterialIcon.Count == 0)
                return null;
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject != null && m_SelectedStarMaterialIcon[i].GoodsDataObject.Id == vDbId)
                {
                    return m_SelectedStarMaterialIcon[i];
                }
            }
            return null;
        }

        //点击去获取
        public void Access_ClickEvt()
        {
            // Without a main item, the goods way view opens for the default goods id from config;
            // with one, it opens for that item.
            GoodsData mSelectedGoodsData = mAdvanceData.mainGoodsData;
            if (mSelectedGoodsData == null)
            {
                int equipId = UnifiedConfig.SpecialPara.GetIntData("EquipJinglianDefaultGoodsID");
                GoodsGetWayView.Show(equipId);
                return;
            }
            Global.ShowGoodsWayView(mSelectedGoodsData, -1, null, true);
        }

        private void RisingStar_ClickEvt()
        {
            // With quick purchase checked and the materials short, the click tries to buy. It is
            // refused while the search countdown runs or while the currency is short. With a found
            // trade, it sends one purchase and locks selection, or does nothing if selection is
            // already locked. Without a found trade, it falls through to the normal material
            // checks below.
            if (!m_HasEnoughRisingStarMaterial && mQuickPurchase_Toggle.isChecked)
            {
                if (m_StartCountDown)
                {
                    Super.HintMainText("EquipJinJie_Text105");
                    return;
                }
                if (!m_AutomaticCurrencyIsEnough)
                {
                    Super.HintMainText("EquipForgeSys_CurrencyNotEnough");
                    return;
                }
                if(m_PurchaseTradeData != null)
                {
                    if (mCanChangeEquipSelected)
                    {
                        mCanChangeEquipSelected = false;
                        List<QuickBuyTradeInfoItem> mInfoList = new List<QuickBuyTradeInfoItem>();
                        mInfoList.Add(m_PurchaseTradeData);
                        mAdvanceModule.AutomaticPurchase_UpMsg(mInfoList, QuickTradeBuyType.EquipStarUp);
                    }
                    return;
                }
            }
            //材料为空
            SelectedRisingStarMaterialEnough();
            if (!m_IsRisingMaterialEnough)
            {
                Super.HintMainText("EquipJinJie_Text105");
                return;
            }
            List<long> mStarMaterialIdList = new List<long>();
            if (m_SelectedStarMaterialIcon != null && m_SelectedStarMaterialIcon.Count == 0)
                return;
            // Collects the database ids of the filled slots for the request.
            for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
            {
                if (m_SelectedStarMaterialIcon[i].GoodsDataObject != null)
                    mStarMaterialIdList.Add(m_SelectedStarMaterialIcon[i].GoodsDataObject.Id);
            }

            // Computes the stars the main item would reach, for the reminder text.
            // materialAddStarNum is the item's Forge_Star plus the first slot's Forge_Star plus 1,
            // and originalStarNum is that value capped by the suit's maximum. For star 3, a 2-star
            // material and maximum 10, the text shows 2 and 6; with maximum 5, the total of 6
            // exceeds it, so the other text shows 2 and 5. The reminder appears only when the
            // first slot's material has stars.
            bool IsStarGoodsData = false;
            int originalStarNum = 0;
            int materialStarNum = 0;
            int materialAddStarNum = 0;
            int maxStarNum = 0;
            if (mSelectedEquipItemData != null)
            {
                GoodVO mGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(mSelectedEquipItemData.GoodsID);
                if (mGoodVO != null)
                {
                    maxStarNum = EquipUpgradeVO.GetMaxStarNumBySuitId(mGoodVO.NewSuitID);
                    EquipUpgradeVO mEquipUpgradeVO = EquipUpgradeVO.GetVOBySuitId(mGoodVO.NewSuitID, mSelectedEquipItemData.Forge_Star);
                    if (mEquipUpgradeVO != null)
                        originalStarNum = mEquipUpgradeVO.NextStar;
                    if (m_SelectedStarMaterialIcon != null && m_SelectedStarMaterialIcon.Count > 0)
                    {
                        if (m_SelectedStarMaterialIcon[0].GoodsDataObject != null)
                        {
                            IsStarGoodsData = m_SelectedStarMaterialIcon[0].GoodsDataObject.Forge_Star > 0;
                            int materialStarNum1 = m_SelectedStarMaterialIcon[0].GoodsDataObject.Forge_Star;
                            materialStarNum = materialStarNum1;
                            materialAddStarNum = mSelectedEquipItemData.Forge_Star + materialStarNum1 + 1;
                            originalStarNum = Mathf.Min(maxStarNum, materialAddStarNum);
                        }
                    }
                }

            }
            string strRemind;
            if (materialAddStarNum <= maxStarNum)
            {
                strRemind = string.Format(Global.GetLang("EquipJinJie_Text109"), materialStarNum.ToString(), originalStarNum.ToString());
            }
            else
            {
                strRemind = string.Format(Global.GetLang("EquipJinJie_Text110"), materialStarNum.ToString(), maxStarNum.ToString());
            }
            {
                // High-quality materials add a confirmation before the star reminder. Each path
                // ends in NormalEquipRisingStar_UpMsg with 1, whereas AutomaticPurchaseResult
                // sends -1.
                if (m_IsHighQuality)
                {
                    MessageBoxView.ShowMessageBox(Global.GetLang("EquipJinJie_Text108")
                        , Global.GetLang("STR_101243")
                        , delegate (MessageBoxView messageBoxView)
                        {
                            messageBoxView.CloseWindow();
                        }
                        , Global.GetLang("STR_101244")
                        , delegate (MessageBoxView messageBoxView)
                        {
                            if (IsStarGoodsData)
                            {
                                MessageBoxView.ShowMessageBox(strRemind
                                , Global.GetLang("STR_101243")
                                , delegate (MessageBoxView messageBoxView1)
                                {
                                    messageBoxView1.CloseWindow();
                                }
                                , Global.GetLang("STR_101244")
                                , delegate (MessageBoxView messageBoxView1)
                                {
                                    mAdvanceModule.NormalEquipRisingStar_UpMsg(mSelectedEquipItemData.Id, mStarMaterialIdList, 1);
                                    messageBoxView1.CloseWindow();
                                }
                                , true
                                , -1
                                , null
                                , MessageBoxType.None
                                );
                            }
                            else
                            {
                                mAdvanceModule.NormalEquipRisingStar_UpMsg(mSelectedEquipItemData.Id, mStarMaterialIdList, 1);
                            }
                            messageBoxView.CloseWindow();
                        }
                        , true
                        , -1
                        , null
                        , MessageBoxType.None
                        );
                }
                else
                {
                    if (IsStarGoodsData)
                    {
                        MessageBoxView.ShowMessageBox(strRemind
                        , Global.GetLang("STR_101243")
                        , delegate (MessageBoxView messageBoxView)
                        {
                            messageBoxView.CloseWindow();
                        }
                        , Global.GetLang("STR_101244")
                        , delegate (MessageBoxView messageBoxView)
                        {
                            mAdvanceModule.NormalEquipRisingStar_UpMsg(mSelectedEquipItemData.Id, mStarMaterialIdList, 1);
                            messageBoxView.CloseWindow();
                        }
                        , true
                        , -1
                        , null
                        , MessageBoxType.None
                        );
                    }
                    else
                    {
                        mAdvanceModule.NormalEquipRisingStar_UpMsg(mSelectedEquipItemData.Id, mStarMaterialIdList, 1);
                    }
                    
                }
            }
            // Selection locks as soon as the prompts are opened, before the player confirms.
            // ResetChangeEquipBtn and AutomaticPurchaseResult unlock it again.
            mCanChangeEquipSelected = false;
        }

        /// <summary>
        /// Shows or hides the star jewel and stops its animation. With vShowAnimation, the jewel is
        /// shown and the animation plays once.
        /// </summary>
        private void SetPerStarIsLight(PrefabWidget vPrefab, bool vShowLight, bool vShowAnimation = false)
        {
            if (vPrefab == null)
                return;
            PrefabWidget mStarJewelPrefab = vPrefab.GetWidgetByName("Common_ShengXing") as PrefabWidget;
            if (mStarJewelPrefab != null)
            {
                mStarJewelPrefab.SetVisibility(vShowLight, false, false);
                vPrefab.PrefabStopUMGAnimationByName("keShengXingAnim");
            }
            if(vShowAnimation)
            {
                mStarJewelPrefab.SetVisibility(true, false, false);
                vPrefab.PlayUMGAnimationByName("keShengXingAnim", 0, 0, 0, 1, false);
            }
        }

        //进阶材料不足跳转到获得方式
        private void AccessEquip_Evt()
        {
            int mArchangelVOId = UnifiedConfig.SpecialPara.GetIntData("EquipJinglianDefaultGoodsID");
            GoodsGetWayView.Show(mArchangelVOId);
        }

        /// <summary>
        /// Completes a selection started by an identify request. Param[0] is the database id: the
        /// bag icon for it is selected, the local goods data is marked identified, and the item
        /// goes into the selected slots before the preview is recomputed. Nothing changes when no
        /// bag icon has that id.
        /// </summary>
        public void OnIdentifyGoodsDataEvent(EventObject obj)
        {
            DefaultEventObject mEvent = obj as DefaultEventObject;
            if (mEvent != null && mEvent.Param != null && mEvent.Param.Length > 0)
            {
                long mDbId = (long)mEvent.Param[0];
                GoodsData mGoodsData = GoodsManager.GetGoodsDataByDbID(mDbId);
                QuadGoodsIcon mQuadGoodsIcon = GetGoodsIconById(mDbId);
                if(mQuadGoodsIcon != null)
                {
                    DeSelectMaterial();
                    mQuadGoodsIcon.SetSelect(true);
                    if (mGoodsData != null)
                        mGoodsData.nIdentified = 1;
                    mQuadGoodsIcon.SetGoodsData(mGoodsData);
                    AddSelectRisingStarMaterial(mQuadGoodsIcon.GoodsDataObject);
                    mRisingStarBtnEffect_Canvas.SetVisibility(true, false, false);
                    OnSelectEquipItem(mAdvanceData.selectedEquipItemIndex);                    
                }
            }
        }

        /// <summary>
        /// Rising-star success callback. The matching list entry gets the new star count, the tips
        /// data is filled, and the tips window opens after NormalLevelupDelay; red dots are
        /// recomputed for each entry. equipItemIndex is updated for PlayStarAnimation. The saved
        /// star range and the cleared selected slots feed the animation steps below.
        /// </summary>
        private void NormalEquipRisingStarSuccess(long vMainGoodId, int vBeforeStarNum, int vBackStarNum)
        {
            mBeforeStarNum = vBeforeStarNum;
            mBackStarNum = vBackStarNum;
            for (int i = 0; i < mAdvanceEquipItemViewList.Count; i++)
            {
                if (mAdvanceEquipItemViewList[i].GetData().goodsData.Id == vMainGoodId)
                {
                    mAdvanceEquipItemViewList[i].GetData().goodsData.Forge_Star = vBackStarNum;
                    mAdvanceEquipItemViewList[i].RefreshStarNum();
                    AdvanceModule.m_ForgeTipsData.EquipGoodsData= mAdvanceEquipItemViewList[i].GetData().goodsData;
                    AdvanceModule.m_ForgeTipsData.IsShowStarAnimation = true;
                    AdvanceModule.m_ForgeTipsData.TitleContent = Global.GetLang("StarUpSuccesssText");
                    m_TabSetRedDotStatus?.Invoke();
                    UIHelper.DelayInvoke(AdvanceModule.NormalLevelupDelay, delegate (System.Object serder, EventArgs args)
                    {
                        EquipForgeHotfixGameInterface.OpenForgeLevelUpTips(AdvanceModule.m_ForgeTipsData);
                    });
                }
                bool mIsReddot = mAdvanceModule.DetectedRisingStarAndAdvanceRedDot(mAdvanceEquipItemViewList[i].GetData().goodsData);
                mAdvanceEquipItemViewList[i].SetRedPointVisibility(mIsReddot ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden);
            }
            List<GoodsData> allEquipGoodsList = BagUtil.GetSortedUsingEquipGoodsDataList();
            if (allEquipGoodsList != null && allEquipGoodsList.Count > 0)
            {
                GoodsData mGoodsData = allEquipGoodsList.Find(P => P.Id == vMainGoodId);
                if (mGoodsData != null)
                {
                    equipItemIndex = mAdvanceData.GetEquipItemIndexByGoodsData(mGoodsData);
                }
            }
            // After NormalRisingStarMaterialDelay, the same delay passed to the fly effect below,
            // the stars from vBeforeStarNum up to vBackStarNum - 1 are lit. Before 2 and after 5
            // light grid children 2, 3 and 4. The grid must have at least vBackStarNum children.
            UIHelper.DelayInvoke(AdvanceModule.NormalRisingStarMaterialDelay, delegate (System.Object serder, EventArgs args)
            {
                if (mLeftStar_Grid != null)
                {
                    int count = mLeftStar_Grid.GetChildCount();
                    if (count > 0 && count >= vBackStarNum)
                    {
                        for (int i = vBeforeStarNum; i < vBackStarNum; i++)
                        {
                            PrefabWidget mStarPrefab = mLeftStar_Grid.GetChildAt(i) as PrefabWidget;
                            if (mStarPrefab == null)
                                return;
                            PrefabWidget mStarJewelPrefab = mStarPrefab.GetWidgetByName("Common_ShengXing") as PrefabWidget;
                            if (mStarJewelPrefab != null)
                            {
                                mStarJewelPrefab.SetVisibility(true, false, false);
                            }
                        }
                    }
                }
            });

            PrefabWidget mStarWidget = null;
            if (mLeftStar_Grid != null)
            {
                int count = mLeftStar_Grid.GetChildCount();
                if (count > 0 && count >= vBackStarNum)
                {
                    mStarWidget = mLeftStar_Grid.GetChildAt(vBackStarNum - 1) as PrefabWidget;
                }
                
            }
            // Child vBackStarNum - 1, the last new star, is the fly target. Each selected slot
            // flies to it when animation is on and is then cleared. The purchase path turns the
            // animation off.
            if (m_SelectedStarMaterialIcon != null && m_SelectedStarMaterialIcon.Count > 0 && mStarWidget != null)
            {
                for (int i = 0; i < m_SelectedStarMaterialIcon.Count; i++)
                {
                    if (m_ShowMaterialAnimation)
                    {
                        UIFlyEffectUIView.OpenStar(m_SelectedStarMaterialIcon[i].MainWidget, mStarWidget, AdvanceModule.NormalRisingStarMaterialDelay, delegate ()
                        {
                        });
                    }
                    m_SelectedStarMaterialIcon[i].GoodsDataObject = null;
                }
            }
            mRisingStarBtnEffect_Canvas.SetVisibility(false, false, false);
        }

        /// <summary>
        /// Module callback that unlocks list selection and turns the material fly animation back on
        /// after AutomaticPurchaseResult turned it off.
        /// </summary>
        private void ResetChangeEquipBtn()
        {
            m_ShowMaterialAnimation = true;
            mCanChangeEquipSelected = true;
        }

        /// <summary>
        /// Runs on NormalEquipPlayStarAnimation. When equipItemIndex is in range, it reselects the
        /// current item, or the first one if the item is no longer listed, to refresh the preview.
        /// It then plays the star animation over the range saved by NormalEquipRisingStarSuccess
        /// and checks the quick purchase toggle.
        /// </summary>
        private void PlayStarAnimation(EventObject obj)
        {
            if (mAdvanceData.advanceEquipItemDataList.Count > equipItemIndex && equipItemIndex >= 0)
            {
                int index = mAdvanceData.GetEquipItemIndexByGoodsData(mSelectedEquipItemData);
                if (index >= 0)
                {
                    OnSelectEquipItem(index);
                }
                else
                {
                    OnSelectEquipItem(0);
                }
            }
            if(mLeftStar_Grid != null)
            {
                int count = mLeftStar_Grid.GetChildCount();
                if (count > 0 && count >= mBackStarNum)
                {
                    for (int i = mBeforeStarNum; i < mBackStarNum; i++)
                    {
                        PrefabWidget mStarPrefab = mLeftStar_Grid.GetChildAt(i) as PrefabWidget;
                        if (mStarPrefab == null)
                            return;
                        PrefabWidget mStarJewelPrefab = mStarPrefab.GetWidgetByName("Common_ShengXing") as PrefabWidget;
                        if (mStarJewelPrefab != null)
                        {
                            mStarJewelPrefab.PlayUMGAnimationByName("SXAnimation", 0f, 1, 0, 1, false);
                        }
                    }
                }
            }
            
            mQuickPurchase_Toggle.isChecked = true;
        }

        //升星快速购买配置
        private void SetNormalRisingStarQuickPurchase(GoodVO vGoodVo)
        {
            // Stops any countdown and replaces counsumeArray with the item's star-up cost ids.
            // mHaveCount counts bag equipment whose GoodsID is in that list: a count of zero shows
            // the quick purchase panel and marks the materials short, while one or more hides the
            // panel. Costs [A, B] and a bag with one B give 1, so the panel hides.
            m_StartCountDown = false;
            int mHaveCount = 0;
            if (counsumeArray != null)
            {
                counsumeArray.Clear();
            }
            List<GoodsData> mStarJewelGoodsDataList = BagUtil.GetBagEquipGoodsDataList();
            counsumeArray = new List<int>(vGoodVo.GetStartUpCostEquipArray());
            if (counsumeArray == null || counsumeArray.Count == 0)
                return;
            for (int i = 0; i < mStarJewelGoodsDataList.Count; i++)
            {
                if (!counsumeArray.Contains(mStarJewelGoodsDataList[i].GoodsID))
                    continue;
                mHaveCount++;
            }
            //非背包中没有此道具时强制显示，其他情况根据道具是否足够
            if (mHaveCount == 0)
            {
                mQuickPurchase_Canvas.SetVisibility(true, false, false);
                m_HasEnoughRisingStarMaterial = false;
            }
            else
            {
                mQuickPurchase_Canvas.SetVisibility(false, false, false);
                m_HasEnoughRisingStarMaterial = true;
            }
            ResetPurchaseUI();

        }
        #endregion

        #region 快速购买
        /// <summary>
        /// Returns the quick purchase controls to their unchecked state with the price hidden. It
        /// leaves m_PurchaseTradeData and the countdown flags unchanged.
        /// </summary>
        public void ResetPurchaseUI()
        {
            mQuickPurchase_Toggle.isChecked = false;
            mCurrencyIcon_Image.SetVisibility(false, false, false);
            mCurrencyAmount_Text.SetVisibility(false, false, false);
            mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_AutomaticPurchase");
        }

        /// <summary>
        /// Starts a fresh search cycle. Clearing m_ExecuteCountDown lets an empty result start the
        /// countdown again.
        /// </summary>
        public void RequestSeach()
        {
            m_ExecuteCountDown = false;
            ShiLiHotfixGameInterface.RequestAuctionGoodsInfo(2, counsumeArray.ToArray());
        }

        //开启倒计时或者刷新界面
        private void AutomaticPurchaseSearchResult(EventObject obj)
        {
            // The stored trade is cleared first, so a failed or empty search leaves nothing to
            // buy. ErrorCode 1 with an empty list starts the countdown on the first pass; after
            // the countdown has already run, it gives up, unchecks the toggle and shows a hint. A
            // non-empty list keeps its first entry and shows its price, in the normal text when
            // the balance of its money type covers the cost and in the red text otherwise.
            m_PurchaseTradeData = null;
            DefaultEventObject mEvent = (DefaultEventObject)obj;
            if (mEvent != null)
            {
                QuickBuyTradeInfoRsp mRsp = (QuickBuyTradeInfoRsp)mEvent.Param[0];
                if (mRsp == null)
                    return;
                if (mRsp.ErrorCode == 1)
                {
                    if ((mRsp.QucikBuyList == null) || (mRsp.QucikBuyList.Count == 0))
                    {
                        if (!m_ExecuteCountDown)
                        {
                            m_StartCountDown = true;
                            m_LeftTime = m_CountDownTotalTime;
                            m_CountDownStartTime = Time.milliseconds;
                        }
                        else
                        {
                            mQuickPurchase_Toggle.isChecked = false;
                            mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_AutomaticPurchase");
                            Super.HintMainText("EquipForgeSys_TradeNoMaterial");
                        }

                    }
                    else
                    {
                        mCurrencyIcon_Image.SetVisibility(true, false, false);
                        mCurrencyAmount_Text.SetVisibility(true, false, false);
                        m_PurchaseTradeData = mRsp.QucikBuyList[0];
                        if (m_PurchaseTradeData != null)
                        {
                            CoinVO mCoinVo = CoinVO.GetDataByMoneyType((MoneyTypes)m_PurchaseTradeData.CostMoneyType);
                            if (mCoinVo != null)
                            {
                                mCurrencyIcon_Image.SetSprite(mCoinVo.Image);
                            }
                            mAutomaticPurchase_Text.text = Global.GetLang("EquipForgeSys_BuyText");
                            long mHaveMoney = Global.GetMoneyByType((MoneyTypes)m_PurchaseTradeData.CostMoneyType);
                            if (mHaveMoney >= m_PurchaseTradeData.CostMoneyCount)
                            {
                                m_AutomaticCurrencyIsEnough = true;
                                mCurrencyAmount_Text.text = string.Format(Global.GetLang("EquipForgeSys_WhiteRemind"), Global.ToString_Region(m_PurchaseTradeData.CostMoneyCount));
                            }
                            else
                            {
                                m_AutomaticCurrencyIsEnough = false;
                                mCurrencyAmount_Text.text = string.Format(Global.GetLang("EquipForgeSys_RedRemind"), Global.ToString_Region(m_PurchaseTradeData.CostMoneyCount));
                            }
                        }
                    }
                }
            }
        }

        //快速购买结果
        private void AutomaticPurchaseResult(QuickBuyTradeRsp vPurchaseData)
        {
            // Selection unlocks first in every case. On success, the bought GoodsID is matched
            // against the owned copies, and the loop keeps the last one whose Using is not 1. That
            // copy is then sent as the rising-star material with -1, with the fly animation turned
            // off. Otherwise a dialog offers a new search, and accepting it checks the toggle and
            // requests again.
            mCanChangeEquipSelected = true;
            if (vPurchaseData != null && vPurchaseData.errorCode == 1 && vPurchaseData.tradeInfos != null && vPurchaseData.tradeInfos.Count > 0)
            {
                QuickBuyTradeData mTradeData = vPurchaseData.tradeInfos[0];
                if (mTradeData != null && mTradeData.GoodsID > 0)
                {
                    GoodsData mTargetData = null;
                    List<GoodsData> mAllTargetGood = GoodsManager.GetGoodsDataListByID(mTradeData.GoodsID);
                    if (mAllTargetGood != null && mAllTargetGood.Count > 0)
                    {
                        for (int i = 0; i < mAllTargetGood.Count; i++)
                        {
                            if (mAllTargetGood[i].Using != 1)
                                mTargetData = mAllTargetGood[i];
                        }
                    }
                    m_ShowMaterialAnimation = false;
                    List<long> mAllDbId = new List<long>();
                    if (mTargetData != null)
                    {
                        mAllDbId.Add(mTargetData.Id);
                        mAdvanceModule.NormalEquipRisingStar_UpMsg(mSelectedEquipItemData.Id, mAllDbId, -1);
                        ResetPurchaseUI();
                    }
                }
            }
            else
            {
                MessageBoxView.ShowMessageBox(Global.GetLang("EquipForgeSys_SearchAgain"), Global.GetLang("STR_101243"), delegate (MessageBoxView a)
                {
                    ResetChangeEquipBtn();
                    ResetPurchaseUI();
                    a.CloseWindow();
                }, Global.GetLang("STR_101244"), delegate (MessageBoxView a)
                {
                    ResetChangeEquipBtn();
                    ResetPurchaseUI();
                    mQuickPurchase_Toggle.isChecked = true;
                    ShiLiHotfixGameInterface.RequestAuctionGoodsInfo(2, counsumeArray.ToArray());
                    a.CloseWindow();
                }, true, -1, null, MessageBoxType.None);
            }
        }
        #endregion

        /// <summary>
        /// Display actor from LoadModel. LoadAllEquipmentModel attaches models to it at open and
        /// again after a level-up result.
        /// </summary>
        private GameObject peldatecAcotr = null;
        /// <summary>
        /// Widgets in list order. An entry's Index equals its position here, which matches
        /// mAdvanceData.selectedEquipItemIndex.
        /// </summary>
        List<AdvanceEquipItemWidget> mAdvanceEquipItemViewList = new List<AdvanceEquipItemWidget>();
        /// <summary>
        /// Goods of the selected list entry, set in OnSelectEquipItem and used as the rising-star
        /// and purchase target.
        /// </summary>
        GoodsData mSelectedEquipItemData = null;
        EquipUIShowActor EquipUIShowActorOld = null;
        EquipUIShowActor EquipUIShowActorNew = null;
        /// <summary>
        /// Item to preselect when the list is built. It is set from the open parameter, the guide,
        /// or a star-up or relife result.
        /// </summary>
        GoodsData defaultGoodsData = null;
        string m_StarPrefabPath = string.Empty;
        /// <summary>
        /// Whether the BindJinBi balance covers moneyCost. UpgradeStar_ClickEvt uses it to choose
        /// between a direct send and CostBindGoldCheck.
        /// </summary>
        bool m_CoinIsEnough = false;
        /// <summary>
        /// Set when the lock view closes and consumed by OnUpdate.
        /// </summary>
        bool bRefreshModel = false;
        /// <summary>
        /// Latch for SetModelPosition, false until both models have been placed.
        /// </summary>
        public bool UpdateGetSp = false;
        #region 进阶控件定义
        //原始道具栏
        public CanvasPanel mZhuoYueAdvanceCanvasPanel = null;
        public QuadGoodsIcon mMainGoodsIcon = null;

        public QuadGoodsIcon mResultGoodsIcon = null;
        public TextBlock mOldSuitIdTextBlock = null;
        public TextBlock mNewSuitIdTextBlock = null;
        private QuadGoodsIcon archangelMaterial = null;
        public TMImage mCostImage = null;
        public TextBlock mCostTextBlock = null;
        public TMButton mAdvanceButton = null;
        public TextBlock mInfoTextBlock = null;

        public ScrollBox mLeftAttrScroll = null;
        public ScrollBox mRightAttrScroll = null;

        public TextBlock m_EquipmentName1 = null;
        public TextBlock m_EquipmentName2 = null;
        //空白所需
        TMButton DeleteGoodsData = null;
        CanvasPanel ZhuoYueCanvasPanel_Kong = null;
        //装备显示等
        TMImage TMImage_New = null;
        TMImage TMImage_Old = null;
        PrefabWidget mEffectPrefab = null;       
        HorizontalBox mTabs_Horizontal = null;
        //全局的空控件
        private CanvasPanel mNormalEmpty_Canvas = null;
        private CanvasPanel mArchangelEmpty_Canvas = null;
        private PrefabWidget mEmptyPrefab = null;
        private TextBlock mRightEmpty_Text = null;
        private TextBlock mFront_Text = null;
        private TextBlock mBack_Text = null;
        //全局的下栏（神器培养）
        private CanvasPanel mAdvanceBottom_Canvas = null;
        private CanvasPanel mArchangelBottom_Canvas = null;
        private TMButton mUpgradeStar_Btn = null;
        private RichTextBlock mExchangeName_Text = null;
        private TMTextBlock mExchangeAmount_Text = null;
        private TMTextBlock mSuitEffectHint_Text = null;
        private TMTextBlock mSuitName_Text = null;
        private TMButton mSuitEffect_Btn = null;
        TextBlock mSuitNameFront_Text = null;
        TextBlock mSuitNameBack_Text = null;
        private TMButton mGetArchangel_Btn = null;
        private TMTextBlock mAdvanceDesc_Text = null;
        private TMButton mReLife_Btn = null;

        //神器升星
        private TMGridCanvasPanel mLeftStar_Grid = null;
        private TMGridCanvasPanel mRightStar_Grid = null;

        private CanvasPanel mGradeUpRemind_Canvas = null;

        private CanvasPanel mRisingStarRemind_Canvas = null;
        private CanvasPanel mRisingStarBottom_Canvas = null;
        private TMRichTextBlock mRisingStarRemind_Text = null;
        private PrefabWidget mAdvanceMaterialIcon_Prefab = null;
        private TextBlock mAdvanceCurrencyAmount_Text = null;    //升阶消耗的货币数量
        private TMGridCanvasPanel mRisingStarSelected_Grid = null;
        private TMButton mRisingStar_Btn = null;
    
        private CanvasPanel mNormalBottom_Canvas = null;
        private CanvasPanel mRightAdvanceTitle_Canvas = null;
        private CanvasPanel mStarGrid_Canvas = null;
        private CanvasPanel mArrowIcon_Canvas = null;
        private CanvasPanel mRisingStarBtnEffect_Canvas = null;
        private CanvasPanel mAdvanceBtnEffect_Canvas = null;
        private CanvasPanel mArchangelBtnEffect_Canvas = null;

        private HorizontalBox mAdvanceMaterial_Horizontal = null;   //材料
        private CanvasPanel mPnlMaterialNormal = null;              //选择材料
        private TMImage mImgMaterialNormal = null;
        private PrefabWidget mReddotMaterialNormal = null;

        private CanvasPanel mPnlAdvanceCondition = null;    //进阶置灰条件
        private VerticalBox mBoxAdvanceCondition = null;

        private CanvasPanel mQuickPurchase_Canvas = null;
        private Toggle mQuickPurchase_Toggle = null;
        private RichTextBlock mAutomaticPurchase_Text = null;

        private TMImage mCurrencyIcon_Image = null;
        private RichTextBlock mCurrencyAmount_Text = null;

        private TMButton mHelpBtn = null;
        #endregion

        #region 进阶变量
        private AdvanceModule mAdvanceModule = null;
        private AdvanceData mAdvanceData = null;
        private PeldaTecAnimationController m_peldatecCtrl = null;
        //升星。材料进化等通用属性
        //-------------------------
        private ScrollBox mEquipScrollBox = null;//左侧装备列表
        private const int EXCELLENT_PROPERTY_COUNT = 6;//卓越属性数量
        public TMImage mArchangelCurrency_Image = null;
        public TextBlock mArchangelCurrency_Text = null;

        private List<TabInfo> m_AllTabsForList = new List<TabInfo>();

        /// <summary>
        /// Cleared after a star-up, rising-star or purchase request is sent and set again by the
        /// unlocking callback. List clicks and the star-up button are ignored in between.
        /// </summary>
        private bool mCanChangeEquipSelected = true;

        /// <summary>
        /// Multicast delegates filled by CreatePerTabItem. They are null until a tab exists, which
        /// is why callers use ?.Invoke.
        /// </summary>
        private Action m_TabSetNormalStaus = null;
        private Action m_TabSetRedDotStatus = null;

        private SystemUIView systemUI = null;

        //神器升星相关变量定义
        //---------------------------
        private List<QuadGoodsIcon> m_AllStarMaterialIcon = new List<QuadGoodsIcon>();
        /// <summary>
        /// Selected-material slots. An empty slot has a null GoodsDataObject.
        /// </summary>
        private List<QuadGoodsIcon> m_SelectedStarMaterialIcon = new List<QuadGoodsIcon>();
        private List<GoodsData> bagEquipGoodsDataList = new List<GoodsData>();
        private int m_NeedMaterialAmount = 0;
        /// <summary>
        /// Icons per row in OnGenerateEntry. The row prefab needs children named Icon1 up to this
        /// count.
        /// </summary>
        private int mTheNumberOfRows = 4;

        private bool m_IsRisingMaterialEnough = false;

        /// <summary>
        /// Set by SelectedRisingStarMaterialEnough when a selected material's quality exceeds
        /// m_QualityLimit. It adds a confirmation in RisingStar_ClickEvt.
        /// </summary>
        private bool m_IsHighQuality = false;
        private int m_QualityLimit = 0;
        /// <summary>
        /// Star range saved by NormalEquipRisingStarSuccess for PlayStarAnimation to replay.
        /// </summary>
        private int mBeforeStarNum = 0;          
        private int mBackStarNum = 0;
        /// <summary>
        /// List index of the last upgraded item, checked against the list size in
        /// PlayStarAnimation.
        /// </summary>
        private int equipItemIndex = 0;
        /// <summary>
        /// True when the bag holds at least one star-up cost item. False makes RisingStar_ClickEvt
        /// try quick purchase when the toggle is on.
        /// </summary>
        private bool m_HasEnoughRisingStarMaterial = false;
        #endregion

        #region 快速购买
        /// <summary>
        /// Star-up cost GoodsIDs, sent with each auction search.
        /// </summary>
        private List<int> counsumeArray = null;
        //开始倒计时
        private bool m_StartCountDown = false;
        //倒计时总时间
        private int m_CountDownTotalTime = 0;
        //倒计时开始时间
        private float m_CountDownStartTime = 0f;
        /// <summary>
        /// True after the countdown has run once, so a second empty search ends the retry.
        /// </summary>
        private bool m_ExecuteCountDown = false;
        //剩余秒数
        private float m_LeftTime = 0f;
        //货币是否足够
        private bool m_AutomaticCurrencyIsEnough = false;
        /// <summary>
        /// First trade from the latest successful search, or null when there is nothing to buy.
        /// </summary>
        private QuickBuyTradeInfoItem m_PurchaseTradeData = null;
        #endregion

        /// <summary>
        /// Whether selected materials fly to the star on success. The purchase path turns it off
        /// and ResetChangeEquipBtn turns it back on.
        /// </summary>
        private bool m_ShowMaterialAnimation = true;
    }
}
