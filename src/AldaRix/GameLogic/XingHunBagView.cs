/*
 * Lists every star-soul item in a scrolling grid of five icons per row and shows a tip window when
 * an icon is clicked. OnOpen marks the bag open on the shared XingHunAtributeModule and fires
 * XHOpenBag; OnClose clears the flag and fires it again. RefreshPanel reloads mDataList and
 * re-creates the rows, and OnGenerateEntry fills each row from mDataList, so the list must be
 * loaded before rows are built. The row callback is attached before RefreshPanel adds any rows,
 * and loading, unloading or receiving goods triggers a rebuild.
 */
using System;
using System.Collections.Generic;
using Server;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class XingHunBagView : GameFramework.UIView
    {
        public XingHunAtributeModule mModule = null;

        public PELLAREX.ListView mListView = null;

        /// <summary>
        /// Icons per row; it must match the Icon1 to Icon5 widgets that OnGenerateEntry looks up in
        /// each row.
        /// </summary>
        public const int mPerLineNum = 5;

        /// <summary>
        /// Minimum row count, so the grid is padded with empty rows when there are few items.
        /// </summary>
        public const int mMaxLineNum = 8;

        public List<GoodsData> mDataList;

        protected internal override void OnOpen(params object[] paras)
        {
            mModule = GameFramework.ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            mListView = MainWindow.GetWidgetByName("ListView") as PELLAREX.ListView;
            mListView.OnGenerateEntry = OnGenerateEntry;
            mModule.OpenXingHunBag = true;
            RefreshPanel();
            UIEventCenter.Instance.Execute(EventType.XHOpenBag);
            RegisterUIEvent(EventType.XHLodadAndUnLoad, RefreshEvent);
            RegisterUIEvent(EventType.AddGoodsData, RefreshEvent);

        }

        public override string GetUIPath()
        {
            return "/Game/UI/XingMing/XHBag";
        }

        public void RefreshPanel()
        {
            mDataList = XingMingManager.GetXingHunGoodsDataList();
            if (mDataList == null)
                return;
            // Rows are rounded up, then raised to at least mMaxLineNum: 12 items give 2 + 1 = 3
            // rows, which are shown as 8; 43 items give 9 rows.
            int lineNum = (mDataList.Count / mPerLineNum) + (mDataList.Count % mPerLineNum > 0 ? 1 : 0);
            lineNum = lineNum >= mMaxLineNum ? lineNum : mMaxLineNum;
            mListView.ClearItems();
            mListView.AddItemData(lineNum);
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="obj"></param>
        public void RefreshEvent(EventObject obj)
        {
            RefreshPanel();
        }

        /// <summary>
        /// Treats index as 1-based: row 2, icon 3 maps to pos 8 and mDataList[7]. Slots past the
        /// end of the list stay visible but get no goods data and no click handler.
        /// </summary>
        public void OnGenerateEntry(int index, PELLAREX.PrefabWidget widget)
        {
            for (int j = 1; j <= mPerLineNum; j++)
            {
                PELLAREX.PrefabWidget it = widget.GetWidgetByName(string.Format("Icon{0}", j)) as PELLAREX.PrefabWidget;
                it.Visibility = PELLAREX.UIVisibility.Visible;
                int pos = j + (index - 1) * mPerLineNum;
                QuadGoodsIcon gicon = new QuadGoodsIcon(it);
                gicon.ShowForgeLevel = true;
                gicon.Index = pos;
                GoodsData data = null;
                if (pos <= mDataList.Count)
                {
                    data = mDataList[gicon.Index - 1];
                    gicon.GoodsDataObject = data;                
                    if(XingMingManager.IsShowBagItemUp(data))
                    {
                        gicon.SetZhanLiImageVisibility(PELLAREX.UIVisibility.Visible);
                    }
                    GdIconClick(gicon);
                }
            }
        }


        public void GdIconClick(QuadGoodsIcon icon)
        {
            // The delegate reads icon.GoodsDataObject at click time, not when it is attached.
            icon.OnClick = delegate()
            {
                GameFramework.Global.ShowTips(icon.GoodsDataObject, null, GoodsOwnerTypes.SelfBag, GameFramework.UIViewID.None, null, false, false);
            };
        }

        protected override void OnClose()
        {
            mModule.OpenXingHunBag = false;
            UIEventCenter.Instance.Execute(EventType.XHOpenBag);
        }
    }
}
