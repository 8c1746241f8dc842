/*
 * Shows an equipment item's current excellent attributes on the left and washed candidate
 * attributes on the right, and lets the player move one candidate into a chosen left slot. OnOpen
 * reads the item's dbid and both attribute dictionaries, then Init builds one property group per
 * side, sorting candidates by combat power, and SetSelectedState preselects the best replaceable
 * pair or, when none is left, disables replacing and sets mAllIncludeAndMoreThan. Picking a right
 * item runs OnSelectedExecute to refresh the left side. Replacing sends a wash request, and the
 * AdvanceXiLianUpdate event then rebuilds both sides from the item's refreshed data or closes the
 * window when no candidates remain. Close and Finish send the wash-finish request depending on
 * mAllIncludeAndMoreThan.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using Server;
    using Server.Data;
    using System;
    using System.Collections.Generic;
    using PELLAREX;

    /// <summary>
    /// 卓越属性手动替换界面
    /// </summary>
    public class AdvanceZhuoYuePropManualReplaceUIView : UIView
    {
        /// <summary>
        /// Item being washed, looked up from mainDbId and passed to both property groups and to the
        /// combat power sort; it stays null when no parameters arrive or no item matches the dbid.
        /// </summary>
        private GoodsData mainGoodsData = null;

        //关闭按钮
        private TMButton m_Close;

        //完成按钮
        private TMButton mTMButton_WanCheng;

        //替换按钮
        private TMButton mTMButton_TiHuan;

        //装备卓越属性
        private VerticalBox mVertBox_zuo;

        //装备专属属性
        private int mExclusiveId = 0;

        //左侧专属属性
        private VerticalBox mExclusiveLeft;

        //右侧专属属性
        private VerticalBox mExclusiveRight;

        //随机选出的卓越属性
        private VerticalBox mVertBox_You;

        //箭头图片
        private TMImage TMImage_JianTou;

        /// <summary>
        /// Number of slots shown on the left: 5 unless EquipUpgradeVO gives a value for the item's
        /// goods id and forge star.
        /// </summary>
        private int MaxExcellentAttrNum;

        /// <summary>
        /// True when no candidate can improve the left side. SetSelectedState sets it when every
        /// right attribute exists on the left with a larger value, or when no right item ends up
        /// with a visible select icon. It decides whether Close and Finish send the wash-finish
        /// request without asking.
        /// </summary>
        private bool mAllIncludeAndMoreThan = false;

        private TMRichTextBlock mTMRichText_TiShi;

        /// <summary>
        /// Rebuilt on every Init call; its CurrentSelectItemWidget is the slot a replacement
        /// overwrites.
        /// </summary>
        private AdvanceZhuoYuePropertyGroup leftPropertyGroup;

        /// <summary>
        /// Also rebuilt on each Init; its selection callback is OnSelectedExecute.
        /// </summary>
        private AdvanceZhuoYuePropertyGroup rightPropertyGroup;

        public long mainDbId;
        public GoodVO mainGoodVo;

        /// <summary>
        /// InitComponent must run first, because the tip text, the four boxes and the buttons it
        /// fetches are used by the rest of OnOpen and by Init. Parameters are read as dbid, old
        /// dictionary, new dictionary, the order Show passes them in.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();
            InitComponent();

            // Subscribes to wash results so a completed replacement rebuilds the lists without
            // reopening the window.
            RegisterUIEvent(EventType.AdvanceXiLianUpdate, OnAdvanceXiLianUpdateUI);

            //绑定卓越属性的数量
            MaxExcellentAttrNum = 5;
            // Leaves mExclusiveId at 0 when the key is absent, which makes InitExclusiveAttribute
            // add nothing.
            Global.Data.roleData.RoleCommonUseIntPamams.TryGetValue(72, out mExclusiveId);

            Dictionary<long, double> oldDictProperty = null;
            Dictionary<long, double> newDictProperty = null;
            if (parameters != null && parameters.Length > 1)
            {
                mainDbId = (long)parameters[0];
                oldDictProperty = parameters[1] as Dictionary<long, double>;
                newDictProperty = parameters[2] as Dictionary<long, double>;

                mainGoodsData = AdvanceModule.GetGoodsDataById(mainDbId);
                if (mainGoodsData != null)
                {
                    // Overrides the default slot count with the configured maximum for this goods
                    // id and forge star.
                    MaxExcellentAttrNum = EquipUpgradeVO.GetMaxExcellentAttrNum(
                        mainGoodsData.GoodsID, mainGoodsData.Forge_Star);
                    mainGoodVo = FlatBufferVO<GoodVO>.Instance.GetData(mainGoodsData.GoodsID);
                    // The tip is only considered for goods with JingLianGuaDianTeXiao set, and is
                    // then shown when WhetherShowOrangeMax returns false.
                    if (mainGoodVo != null && !string.IsNullOrEmpty(mainGoodVo.JingLianGuaDianTeXiao))
                    {
                        mTMRichText_TiShi.SetVisibility(
                        !AdvanceModule.WhetherShowOrangeMax(mainGoodsData, mainGoodVo), false, false);
                    }
                }
            }

            //初始化专属属性
            InitExclusiveAttribute();
            //具体初始化卓越属性
            Init(oldDictProperty, newDictProperty);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/Advance/ShuXingTiHuan";
        }

        //装备替换推送
        public void OnAdvanceXiLianUpdateUI(EventObject eventObject)
        {
            // Events that are not a DefaultEventObject, or that carry no parameters, are ignored;
            // the first parameter is cast to the SCEquipExcellenceWash result.
            DefaultEventObject tmpEventObject = eventObject as DefaultEventObject;
            if (tmpEventObject != null)
            {
                object[] tmpParam = tmpEventObject.Param;
                if (tmpParam != null && tmpParam.Length != 0)
                {
                    SCEquipExcellenceWash equipExcellenceWash = (SCEquipExcellenceWash)tmpParam[0];
                    // Reads the item again instead of using mainGoodsData, so the lists reflect
                    // its current state; ExcellenceDic_Wash supplies the remaining candidates and
                    // ExcellenceDic the left side.
                    GoodsData tmpGoodsData = AdvanceModule.GetGoodsDataById(equipExcellenceWash.dbid);
                    Dictionary<long, double> tmpDictNew = tmpGoodsData != null ? tmpGoodsData.ExcellenceDic_Wash : null;
                    if (tmpGoodsData != null && tmpDictNew != null && tmpDictNew.Count > 0)
                    {
                        // The right selection must be captured before Init replaces both groups.
                        // When nothing is selected it stays 0, and the lookup below then matches a
                        // left item whose AttributeType is 0, if any.
                        int SelectedItem = 0;
                        if (rightPropertyGroup != null && rightPropertyGroup.CurrentSelectItemWidget != null)
                            SelectedItem = rightPropertyGroup.CurrentSelectItemWidget.AttributeType;

                        Init(tmpGoodsData.ExcellenceDic, tmpDictNew);

                        if (leftPropertyGroup != null && leftPropertyGroup.listItemWidget != null)
                        {
                            // Plays the replace animation on the left slot whose attribute type
                            // matches the candidate that was selected.
                            AdvanceZhuoYuePropertyItemWidget tmpWidget = GetLeftLastSelectedItem(leftPropertyGroup.listItemWidget, SelectedItem);
                            if (tmpWidget != null)
                                tmpWidget.PlayReplaceEffect();
                        }
                    }
                    else
                    {
                        // No candidates left: listeners are told to clear the new attributes for
                        // this item and that the window closes with the cleared flag set, then it
                        // closes.
                        UIEventCenter.Instance.Execute(EventType.ClearNewAttr, mainDbId);
                        UIEventCenter.Instance.Execute(EventType.RefineReplaceUIClose, true);
                        CloseWindow();
                    }
                }
            }
        }

        /// <summary>
        /// 初始化卓越属性
        /// </summary>
        /// <param name="dictOldProperty"></param>
        /// <param name="dictNewProperty"></param>
        public void Init(Dictionary<long, double> dictOldProperty, Dictionary<long, double> dictNewProperty)
        {
            // Each call builds fresh groups over the same boxes. The left group is capped at
            // MaxExcellentAttrNum items and marked as the left side; the right group gets -1 and
            // the right flag, with candidates in descending combat power order.
            leftPropertyGroup = new AdvanceZhuoYuePropertyGroup(mVertBox_zuo);
            leftPropertyGroup.SetListData(dictOldProperty, mainGoodsData, MaxExcellentAttrNum, false);

            rightPropertyGroup = new AdvanceZhuoYuePropertyGroup(mVertBox_You);
            rightPropertyGroup.OnSelectedExecute_Dgt = OnSelectedExecute;

            //以战斗力大小排序
            Dictionary<long, double> sortedRightDict = GetAttributeCombatPower(dictNewProperty, mainGoodsData);

            rightPropertyGroup.SetListData(sortedRightDict, mainGoodsData, -1, true);
            rightPropertyGroup.SetRightMaskVisibility();

            // The arrow image appears only with more than 6 candidates: 7 candidates show it, 6 do
            // not.
            if (dictNewProperty != null && dictNewProperty.Count > 6)
            {
                TMImage_JianTou.SetVisibility(true, false, false);
            }
            else
            {
                TMImage_JianTou.SetVisibility(false, false, false);
            }

            // Preselection must run last, because it compares widgets of both freshly built
            // groups.
            SetSelectedState();
        }

        #region 卓越属性操作
        /// <summary>
        /// Picks at most one pair to preselect, walking right items from the highest combat power
        /// down. A candidate missing on the left is selected on the right alone; one whose left
        /// counterpart is lower is selected on both sides; one whose counterpart is equal or higher
        /// is deselected. Example: left A=10, B=5 and right sorted A=8, B=7, C=3: A is deselected,
        /// B is selected on both sides, and C is skipped because a pick already exists.
        /// </summary>
        private void SetSelectedState()
        {
            // Reset first so an empty right list leaves the flag false; those early returns also
            // skip SetLeftArrorIcon.
            mAllIncludeAndMoreThan = false;
            if (rightPropertyGroup == null)
                return;
            if (rightPropertyGroup.listItemWidget == null || rightPropertyGroup.listItemWidget.Count == 0)
                return;
            mAllIncludeAndMoreThan = WhetherLeftAllIncludeRightAndMoreThan();
            bool bRightSelected = false;//右边的属性有没有被选中
            if (mAllIncludeAndMoreThan)
            {
                // Every candidate is already beaten on the left, so nothing is selected and the
                // replace button is disabled.
                HideLeftAndRightSeletIcon();
            }
            else
            {
                for (int i = 0; i < rightPropertyGroup.listItemWidget.Count; i++)//因为排过序 所以按编号取出就是战力最高的那个
                {
                    AdvanceZhuoYuePropertyItemWidget rightItemWidget = rightPropertyGroup.listItemWidget[i];
                    if (rightItemWidget == null)
                    {
                        break;
                    }
                    bool bIncludeAndMoreThan = false;
                    int bMoreThan = 0;
                    bIncludeAndMoreThan = WhetherIncludeLeft(rightItemWidget.AttributeType, rightItemWidget.Value, out bMoreThan);
                    if (!bIncludeAndMoreThan)
                    {
                        if (!bRightSelected)
                        {
                            SetSelectedIcon(rightPropertyGroup.listItemWidget, rightItemWidget.AttributeType);
                            bRightSelected = true;
                        }
                    }
                    else
                    {
                        if (bMoreThan == -1)
                        {
                            if (!bRightSelected)
                            {
                                SetSelectedIcon(rightPropertyGroup.listItemWidget, rightItemWidget.AttributeType);

                                if (i == 0)//防止改变最先的卓越属性不能顶成最大的卓越属性状态出现两个高亮图片
                                {
                                    HideAllItemSelectIcon(leftPropertyGroup.listItemWidget);
                                }

                                SetSelectedIcon(leftPropertyGroup.listItemWidget, rightItemWidget.AttributeType);
                                bRightSelected = true;
                            }
                        }
                        else if (bMoreThan == 1 || bMoreThan == 0)
                        {
                            // Candidates no better than the current left value are cleared so they
                            // cannot become the preselected pick.
                            rightItemWidget.SetIsSelectItem(false);
                            rightItemWidget.SetSelectIconVisibility(false);
                            if (rightPropertyGroup.listItemWidget.Count > i)
                            {
                                rightItemWidget = rightPropertyGroup.listItemWidget[i];
                            }
                            else
                                break;
                        }
                    }
                }
            }

            if (!mAllIncludeAndMoreThan)
            {
                // If after the walk no right item shows its select icon, for example when every
                // candidate has a left counterpart with an equal or higher value, the view falls
                // back to the no-more-attributes state and sets the flag, so Close and Finish send
                // the finish request.
                bool bHave = true;
                for (int i = 0; i < rightPropertyGroup.listItemWidget.Count; i++)
                {
                    if (rightPropertyGroup.listItemWidget[i].WhetherShowSelectIcon)
                    {
                        bHave = false;
                        break;
                    }
                }

                if (bHave)
                {
                    HideLeftAndRightSeletIcon();
                    mAllIncludeAndMoreThan = true;
                }
            }
            // Runs on every path past the early returns and hides left arrows except on items that
            // show a select icon.
            SetLeftArrorIcon();
        }

        private void SetLeftArrorIcon()
        {
            if (leftPropertyGroup != null && leftPropertyGroup.listItemWidget != null && leftPropertyGroup.listItemWidget.Count > 0)
            {
                for (int i = 0; i < leftPropertyGroup.listItemWidget.Count; i++)
                {
                    leftPropertyGroup.listItemWidget[i].SetArrowIconVisibility();
                }
            }
        }

        /// <summary>
        /// Applies the same comparison as SetSelectedState, but only to the item the player just
        /// picked.
        /// </summary>
        private void RefreshLeftWhenClickRight(AdvanceZhuoYuePropertyItemWidget rightItemWidget)
        {
            if (rightItemWidget == null)
                return;
            bool bIncludeAndMoreThan = false;
            int bMoreThan = 0;
            bIncludeAndMoreThan = WhetherIncludeLeft(rightItemWidget.AttributeType, rightItemWidget.Value, out bMoreThan);
            if (!bIncludeAndMoreThan)
            {
                // With bShow true this makes the select icon visible on every left item and clears
                // their selected state, so any left slot can take the new attribute type; the
                // power icons then compare against the picked candidate.
                HideAllItemSelectIcon(leftPropertyGroup.listItemWidget, true);
                leftPropertyGroup.SetLeftCombatPowerIcon(rightPropertyGroup.CurrentSelectItemWidget);
            }
            else
            {
                if (bMoreThan == -1)
                {
                    // The left counterpart is lower, so only that slot, matched by attribute type,
                    // is offered as the target.
                    HideAllItemSelectIcon(leftPropertyGroup.listItemWidget);
                    SetSelectedIcon(leftPropertyGroup.listItemWidget, rightItemWidget.AttributeType);
                }
                else if (bMoreThan == 1 || bMoreThan == 0)
                {
                    // The left counterpart is equal or higher, so the pick on the right item is
                    // undone.
                    rightItemWidget.SetIsSelectItem(false);
                    rightItemWidget.SetSelectIconVisibility(false);
                }
            }
        }

        /// <summary>
        /// 左右属性不能替换了，隐藏全部选中图标
        /// </summary>
        public void HideLeftAndRightSeletIcon()
        {
            // Used whenever no candidate can improve the left side: clears both sides, shows the
            // NoMoreExcellentAttributes hint and disables the replace button.
            HideAllItemSelectIcon(rightPropertyGroup.listItemWidget);
            HideAllItemSelectIcon(leftPropertyGroup.listItemWidget);
            Super.HintMainText("NoMoreExcellentAttributes", false, false);
            mTMButton_TiHuan.enabled = false;
        }

        /// <summary>
        /// Sets every item's select icon to bShow. Only when showing does it also clear the
        /// selected state, so hiding leaves WhetherSelected as it was.
        /// </summary>
        private void HideAllItemSelectIcon(List<AdvanceZhuoYuePropertyItemWidget> vAllItemForList, bool bShow = false)
        {
            if (vAllItemForList != null && vAllItemForList.Count > 0)
            {
                for (int i = 0; i < vAllItemForList.Count; i++)
                {
                    vAllItemForList[i].SetSelectIconVisibility(bShow);
                    if (bShow)
                    {
                        vAllItemForList[i].SetIsSelectItem(false);
                    }
                }
            }
        }

        /// <summary>
        /// Every item with the given attribute type shows its icon and goes through onSelectItem
        /// with true, the same callback a click invokes, so the owning group's selection handling
        /// runs.
        /// </summary>
        private void SetSelectedIcon(List<AdvanceZhuoYuePropertyItemWidget> vAllItemForList, long vAttributeId)
        {
            if (vAllItemForList == null || vAllItemForList.Count == 0)
                return;
            for (int i = 0; i < vAllItemForList.Count; i++)
            {
                if (vAllItemForList[i].AttributeType == vAttributeId)
                {
                    vAllItemForList[i].SetSelectIconVisibility(true);
                    vAllItemForList[i].onSelectItem(vAllItemForList[i], true);
                }
            }
        }

        /// <summary>
        /// Returns the first item with the given attribute type, or null when none matches or the
        /// list is empty.
        /// </summary>
        private AdvanceZhuoYuePropertyItemWidget GetLeftLastSelectedItem(List<AdvanceZhuoYuePropertyItemWidget> vAllItemForList, long vAttributeId)
        {
            if (vAllItemForList == null || vAllItemForList.Count == 0)
                return null;
            for (int i = 0; i < vAllItemForList.Count; i++)
            {
                if (vAllItemForList[i].AttributeType == vAttributeId)
                {
                    return vAllItemForList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// True only when the right list is non-empty and every candidate's attribute type exists
        /// on the left with a strictly larger left value; one equal or missing match returns false.
        /// Example: right A=8 against left A=10 gives true, against left A=8 gives false.
        /// </summary>
        private bool WhetherLeftAllIncludeRightAndMoreThan()
        {
            bool bIncludeAndMore = false;
            if (rightPropertyGroup == null)
                return bIncludeAndMore;
            else if (rightPropertyGroup.listItemWidget == null || rightPropertyGroup.listItemWidget.Count == 0)
                return bIncludeAndMore;
            else
            {
                foreach (AdvanceZhuoYuePropertyItemWidget rightItemWidget in rightPropertyGroup.listItemWidget)
                {
                    bool bIncludeAndMoreThan = false;
                    int bMoreThan = 0;
                    bIncludeAndMoreThan = WhetherIncludeLeft(rightItemWidget.AttributeType, rightItemWidget.Value, out bMoreThan);
                    if (bIncludeAndMoreThan && bMoreThan == 1)
                    {
                        bIncludeAndMore = true;
                    }
                    else
                    {
                        bIncludeAndMore = false;
                        break;
                    }
                }

                return bIncludeAndMore;
            }
        }

        /// <summary>
        /// Searches left items by attribute type, not by key, and reports on the first match
        /// through bMoreThan: 1 when the left value is larger, 0 when equal, -1 when smaller.
        /// Returns false with bMoreThan 0 when nothing matches or the left side is empty.
        /// </summary>
        private bool WhetherIncludeLeft(long vAttributeId, double vAttributeValue, out int bMoreThan)
        {
            bMoreThan = 0;
            if (!(leftPropertyGroup != null && leftPropertyGroup.listItemWidget != null) ||
                leftPropertyGroup.listItemWidget.Count == 0)
                return false;
            else
            {
                bool bHave = false;
                foreach (AdvanceZhuoYuePropertyItemWidget leftItemWidget in leftPropertyGroup.listItemWidget)
                {
                    if (leftItemWidget.AttributeType == vAttributeId)
                    {
                        bHave = true;
                        if (leftItemWidget.Value > vAttributeValue)
                            bMoreThan = 1;
                        else if (leftItemWidget.Value == vAttributeValue)
                            bMoreThan = 0;
                        else
                            bMoreThan = -1;
                        break;
                    }
                }
                return bHave;
            }
        }
        #endregion

        /// <summary>
        /// 对属性按战斗力排序
        /// </summary>
        /// <param name="vAttributeForDic"></param>
        /// <param name="vGoodsData"></param>
        private Dictionary<long, double> GetAttributeCombatPower(Dictionary<long, double> vAttributeForDic, GoodsData vGoodsData)
        {
            // Returns an empty dictionary when the goods data or the input is null or empty, so
            // the right list then has no items.
            if (!(vGoodsData != null && vAttributeForDic != null)
                || vAttributeForDic.Count == 0)
                return new Dictionary<long, double>();

            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(vGoodsData.GoodsID);

            List<AttributeCombatPower> attrCombatPowerList = new List<AttributeCombatPower>();
            Dictionary<long, double>.Enumerator enumerator = vAttributeForDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Entries without an ExcellentPropVO are dropped here and so never appear on the
                // right.
                ExcellentPropVO excellentPropVO = ExcellentPropTable.GetExcellentPropVO(
                    goodVO.NewSuitID, GoodsManager.GetIDByStoreKey(enumerator.Current.Key), vGoodsData.ExcellenceInfo);

                if (excellentPropVO != null)
                {
                    // Power is derived from the config key, the attribute type and the candidate's
                    // value.
                    int nPower = ExcellentAttrLvVO.GetCombatPowerByAttributeTypeAndKey(
                   excellentPropVO.ExcellentPropKey, excellentPropVO.AttrType, enumerator.Current.Value);

                    AttributeCombatPower attributeCombatPower = new AttributeCombatPower();
                    attributeCombatPower.AttributeId = enumerator.Current.Key;
                    attributeCombatPower.AttributeValue = enumerator.Current.Value;
                    attributeCombatPower.CombatPower = nPower;
                    attrCombatPowerList.Add(attributeCombatPower);
                }
            }
            enumerator.Dispose();

            //排序并存放排序后的consumeProp
            attrCombatPowerList.Sort(CombatPowerSort);
            // Entries are inserted highest power first, and that order survives only through the
            // dictionary's enumeration order. List.Sort is not stable, so candidates of equal
            // power have no fixed order.
            Dictionary<long, double> sortedConsumeProp = new Dictionary<long, double>();
            if (attrCombatPowerList.Count > 0)
            {
                for (int i = 0; i < attrCombatPowerList.Count; i++)
                {
                    sortedConsumeProp[attrCombatPowerList[i].AttributeId] = attrCombatPowerList[i].AttributeValue;
                }
            }
            return sortedConsumeProp;
        }

        /// <summary>
        /// Descending comparer, so the higher power sorts first. Example: a=80 and b=120 returns 1,
        /// which places 120 before 80.
        /// </summary>
        public int CombatPowerSort(AttributeCombatPower a, AttributeCombatPower b)
        {
            if (a.CombatPower < b.CombatPower)
            {
                return 1;
            }
            else if (a.CombatPower > b.CombatPower)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Runs after a right item is picked: drops the current left pick, updates the left power
        /// icons against the new candidate, then decides which left slots are offered.
        /// </summary>
        private void OnSelectedExecute()
        {
            leftPropertyGroup.SetCurrectSelectedItemNull();
            leftPropertyGroup.SetLeftCombatPowerIcon(rightPropertyGroup.CurrentSelectItemWidget);
            RefreshLeftWhenClickRight(rightPropertyGroup.CurrentSelectItemWidget);
        }
        #region 脚本工具生成的代码
        public void InitComponent()
        {
            // Looks up each widget by name in the loaded window. The four boxes are cleared so the
            // groups and exclusive rows start from empty containers. The tip text is set from
            // language data and hidden until OnOpen decides whether to show it.
            m_Close = mMainWindow.GetWidgetByName("_Close") as TMButton;
            m_Close.OnClick = OnClickCloseBtn;
            mTMButton_WanCheng = mMainWindow.GetWidgetByName("TMButton_WanCheng") as TMButton;
            mTMButton_WanCheng.OnClick = OnClickWanChengBtn;
            mTMButton_TiHuan = mMainWindow.GetWidgetByName("TMButton_TiHuan") as TMButton;
            mTMButton_TiHuan.OnClick = OnClickTiHuanBtn;
            mVertBox_zuo = mMainWindow.GetWidgetByName("VertBox_zuo") as VerticalBox;
            mVertBox_zuo.ClearChildren();
            mExclusiveLeft = mMainWindow.GetWidgetByName("VertBox_zuo_1") as VerticalBox;
            mExclusiveLeft.ClearChildren();
            mExclusiveRight = mMainWindow.GetWidgetByName("VertBox_You_1") as VerticalBox;
            mExclusiveRight.ClearChildren();
            mVertBox_You = mMainWindow.GetWidgetByName("VertBox_You") as VerticalBox;
            mVertBox_You.ClearChildren();
            TMImage_JianTou = mMainWindow.GetWidgetByName("TMImage_JianTou") as TMImage;
            mTMRichText_TiShi = mMainWindow.GetWidgetByName("TMRichText_TiShi") as TMRichTextBlock;
            mTMRichText_TiShi.text = Global.GetLang("EquipJinJie_Text3");
            mTMRichText_TiShi.SetVisibility(false, false, false);
        }

        /// <summary>
        /// Adds one row per exclusive attribute to each side; nothing is added when mExclusiveId is
        /// 0 or negative or the config has no entry.
        /// </summary>
        private void InitExclusiveAttribute()
        {
            if (mExclusiveId > 0)
            {
                ExclusiveEquipVO exclusiveEquipVO = ConfigVO<ExclusiveEquipVO>.Instance.GetData(mExclusiveId);
                if (exclusiveEquipVO == null)
                    return;
                for (int index = 0; index < exclusiveEquipVO.exclusiveEquipAtts.Count; index++)
                {
                    ExclusiveEquipAtt curPairItem = exclusiveEquipVO.exclusiveEquipAtts[index];
                    RoleTipVO roleTipVO = ConfigVO<RoleTipVO>.Instance.GetData(curPairItem.Type);
                    string tipName = roleTipVO.Name;
                    string tipValue = RoleTipVO.GetShowValue(curPairItem.Type, curPairItem.Num, 1, 2, false);
                    // Builds rich text with the name and the value each wrapped in its configured
                    // color tag.
                    string Message = string.Format("<{0}>{1}：</> <{2}>{3}</>",
                        exclusiveEquipVO.ExclusiveTipsNameColor,
                        tipName, exclusiveEquipVO.ExclusiveTipsNumColor, tipValue);

                    //左侧专属属性 属性增幅
                    PrefabWidget ExclusiveInfo = PrefabWidget.LoadUI(
                        "/Game/UI/Advance/ZhuoYueShuXing1", false, false);
                    // The left row shows the attribute with its arrow icon and hides the source
                    // value.
                    mExclusiveLeft.AddChild(ExclusiveInfo);
                    RichTextBlock _AttributeName = ExclusiveInfo.GetWidgetByName("_AttributeName") as RichTextBlock;
                    _AttributeName.text = Message;
                    RichTextBlock _AttrSourceValue = ExclusiveInfo.GetWidgetByName("_AttrSourceValue") as RichTextBlock;
                    _AttrSourceValue.SetVisibility(false, false, false);
                    TMImage ArrowIcon = ExclusiveInfo.GetWidgetByName("ArrowIcon") as TMImage;
                    ArrowIcon.SetVisibility(true, false, false);

                    //右侧专属属性 交换文本
                    PrefabWidget ExclusiveInfo2 = PrefabWidget.LoadUI(
                        "/Game/UI/Advance/ZhuoYueShuXing1", false, false);
                    mExclusiveRight.AddChild(ExclusiveInfo2);
                    RichTextBlock _AttributeName2 = ExclusiveInfo2.GetWidgetByName("_AttributeName") as RichTextBlock;
                    // The right row shows the exchange text with the exclusive equipment's name
                    // instead, and no arrow.
                    Message = string.Format(Global.GetLang("EquipAttrExchangeText"), exclusiveEquipVO.GetExclusiveName_Language());
                    _AttributeName2.text = Message;
                    RichTextBlock _AttrSourceValue2 = ExclusiveInfo2.GetWidgetByName("_AttrSourceValue") as RichTextBlock;
                    _AttrSourceValue2.SetVisibility(false, false, false);
                    TMImage ArrowIcon2 = ExclusiveInfo2.GetWidgetByName("ArrowIcon") as TMImage;
                    ArrowIcon2.SetVisibility(false, false, false);
                }
            }
        }

        /// <summary>
        /// Sends the wash-finish request only when nothing can be replaced; otherwise the window
        /// closes with isClear false and no request is sent.
        /// </summary>
        public void OnClickCloseBtn()
        {
            bool isClear = false;
            if (mAllIncludeAndMoreThan)
            {
                isClear = true;
                AdvanceModule.Instance.RequestEquipExcellenceWashFinish(mainDbId);
            }
            UIEventCenter.Instance.Execute(EventType.RefineReplaceUIClose, isClear);
            CloseWindow();
        }

        /// <summary>
        /// While replaceable candidates remain, it asks first. The first button's callback only
        /// closes the box; the second closes the box and the window, sends the finish request and
        /// reports isClear true. With nothing replaceable it does the same without asking.
        /// </summary>
        public void OnClickWanChengBtn()
        {
            bool isClear = false;
            if (!mAllIncludeAndMoreThan)
            {
                MessageBoxView.ShowMessageBox(
                    Global.GetLang("EquipJinJieTiHuan_Text5"),
                    Global.GetLang("STR_101243"),
                    (MessageBoxView messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                    },
                    Global.GetLang("STR_101244"),
                    (MessageBoxView messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                        CloseWindow();
                        isClear = true;
                        AdvanceModule.Instance.RequestEquipExcellenceWashFinish(mainDbId);
                        UIEventCenter.Instance.Execute(EventType.RefineReplaceUIClose, isClear);          
                    },
                    true, -1);
            }
            else
            {
                AdvanceModule.Instance.RequestEquipExcellenceWashFinish(mainDbId);
                isClear = true;
                CloseWindow();
                UIEventCenter.Instance.Execute(EventType.RefineReplaceUIClose, isClear);
            }
        }

        /// <summary>
        /// 替换卓越属性
        /// </summary>
        public void OnClickTiHuanBtn()
        {
            // Both a left target slot and a right candidate must be selected; each missing one
            // shows its own hint and stops the replacement.
            if (leftPropertyGroup.CurrentSelectItemWidget == null)
            {
                Super.HintMainText("EquipJinJieTiHuan_Text3", false, false);
                return;
            }

            if (rightPropertyGroup.CurrentSelectItemWidget == null)
            {
                Super.HintMainText("EquipJinJieTiHuan_Text2", false, false);
                return;
            }

            GoodsData goodsData = AdvanceModule.GetGoodsDataById(mainDbId);
            //左边选中的旧属性
            AdvanceZhuoYuePropertyItemWidget leftItem = leftPropertyGroup.CurrentSelectItemWidget;
            // The request names the target slot by the left item's Index, not by its attribute
            // type.
            int oldArrayIndex = leftItem.Index;

            //权重评分计算
            long oldKey = leftItem.Key;
            double oldPower = 0;
            // A left item with key 0 keeps oldPower at 0.
            if (oldKey != 0)
            {
                ExcellentPropVO oldExcellentPropVO = ExcellentPropVO.GetVoByGoodsDataExcellenceDicKey(
                    oldKey, mainGoodVo.NewSuitID);
                if (oldExcellentPropVO != null)
                {
                    oldPower = ExcellentAttrLvVO.GetCombatPowerByAttributeTypeAndKey(
                            oldExcellentPropVO.ExcellentPropKey, oldExcellentPropVO.AttrType, leftItem.Value);
                }
            }

            //右边的属性
            AdvanceZhuoYuePropertyItemWidget rightItem = rightPropertyGroup.CurrentSelectItemWidget;
            int newArrayIndex = rightItem.Index;
            long newkey = rightItem.Key;

            // The new power uses the same VO lookup and power formula as the old one.
            ExcellentPropVO newExcellentPropVO = ExcellentPropVO.GetVoByGoodsDataExcellenceDicKey(
                    newkey, mainGoodVo.NewSuitID);
            double newPower = ExcellentAttrLvVO.GetCombatPowerByAttributeTypeAndKey(
                            newExcellentPropVO.ExcellentPropKey, newExcellentPropVO.AttrType, rightItem.Value);

            //替换方法
            Action tiHuanAction = () =>
            {
                // Wrapped in an Action so the same request can run directly or from the confirm
                // button; it sends the dbid, the target slot index and the candidate key.
                AdvanceModule.Instance.RequestEquipExcellenceWash(mainDbId, oldArrayIndex, newkey);
            };

            //需要提示
            if (oldPower > newPower)
            {
                // Confirmation is asked only when the replacement loses power, for example old 150
                // against new 120; equal powers such as 120 and 120 replace directly.
                MessageBoxView.ShowMessageBox(
                    Global.GetLang("EquipJinJieTiHuan_Text14"),
                    Global.GetLang("STR_101243"),
                    (MessageBoxView messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                    },
                    Global.GetLang("STR_101244"),
                    (MessageBoxView messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                        Global.SafeRunAction(tiHuanAction);
                    },
                    true, -1);
            }
            else//不需要提示
            {
                Global.SafeRunAction(tiHuanAction);
            }
        }
        #endregion

        protected override void OnClose()
        {
        }

        /// <summary>
        /// 显示UI
        /// </summary>
        public static void Show(long mainDbId, Dictionary<long, double> oldDictProperty, Dictionary<long, double> newDictProperty)
        {
            // Parameters go in the order OnOpen reads them: dbid, then the old and the new
            // dictionaries.
            UIViewManager.Instance.OpenWindow(
            UIViewID.AdvanceZhuoYuePropertyManualReplace, true, mainDbId, oldDictProperty, newDictProperty);
        }
    }
}
