/*
 * Shows a catalog of entries grouped by type from XingMingManager.GetXingHunBasicInfoDict, with
 * one ListView row per group holding up to mPerLineNum icons, plus a detail pane for the selected
 * entry. InitPanel sizes the list and fills the detail pane with infoDict[1][0]. OnRenderItem
 * builds each row's icons and attaches their click handlers. A click moves the selection border
 * and refreshes the detail pane through RefreshXingHunInfo. mSelectIndex and mLastSelIcon carry
 * the selection across rows as they are rendered again.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class XingHunTuJianView : UIView
    {
        public XingHunAtributeModule mModule;
        public ListView mListView;
        public TMGridCanvasPanel mBasicAttrGrid;
        public TextBlock mNameText;
        public PrefabWidget mSelectIcon;
        public TextBlock mLvText;
        public TextBlock mDesText;
        public TMButton mCloseBtn;
        public TMButton mSLZTBtn;

        public QuadGoodsIcon mIcon;

        public QuadGoodsIcon mLastSelIcon;

        /// <summary>
        /// Keyed by group: InitPanel reads key 1, and OnRenderItem uses the row index as the key.
        /// </summary>
        public Dictionary<int, List<XingHunBasicVO>> infoDict = null;

        /// <summary>
        /// Flat icon index across rows, (row - 1) * mPerLineNum + column; the default 0 selects the
        /// first icon of row 1.
        /// </summary>
        public int mSelectIndex = 0;

        /// <summary>
        /// OnRenderItem looks up the widgets Icon0 through Icon(mPerLineNum - 1) in each row, e.g.
        /// Icon0 to Icon4 for 5.
        /// </summary>
        public int mPerLineNum = 5;

        protected internal override void OnOpen(params object[] paras)
        {
            ZalbeRia.Debug.LogError("Open XingHunTuJianView...................");

            //获取数据
            mModule = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>(); 

            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            // 获取控件
            mNameText = (TextBlock)mMainWindow.GetWidgetByName("TextBlock_1");
            mListView = (ListView)mMainWindow.GetWidgetByName("XingMingList");
            // Rows are built by OnRenderItem when the list generates its entries.
            mListView.OnGenerateEntry = OnRenderItem;
            mBasicAttrGrid = (TMGridCanvasPanel)mMainWindow.GetWidgetByName("BasicAttrGrid");
            mLvText = (TextBlock)mMainWindow.GetWidgetByName("MaxLv");
            mSelectIcon = (PrefabWidget)mMainWindow.GetWidgetByName("Icon");
            mDesText = (TextBlock)mMainWindow.GetWidgetByName("DesText");

            mCloseBtn = (TMButton)mMainWindow.GetWidgetByName("CloseBtn");
            mSLZTBtn = (TMButton)mMainWindow.GetWidgetByName("TMButton_124");
            mSLZTBtn.OnClick = OnSLZTClick;

            mCloseBtn.OnClick = CloseWindow;

            // 初始化数据
            InitData();

            // 初始化面板
            InitPanel();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/XingMing/XingHunLibrary";
        }

        //初始化数据
        public void InitData()
        {
            infoDict = XingMingManager.GetXingHunBasicInfoDict();

            ZalbeRia.Debug.LogError("InitData | " + infoDict.Count);
        }

        // 初始化面板
        public void InitPanel()
        {
            int lineNum = infoDict.Count;
            // One list row per dictionary group.
            mListView.AddItemData(lineNum);

            //初始化selecticon
            mIcon = new QuadGoodsIcon(mSelectIcon);
            GoodsData data = new GoodsData();
            data.GoodsID = infoDict[1][0].ID;
            RefreshXingHunInfo(data); 
        }
        
        public void OnRenderItem(int index, PrefabWidget widget)
        {
            List<XingHunBasicVO> infoList = infoDict[index];
            // Sorts the group's list in place by ascending quality ID on every render, so infoDict
            // itself is reordered.
            infoList.Sort((XingHunBasicVO x, XingHunBasicVO y) => FlatBufferVO<GoodVO>.Instance.GetData(x.ID).QualityID - FlatBufferVO<GoodVO>.Instance.GetData(y.ID).QualityID);

            (widget.GetWidgetByName("XingHunType") as TextBlock).text = XingMingManager.GetXingHunTypeName(index);

            for (int i = 0; i < mPerLineNum; i++)
            {
                PrefabWidget iconWidget = widget.GetWidgetByName("Icon" + i) as PrefabWidget;
                // Slots past the group's size are collapsed, e.g. a group of 3 hides Icon3 and
                // Icon4.
                if (i > infoList.Count - 1)
                {
                    iconWidget.Visibility = UIVisibility.Collapsed; 
                }
                else
                {
                    // Example: row 2, column 1 gives (2 - 1) * 5 + 1 = 6.
                    int curIndex = (index - 1) * mPerLineNum + i;
                   
                    QuadGoodsIcon iconComp = new QuadGoodsIcon(iconWidget);
                    iconWidget.Visibility = UIVisibility.Visible; 

                    GoodsData data = new GoodsData();
                    data.GoodsID = infoList[i].ID;
                    iconComp.GoodsDataObject = data;
                    iconComp.Index = curIndex; 
                    ZalbeRia.Debug.LogError("OnRenderItem  ...   " + curIndex);

                    // When a row holding the selected index is rendered again, its border is
                    // restored and it becomes mLastSelIcon again.
                    if(mSelectIndex == curIndex)
                    {
                        iconComp.SetSelectBorder(true);
                        mLastSelIcon = iconComp;
                    }

                    AddTuJianIconClick(iconComp);
                }
            }
        }

        public void AddTuJianIconClick(QuadGoodsIcon icon)
        {
            // The closure captures this icon, so each click updates the selection from that icon's
            // own Index and GoodsDataObject.
            icon.OnClick = delegate
            {
                // The previous border is cleared before this one is marked, and mLastSelIcon is
                // set last so it names the new selection.
                mLastSelIcon.SetSelectBorder(false);
                icon.SetSelectBorder(true);
                mSelectIndex = icon.Index;
                RefreshXingHunInfo(icon.GoodsDataObject);
                mLastSelIcon = icon;
            };
        }

        public void RefreshXingHunInfo(GoodsData data)
        {
            ZalbeRia.Debug.LogError("刷新信息 | " + infoDict.Count);

            mIcon.SetGoodsData(data); 
            XingHunBasicVO basicVO = ConfigVO<XingHunBasicVO>.Instance.GetData(data.GoodsID);

            // The detail pane shows the maximum level rather than a current level.
            mLvText.text = Global.ToString_Region(basicVO.MaxLevel); 
            // 显示基础属性
            mBasicAttrGrid.ClearChildren();
            mNameText.text = basicVO.StarName;
            mNameText.SetColor(GoodsManager.GetGoodsColor(data.GoodsID));

            for (int i = 0; i < basicVO.BasicInfoList.Count; i++)
            {
                // Each value shown is the max-level figure, (MaxLevel - 1) * per-level gain +
                // base, e.g. base 100, gain 10 and MaxLevel 5 give 140.
                PrefabWidget panel = PrefabWidget.LoadUI("/Game/UI/XingMing/LibraryAtributeItem"); 

                (panel.GetWidgetByName("Name") as TextBlock).text = XingMingManager.GetAttrNameByType(basicVO.BasicInfoList[i].AttrType);
                (panel.GetWidgetByName("Value") as TextBlock).text = XingMingManager.GetShowValue(basicVO.BasicInfoList[i].AttrType, (basicVO.MaxLevel - 1) * basicVO.LvUpAddProValList[i] + basicVO.BasicInfoList[i].AttrValue);

                mBasicAttrGrid.AddChildToReposition(panel, true); 
            }

            // 显示附加属性
            mDesText.text = string.Format(Global.GetLang("STR_102139"), Global.ToString_Region(basicVO.AdditionInfoList.Count)); 
        }

        public void OnSLZTClick()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.XMMainView);
            // Closes the main view before opening the other window.
            UIViewManager.Instance.OpenWindow(UIViewID.ShiLuoZhiTa);
        }

        protected override void OnClose()
        {

        }
    }
}
