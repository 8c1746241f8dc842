/*
 * Shows a tooltip for one XingHun item: icon, quality background, binding and equipped marks,
 * level, power, title, story, attribute rows and buttons that depend on who owns the item. OnOpen
 * only binds widgets and handlers; the caller then calls Init, which fills the view and, for a bag
 * item that has a counterpart, opens a second instance under XMTipCompare beside it. The buttons
 * set a tab on the shared XingHunAtributeModule and open XingMing windows, closing the view id
 * passed to Init. Closing this view also closes the compare tooltip and raises EquipTipClose.
 */
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class XingHunTipView : UIView
    {
        /// <summary>
        /// Shared module holding the selected tab and the bag and divide flags that the button
        /// handlers read and set.
        /// </summary>
        public XingHunAtributeModule mModule;

        public TextBlock mLevelText;
        public TextBlock mZhanLiText;
        public TextBlock mTitleText;
        public RichTextBlock mTextStory;

        public VerticalBox mButtonList;
        public HorizontalBox mBangDing;
        public TMButton mXiangQianBtn;
        public TMButton mXiLianBtn;
        public TMButton mShengJiBtn;
        public TMButton mXieXiaBtn;
        public TMButton mFenJieBtn;
        public TMImage mIcon;
        public TMImage mBackImage;
        public TMImage mYiZhuangbeiImage;
        public TMImage mUpImage;
        public TMGridCanvasPanel mBasicAttrGrid;
        public TMGridCanvasPanel mAddAttrGrid;
        /// <summary>
        /// Id of the window that opened this tooltip, passed to Init and closed when a button
        /// switches to XingMing; it defaults to None.
        /// </summary>
        public UIViewID mUIViewID;
        /// <summary>
        /// Item on show, kept for the equip request and the comparison lookup.
        /// </summary>
        public GoodsData mData;

        protected internal override void OnOpen(params object[] paras)
        {
            mModule = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
            mMainWindow = LoadUI(GetUIPath(), false, false);
            AddToViewport();

            (mMainWindow.GetWidgetByName("Close") as TMButton).OnClick = () =>
            {
                ZalbeRia.Debug.LogError("CloseXingHunTipView...............");
                UIViewManager.Instance.CloseWindow(ViewID);
                // The close button also closes the compare tooltip, so a pair is dismissed
                // together.
                UIViewManager.Instance.CloseWindow(UIViewID.XMTipCompare);
            };

            mUpImage = mMainWindow.GetWidgetByName("zhanliImage") as TMImage;
            mIcon = mMainWindow.GetWidgetByName("icon") as TMImage;
            mBackImage = mMainWindow.GetWidgetByName("backImage") as TMImage;
            mYiZhuangbeiImage = mMainWindow.GetWidgetByName("yizhuangbei") as TMImage;
            mZhanLiText = mMainWindow.GetWidgetByName("zhanli") as TextBlock;
            mLevelText = mMainWindow.GetWidgetByName("Lv") as TextBlock;

            mTitleText = mMainWindow.GetWidgetByName("title") as TextBlock;
            mXiangQianBtn = mMainWindow.GetWidgetByName("XiangQianBtn") as TMButton;
            mFenJieBtn = mMainWindow.GetWidgetByName("FenJieBtn") as TMButton;
            mXieXiaBtn = mMainWindow.GetWidgetByName("XHXieXia") as TMButton;
            mShengJiBtn = mMainWindow.GetWidgetByName("XHShengJi") as TMButton;
            mXiLianBtn = mMainWindow.GetWidgetByName("XiLianBtn") as TMButton;

            mTextStory = mMainWindow.GetWidgetByName("TextStory") as RichTextBlock;
            mBasicAttrGrid = mMainWindow.GetWidgetByName("BasicAtributeList") as TMGridCanvasPanel;
            mAddAttrGrid = mMainWindow.GetWidgetByName("AddditionAtributeList") as TMGridCanvasPanel;
            mButtonList = mMainWindow.GetWidgetByName("Button") as VerticalBox;
            mBangDing = mMainWindow.GetWidgetByName("bangding") as HorizontalBox;

            // Unload and inlay share EquipOpBtnClick, whose branches depend on module flags, not
            // on which button was pressed.
            mShengJiBtn.OnClick = ShengJiBtnClick;
            mXiLianBtn.OnClick = XiLianBtnClick;
            mFenJieBtn.OnClick = FenJieBtnClick;
            mXieXiaBtn.OnClick = EquipOpBtnClick;
            mXiangQianBtn.OnClick = EquipOpBtnClick;
        }

        public override string GetUIPath()
        {
            return "/Game/UI/BagUI/XingMingTips";
        }

        public void EquipOpBtnClick()
        {

            // Does nothing unless the XingMing system is open. It closes this tooltip first. If
            // the bag or divide panel is flagged open it sends the equip request for mData.Id;
            // otherwise it opens XingMing, and only when IsHaveNoSaveXiLian returns null does it
            // also select the bag tab, close the caller and open the bag view.
            if (SystemOpen.IsGongNengOpend(SystemOpenID.XingMing))
            {
                CloseWindow();
                if (mModule.OpenXingHunBag || mModule.OpenDividePanel)
                {
                    mModule.SendLoadEquip(mData.Id);
                }
                else
                {
                    if (XingMingManager.IsHaveNoSaveXiLian() != null)
                        UIViewManager.Instance.OpenWindow(UIViewID.XingMing);
                    else
                    {
                        mModule.CurSelectedTab = (int)SystemOpenID.XingHunBag;
                        mModule.OpenXingHunBag = true;
                        UIViewManager.Instance.CloseWindow(mUIViewID);
                        UIViewManager.Instance.OpenWindow(UIViewID.XingMing);
                        UIViewManager.Instance.OpenWindow(UIViewID.XMXingHunBag);
                    }
                }
            }
        }

        public void FenJieBtnClick()
        {

            // Gated like the equip handler; selects the decompose tab, closes the caller window
            // and opens XingMing with the XMFenJie view.
            if (SystemOpen.IsGongNengOpend(SystemOpenID.XingMing))
            {
                mModule.CurSelectedTab = (int)SystemOpenID.XingHunDecompose;
                UIViewManager.Instance.CloseWindow(mUIViewID);
                UIViewManager.Instance.OpenWindow(UIViewID.XingMing);
                UIViewManager.Instance.OpenWindow(UIViewID.XMFenJie);
            }
        }

        /// <summary>
        /// Unlike the two handlers above, this one and ShengJiBtnClick have no system-open check;
        /// each selects a tab, closes the caller window and opens XingMing.
        /// </summary>
        public void XiLianBtnClick()
        {
            mModule.CurSelectedTab = (int)SystemOpenID.XingHunWash;
            UIViewManager.Instance.CloseWindow(mUIViewID);
            UIViewManager.Instance.OpenWindow(UIViewID.XingMing);
        }

        public void ShengJiBtnClick()
        {
            mModule.CurSelectedTab = (int)SystemOpenID.XingHunForge;
            UIViewManager.Instance.CloseWindow(mUIViewID);
            UIViewManager.Instance.OpenWindow(UIViewID.XingMing);
        }

        /// <summary>
        /// data不可以为空
        /// </summary>
        /// <param name="data"></param>
        public void Init(GoodsData data, GoodsOwnerTypes type = GoodsOwnerTypes.None, UIViewID uiViewId = UIViewID.None)
        {
            if (data == null)
                return;

            // Stored first because InitMenu's comparison lookup and the up mark read mData.
            mData = data;
            TestGUIData.GoodsID = data.GoodsID.ToString();

            GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
            int type1 = goodvo.Categoriy;

            // The icon path repeats the code as asset and object name, so code 1234 gives
            // "/Game/UI/Icon/1234.1234".
            mIcon.textureName = string.Format("/Game/UI/Icon/{0}.{0}", goodvo.IconCodeNew.ToString());

            string tGoodscolorNum = "FFF1d4";
            // Quality picks the background sprite; with no DropColorVO row the earlier sprite
            // stays.
            DropColorVO tDropColorVO = ConfigVO<DropColorVO>.Instance.GetData(goodvo.GoodsQuality);
            if (tDropColorVO != null)
            {
                mBackImage.spriteName = tDropColorVO.TipsImahe;
                tGoodscolorNum = tDropColorVO.FontColor;
            }

            mUIViewID = uiViewId;

            // The binding row shows only for a positive Binding, and the equipped mark below only
            // for a positive Using.
            mBangDing.SetVisibility(mData.Binding > 0);

            mLevelText.text = data.Forge_level.ToString_Region();
            // Power is cast to int before formatting, which drops any fraction.
            mZhanLiText.text = ((int)GoodsManager.GetEquipZhanLi(data, true)).ToString_Region();

            string tColorStrNum = GoodsManager.GetGoodsColor(data.GoodsID);
            mTitleText.SetColor(tColorStrNum);
            mTitleText.text = goodvo.Title_Language;
            mTextStory.text = goodvo.UnedrText_Language;

            if (data.Using <= 0)
                mYiZhuangbeiImage.SetVisibility(false);
            else
                mYiZhuangbeiImage.SetVisibility(true);

            // Rows are rebuilt on every Init, since InitAttributes clears both grids first.
            InitAttributes(data);

            InitMenu(type);
        }

        public void InitAttributes(GoodsData data)
        {
            XingHunBasicVO xingHunBasicVO = ConfigVO<XingHunBasicVO>.Instance.GetData(data.GoodsID);

            mBasicAttrGrid.ClearChildren();
            mAddAttrGrid.ClearChildren();
            // Base rows pair BasicInfoList[i] with LvUpAddProValList[i] by index, so the second
            // list has to be at least as long as the first.
            for (int i = 0; i < xingHunBasicVO.BasicInfoList.Count; i++)
            {
                string temp1 = XingMingManager.GetAttrNameByType(xingHunBasicVO.BasicInfoList[i].AttrType);
                string temp2 = XingMingManager.GetShowBasicValue(data, xingHunBasicVO.BasicInfoList[i], xingHunBasicVO.LvUpAddProValList[i], false);
                AddBaseStyleLine(temp1, temp2);
            }

            // One row per wash property, coloured by the tier of its value and shown as value/max
            // with max the display of 100; PropValue 40 shows the display of 40 over that of 100.
            for (int i = 0; i < data.Star_WashProps.Count; i++)
            {
                XingHunAddPropertyVO xingHunAddPropertyVO = ConfigVO<XingHunAddPropertyVO>.Instance.GetData(data.Star_WashProps[i].PropID);

                int tColor = XingMingManager.GetAddAttrColor(xingHunAddPropertyVO, (int)data.Star_WashProps[i].PropValue);

                string temp1 = string.Format(XingMingManager.GetRichTextStr(tColor), XingMingManager.GetAttrNameByType(xingHunAddPropertyVO.AttrID));

                string temp2 = string.Format(XingMingManager.GetRichTextStr(tColor), XingMingManager.GetShowAddValue(data.Star_WashProps[i].PropValue, xingHunAddPropertyVO) + "/" + XingMingManager.GetShowAddValue(100, xingHunAddPropertyVO));
                int tActivedAttrNum = XingMingManager.GetActivedAttrNum(data.Forge_level);
                // Rows past the count unlocked by Forge_level get lock text: with 2 unlocked, rows
                // 0 and 1 are open and row 2 (i + 1 = 3 > 2) is locked.
                AddAddAttrStyleLine(temp1, temp2, i, i + 1 > tActivedAttrNum);
            }
        }

        public void InitMenu(GoodsOwnerTypes type)
        {
            // Every button starts collapsed, so only those the owner type turns on show; Role
            // leaves all of them collapsed and the list's own visibility unchanged.
            for (int i = 0; i < mButtonList.GetChildCount(); i++)
                mButtonList.GetChildAt(i).Visibility = UIVisibility.Collapsed;

            switch (type)
            {
                // None is also the type given to the compare tooltip, whose button panel
                // ShowCompareTip then hides.
                case GoodsOwnerTypes.None:
                    mFenJieBtn.Visibility = UIVisibility.Collapsed;
                    mXiangQianBtn.Visibility = UIVisibility.Collapsed;
                    mXieXiaBtn.Visibility = UIVisibility.Visible;
                    mXiLianBtn.Visibility = UIVisibility.Visible;
                    mShengJiBtn.Visibility = UIVisibility.Visible;
                    mButtonList.Visibility = UIVisibility.Visible;
                    break;

                case GoodsOwnerTypes.Bag:
                    mFenJieBtn.Visibility = UIVisibility.Visible;
                    mXiangQianBtn.Visibility = UIVisibility.Visible;
                    // For bag items the list is shown, so the decompose and inlay buttons set
                    // visible above appear.
                    mButtonList.Visibility = UIVisibility.Visible;
                    // EquipSameXH gives the item to compare against, or null, and the comparison
                    // opens only when one is found.
                    GoodsData tGoodsDataInfo = XingMingManager.EquipSameXH(mData);
                    if (tGoodsDataInfo != null)
                    {
                        ZalbeRia.Debug.LogError("添加对比tips");
                        AddContrastTips(tGoodsDataInfo);
                    }
                    break;

                case GoodsOwnerTypes.Role:
                    break;
            }
        }

        #region Init status bars

        private void AddBaseStyleLine(string name, string value)
        {
            // Loads a fresh row prefab for each attribute and lets the grid place it.
            PrefabWidget widget = PrefabWidget.LoadUI("/Game/UI/BagUI/XingMingTipsItem1", false, false);
            (widget.GetWidgetByName("Name") as TextBlock).text = name;
            (widget.GetWidgetByName("Value") as TextBlock).text = value;

            mBasicAttrGrid.AddChildToReposition(widget, true);
        }


        private void AddAddAttrStyleLine(string name, string value, int i, bool showLockInfo)
        {
            PrefabWidget widget = PrefabWidget.LoadUI("/Game/UI/BagUI/XingMingTipsItem2", false, false);
            (widget.GetWidgetByName("Name") as RichTextBlock).text = name;
            (widget.GetWidgetByName("Value") as RichTextBlock).text = value;

            // i is the row index; locked rows format STR_102123 with the level needed for i + 1
            // attributes, and unlocked rows set the text Hidden rather than Collapsed.
            TextBlock tLockText = widget.GetWidgetByName("LockInfoText") as TextBlock;
            if (showLockInfo)
            {
                tLockText.Visibility = UIVisibility.Visible;
                tLockText.text = string.Format(AldaRix.GameFramework.Global.GetLang("STR_102123"), XingMingManager.GetNeedLvByAttrNum(i + 1).ToString_Region());
            }
            else
            {
                tLockText.Visibility = UIVisibility.Hidden;
            }

            mAddAttrGrid.AddChildToReposition(widget, true);

        }

        private void AddContrastTips(GoodsData compData)
        {
            // Moves this tooltip 180 to the right and shows the up mark when IsShowBagItemUp
            // returns true for the shown item.
            mMainWindow.transformPosition = new Vector2(180.0f, 0.0f);
            mUpImage.SetVisibility(XingMingManager.IsShowBagItemUp(mData));

            // The compare view is a second XingHunTipView; the callback fills it with the other
            // item as type None and moves it 180 to the left, so the two sit 360 apart.
            UIViewManager.Instance.SafeOpenWindow(UIViewID.XMTipCompare, (UIView view) =>
            {
                XingHunTipView tView = view as XingHunTipView;
                if (tView != null)
                {
                    tView.Init(compData, GoodsOwnerTypes.None);
                    tView.ShowCompareTip();
                }
            }, true);
        }

        public void ShowCompareTip()
        {
            // Hides the close button and the button canvas, leaving closing to the main tooltip,
            // whose close button and OnClose both close XMTipCompare.
            mMainWindow.transformPosition = new Vector2(-180.0f, 0.0f);
            (mMainWindow.GetWidgetByName("Close") as TMButton).Visibility = UIVisibility.Hidden;
            (mMainWindow.GetWidgetByName("CanvasPanel_Btn") as CanvasPanel).Visibility = UIVisibility.Hidden;
        }

        #endregion

        protected override void OnClose()
        {
            // Closing this tooltip by any route also closes the compare tooltip before
            // EquipTipClose is raised.
            UIViewManager.Instance.CloseWindow(UIViewID.XMTipCompare);

            UIEventCenter.Instance.Execute(EventType.EquipTipClose);
        }
    }
}
