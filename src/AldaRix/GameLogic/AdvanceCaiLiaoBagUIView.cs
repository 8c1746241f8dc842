/*
 * Shows a bag of materials that can be used to enhance or advance a piece of equipment, and hands
 * the material the player picks back to a caller. Show opens the window with the equipment and the
 * material list, and stores the confirm callback on the view. OnOpen builds the widgets, then
 * InitUI fills the grid with one icon per material plus a trailing empty slot. Clicking a material
 * either selects it or, if it still needs identifying, asks to identify it; the identify event
 * later refreshes and selects that icon. The confirm button passes the selected material's data to
 * the callback and closes the window.
 */
using System;
using PELLAREX;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 装备强化、进阶材料背包界面
    /// <para>调用此UI的功能：</para>
    /// <para>1.装备强化</para>
    /// <para>2.装备进阶</para>
    /// </summary>
    public class AdvanceCaiLiaoBagUIView : UIView
    {
        public TMButton m_Close;
        public TMButton mTMBtn_QueDing;
        public TMGridCanvasPanel mTMGridCanvasPanelGoods;
        /// <summary>
        /// Set by Show after the window opens, and invoked with the selected material's data when
        /// confirm is pressed.
        /// </summary>
        public Action<GoodsData> onConfrimSelectGoodsData = null;//确定按钮需要执行的回调事件

        private GoodsData mainGoodData;//需要被强化的装备数据

        /// <summary>
        /// Holds only real material icons. The trailing empty slot built in InitUI is never added,
        /// so lookups by ID and selection never reach it.
        /// </summary>
        public List<QuadGoodsIcon> listAllGoodsIcon;//该背包中的所有item列表
        /// <summary>
        /// 当前被选择的item
        /// </summary>
        private QuadGoodsIcon currentSelectIcon;
        /// <summary>
        /// 当前选中中装备的唯一ID，如果当前选中装备未经鉴定，点击使用按钮之后需要先请求鉴定，记录当前装备的唯一ID，用于在鉴定之后自动选中该装备
        /// </summary>
        private long currentSelectDBId;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();
            InitComponent();
            // The list is created before InitUI runs, because InitUI clears it and appends to it.
            listAllGoodsIcon = new List<QuadGoodsIcon>();

            // Both the equipment and the material list are needed. With fewer than two parameters
            // the grid stays empty, without even the empty slot. A parameter of the wrong type
            // becomes null through the as casts.
            if (parameters != null && parameters.Length > 1)
            {
                GoodsData mainGoodData = parameters[0] as GoodsData;
                List<GoodsData> goodsDataList = parameters[1] as List<GoodsData>;
                InitUI(mainGoodData, goodsDataList);
            }

            // Lets an identify result update and select the matching icon while the window is
            // open.
            RegisterUIEvent(EventType.JianDingGoodsData, OnJianDingGoodsDataEvent);
        }
        public override string GetUIPath()
        {
            return "/Game/UI/Advance/ZhuangBeiTianJiaCaiLiao";
        }

        //鉴定物品返回
        public void OnJianDingGoodsDataEvent(EventObject obj)
        {
            // The event's first parameter is read as the item's unique ID as a long, and events
            // without parameters are ignored. If an icon has that ID, its data is replaced with
            // what AdvanceModule returns for the ID and the icon becomes the selection, so the
            // player need not click it again. IDs not in the list are ignored.
            DefaultEventObject e = obj as DefaultEventObject;
            if (e != null && e.Param != null && e.Param.Length > 0)
            {
                long goodsDBId = (long)e.Param[0];
                var icon = GetGoosdIconById(goodsDBId);
                if (icon != null)
                {
                    var goodData = AdvanceModule.GetGoodsDataById(goodsDBId);
                    icon.GoodsDataObject = goodData;
                    SelectGoodsIconUI(icon);
                }
            }
        }


        public void InitComponent()
        {
            // Widgets are looked up by their names in the loaded layout, so these names must match
            // it. The grid is emptied before InitUI fills it.
            m_Close = mMainWindow.GetWidgetByName("_Close") as TMButton;
            m_Close.OnClick = OnClickCloseBtn;

            mTMBtn_QueDing = mMainWindow.GetWidgetByName("TMBtn_QueDing") as TMButton;
            mTMBtn_QueDing.OnClick = OnClickConfrimBtn;
            mTMGridCanvasPanelGoods = mMainWindow.GetWidgetByName("TMGridCanvasPanel_105") as TMGridCanvasPanel;
            mTMGridCanvasPanelGoods.ClearChildren();
        }


        /// <summary>
        /// 初始化UI
        /// </summary>
        /// <param name="mainGoodData">需要被强化的装备数据</param>
        /// <param name="goodsDataList">可用来强化装备的相关材料列表</param>
        public void InitUI(GoodsData mainGoodData, List<GoodsData> goodsDataList)
        {
            // Clearing both the icon list and the grid lets InitUI run again on an open window
            // without duplicating items.
            listAllGoodsIcon.Clear();
            mTMGridCanvasPanelGoods.ClearChildren();
            this.mainGoodData = mainGoodData;

            if (goodsDataList != null && goodsDataList.Count > 0)
            {
                for (int i = 0; i < goodsDataList.Count; i++)
                {
                    GoodsData data = goodsDataList[i];

                    // Each click handler captures its own icon, so a click always reports the icon
                    // that was clicked.
                    QuadGoodsIcon icon = new QuadGoodsIcon(data);
                    icon.OnClick = () =>
                    {
                        OnClickGoodsIdon(icon);
                    };

                    listAllGoodsIcon.Add(icon);

                    mTMGridCanvasPanelGoods.AddChildToReposition(icon.MainWidget);
                }
            }

            // The trailing slot has no goods data and a hidden image. Its mask is shown, and
            // clicking it calls OnClickEmptyGoodsIdon, which opens the goods-way view for the
            // equipment being enhanced.
            QuadGoodsIcon emptyIcon = new QuadGoodsIcon((GoodsData)null);
            emptyIcon.SetGoodsIconImageVisibility(false);

            emptyIcon.SetNeedMaskImageVisibility(UIVisibility.Visible, OnClickEmptyGoodsIdon);
            mTMGridCanvasPanelGoods.AddChildToReposition(emptyIcon.MainWidget);
        }

        /// <summary>
        /// 根据物品唯一ID找到装备item
        /// </summary>
        /// <param name="dbId"></param>
        /// <returns></returns>
        public QuadGoodsIcon GetGoosdIconById(long dbId)
        {
            // A linear search that returns the first icon whose data ID matches. Icons with no
            // data are skipped, and null is returned when none match.
            for (int i = 0; i < listAllGoodsIcon.Count; i++)
            {
                var data = listAllGoodsIcon[i].GoodsDataObject;
                if (data != null && data.Id == dbId)
                {
                    return listAllGoodsIcon[i];
                }
            }
            return null;
        }



        /// <summary>
        /// 选择指定装备item
        /// </summary>
        /// <param name="icon"></param>
        public void SelectGoodsIconUI(QuadGoodsIcon icon)
        {
            // Unmarks the previous selection before marking the new one, so this method keeps a
            // single icon marked. Passing null just clears the selection.
            if (currentSelectIcon != null)
            {
                currentSelectIcon.SetSelect(false);
            }

            currentSelectIcon = icon;

            if (currentSelectIcon != null)
            {
                currentSelectIcon.SetSelect(true);
            }
        }

        /// <summary>
        /// 当被点击时
        /// </summary>
        /// <param name="icon"></param>
        public void OnClickGoodsIdon(QuadGoodsIcon icon)
        {
            var goodsData = icon.GoodsDataObject;
            // Cleared on every click. It is set again only if the player confirms the identify
            // prompt below.
            currentSelectDBId = 0;
            //如果物品未鉴定 请求鉴定
            if (GoodsManager.IsNeedJianDing(goodsData))
            {
                // The action given here sends the identify request for this item's ID. The icon is
                // not selected now; OnJianDingGoodsDataEvent selects it later.
                MessageBoxView.ShowTodayCheckStateMessageBox(ToayNoHintType.EquipJinJieJianDing, Global.GetLang("EquipJinJie_Text5"),
                    () =>
                    {
                        currentSelectDBId = goodsData.Id;
                        GameInstance.Game.RequesrCMD_GOODSDATA_IDENTIFY(goodsData.Id);
                    }, MessageBoxType.None);
            }
            else
            {
                // Items that are already identified are selected at once, and their tips are
                // shown.
                SelectGoodsIconUI(icon);
                Global.ShowTips(goodsData);
            }
        }

        public void OnClickEmptyGoodsIdon(GoodsIcon icon)
        {
            Global.ShowGoodsWayView(mainGoodData.GoodsID, -1, null, true);
        }


        public void OnClickCloseBtn()
        {
            CloseWindow();
        }

        public void OnClickConfrimBtn()
        {
            // Confirming with nothing selected only shows a hint and keeps the window open.
            if (currentSelectIcon == null)
            {
                Super.HintMainText("EquipJinJie_Text4");
                return;
            }

            // The callback receives the selected icon's current data, which an identify event may
            // have refreshed. The window closes after the callback runs.
            Global.SafeRunAction<GoodsData>(onConfrimSelectGoodsData, currentSelectIcon.GoodsDataObject);
            CloseWindow();
        }

        /// <summary>
        /// Opens the window with the equipment and the materials as its parameters, which OnOpen
        /// reads as index 0 and 1. The open action stores the callback on the view.
        /// </summary>
        public static void Show(GoodsData mainGoodData, List<GoodsData> goodsDataList, Action<GoodsData> onConfrimSelectGoodsData)
        {
            Action<UIView> method = (view) =>
            {
                AdvanceCaiLiaoBagUIView window = view as AdvanceCaiLiaoBagUIView;
                window.onConfrimSelectGoodsData = onConfrimSelectGoodsData;
            };

            UIViewManager.Instance.SafeOpenWindow(UIViewID.AdvanceCaiLiaoBag, method, true, mainGoodData, goodsDataList);
        }

        protected override void OnClose()
        {
            base.OnClose();
            // The list is dropped on close, and a reopened view rebuilds it in OnOpen.
            if (listAllGoodsIcon != null)
            {
                listAllGoodsIcon.Clear();
                listAllGoodsIcon = null;
            }
        }
    }
}
