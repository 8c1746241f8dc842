/*
 * Drives the main soul panel: on open it subscribes to soul events, loads the main layout,
 * collects ten slot widgets and four tab widgets, and opens the XMXingHun window beside it.
 * RefreshPanel is the central redraw: it reloads the equipped list into the shared module, draws
 * each slot as normal, empty or locked, totals combat power and then redraws the tabs. The module
 * holds the state shared with the sub-windows: selected slot index and item id, current tab tag,
 * open-slot count, and bag and divide flags. Tab tags double as window ids, since a tag is cast to
 * UIViewID to open or close that tab's window. Slot and tab click handlers are rebound on every
 * redraw, so each one captures the data from the latest refresh.
 */
using AldaRix.GameFramework;
using Server.Data;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 星魂界面主界面
    /// </summary>
    public class XingMingMasterView : UIView
    {
        /// <summary>
        /// Set in OnOpen before anything is drawn; every refresh, event handler and click handler
        /// reads it, so it must exist before any of them runs.
        /// </summary>
        public XingHunAtributeModule mModule;
        public int XiLianOpenID = 9001;

        public string mLastPlayName = "";

        public TMButton mCloseBtn;
        public TMButton mTuJianBtn;
        public TMButton mTotalAttrBtn;
        public TMTextBlock mToltalZhanLi;
        /// <summary>
        /// Tab captions, indexed by tab number minus one in RefreshTab; they are resolved from
        /// language keys once, when the view object is created.
        /// </summary>
        public string[] mNames = new string[] { Global.GetLang("STR_102141"), Global.GetLang("STR_101678"), Global.GetLang("STR_102138"), Global.GetLang("STR_102142") };
        /// <summary>
        /// Ten slot widgets in order; a slot's position in this list equals its tag and the
        /// BagIndex it shows, which RefreshPanel, GetDataByBagIndex and the click handlers rely on.
        /// </summary>
        public List<PrefabWidget> mSlotList = new List<PrefabWidget>();
        /// <summary>
        /// Hidden in OnOpen and shown again only at the end of RefreshTab, once captions, styles
        /// and handlers are set.
        /// </summary>
        public VerticalBox mTabVerticalBox;

        #region 生命周期
        protected internal override void OnOpen(params object[] parameters)
        {
            // Four of the eight events (tower info, XiLian save, XiLian and divide) only redraw
            // the panel; the others have their own handlers that add selection tracking or
            // effects.
            RegisterUIEvent(EventType.XHRefreshTab,new System.Action<EventObject>(RefreshTabEvent));
            RegisterUIEvent(EventType.XHLodadAndUnLoad,new System.Action<EventObject>(RefreshSlotEvent));
            RegisterUIEvent(EventType.XHLevelUp ,new System.Action<EventObject>(LevUpEvent));
            RegisterUIEvent(EventType.XHGetSLZTInfo ,new System.Action<EventObject>(RefreshPanelEvent));
            RegisterUIEvent(EventType.XHOpenBag,new System.Action<EventObject>(OpenXHBagEvent));
            RegisterUIEvent(EventType.XHXiLianSave,new System.Action<EventObject>(RefreshPanelEvent));
            RegisterUIEvent(EventType.XHXiLian , new System.Action<EventObject>(RefreshPanelEvent));
            RegisterUIEvent(EventType.XHDivide , new System.Action<EventObject>(RefreshPanelEvent));
            Debug.LogError("Open XingMingMasterView..................");
            // Fetched after event registration but before the layout is loaded; nothing here reads
            // it until a redraw or click happens.
            mModule = ModuleManager.Instance.OpenUILogic< XingHunAtributeModule>();
            ShiLuoZhiTaHotfixGameInterface.Send_CMD_SPR_TOWER_GET_UI_INFO(TowerType.WanMoTa);
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();
            mTuJianBtn = mMainWindow.GetWidgetByName("TuJianBtn") as TMButton;
            mCloseBtn = mMainWindow.GetWidgetByName("CloseBtn") as TMButton;
             mTotalAttrBtn = mMainWindow.GetWidgetByName("AllAtributeBtn") as TMButton;
              mToltalZhanLi = mMainWindow.GetWidgetByName("TotalZhanLiText") as TMTextBlock;
              mTabVerticalBox = mMainWindow.GetWidgetByName("VerticalBox_167") as VerticalBox;
              // Expects widgets XingHunCell0 to XingHunCell9; the tag keeps the index so click
              // handlers can recover it, e.g. the locked-slot hint uses tag + 1.
              for (int i = 0; i < 10; i++)
              {
                  PrefabWidget slot = mMainWindow.GetWidgetByName("XingHunCell" + i) as PrefabWidget;
                  slot.tag = i;
                  mSlotList.Add(slot);
              }


              mTuJianBtn.OnClick = () => UIViewManager.Instance.OpenWindow( UIViewID.XMTuJian);
              mTotalAttrBtn.OnClick = () => UIViewManager.Instance.OpenWindow(UIViewID.XMTotalPreview);
              mCloseBtn.OnClick = CloseBtnClick;
              // XMXingHun opens by default alongside the main panel; CloseBtnClick and OnClose
              // close it again.
              UIViewManager.Instance.OpenWindow(UIViewID.XMXingHun);
              // OnOpen never calls RefreshPanel, so slots and tabs are first drawn when one of the
              // registered events arrives.
              mTabVerticalBox.Visibility = UIVisibility.Hidden;
              LoadModel("/Game/Prefabs/Model/Actorview_XingMing1.Actorview_XingMing1_C", true , 100000);
        }
     
        /// <summary>
        /// 界面路径
        /// </summary>
        /// <returns></returns>
        public override string GetUIPath()
        {
            return "/Game/UI/XingMing/MainView";
        }

        /// <summary>
        /// 刷新面板
        /// </summary>
        public void RefreshPanel()
        {
            // The equipped list is stored on the module before drawing so GetDataByBagIndex and
            // the tab click checks see the same current data.
            var datalist = XingMingManager.GetUsedXHList();
            mModule.UsedGoodsDataList = datalist;
            double totalZhanLi = 0;
            for (int i = 0; i < mSlotList.Count; i++)
            {

                PrefabWidget slot = mSlotList[i];
                // Every highlight is cleared first; only the selected filled slot gets it back
                // below.
                SetSelectStyle(slot, UIVisibility.Hidden);
                // Slots below OpenSlotNum are unlocked: with OpenSlotNum 3, slots 0 to 2 are drawn
                // as filled or empty and slots 3 to 9 as locked.
                if (i < mModule.OpenSlotNum)
                {
                    var data = GetDataByBagIndex(i);
                    if (data == null)
                    {
                        RefreshUISlot(slot, null, SlotType.Empty);
                    }
                    else
                    {
                        // Only filled, unlocked slots add to the total.
                        totalZhanLi += GoodsManager.GetEquipZhanLi(data, true);
                        RefreshUISlot(slot, data, SlotType.Normal);
                        // The highlight needs this slot to be the selected index, at least one
                        // equipped soul, and neither the bag nor the divide panel open.
                        if (i == mModule.SelectedIndex &&datalist.Count!=0&& !mModule.OpenXingHunBag&&!mModule.OpenDividePanel)
                        {
                            (slot.GetWidgetByName("SelectBlock") as TMImage).Visibility = UIVisibility.Visible;
                        }
                    }
                }
                else
                {
                    RefreshUISlot(slot, null, SlotType.Locked);
                }
            }
            // The cast drops any fraction, so a total of 1234.9 is shown as 1234.
            mToltalZhanLi.text = Global.ToString_Region((int)totalZhanLi);
            // Tabs are redrawn after the slots so the tab red points and styles match the data
            // just loaded.
            RefreshTab();
           
        }


        /// <summary>
        /// 刷新Tab栏
        /// </summary>
        public void RefreshTab()
        {
            // Tabs are named Tab1 to Tab4 and tagged 8001 to 8004; the tag is both the value
            // stored in CurSelectedTab and, cast to UIViewID, the window that tab opens.
            for (int i = 1; i <= 4; i++)
            {
                PrefabWidget tab = mMainWindow.GetWidgetByName("Tab" + i) as PrefabWidget;
                tab.tag = 8000 + i;
                (tab.GetWidgetByName("Text_Name1") as TextBlock).text = mNames[i-1];
                (tab.GetWidgetByName("Text_Name2") as TextBlock).text = mNames[i - 1];
            
                // Tab 8003 is collapsed while the XMXiLian function is not open; continue skips
                // its style, click binding and red point for this pass.
                if (tab.tag == 8003&&!SystemOpen.IsGongNengOpend(SystemOpenID.XMXiLian))
                {
                    Debug.LogError("洗练未开启");
                   
                        tab.Visibility = UIVisibility.Collapsed;
                        continue;
                    

                }
                // The selected tab gets the highlight pair and every other tab the reverse pair.
                if (tab.tag == mModule.CurSelectedTab) SetTabStyle(tab, UIVisibility.Visible, UIVisibility.Hidden);
                else SetTabStyle(tab, UIVisibility.Hidden, UIVisibility.Visible);
                // Handlers are rebound on each redraw.
                SetTabBtnClick(tab);
                SetTabRedPointShow(tab, XingMingManager.IsShowTabRedPoint(tab.tag));
            }
            mTabVerticalBox.Visibility = UIVisibility.Visible;
        }
        /// <summary>
        /// 处理有未保存的洗练，背包打开时先不开启，只做高亮
        /// </summary>
        public void InitUnSave()
        {
            // When an unsaved XiLian result exists, the selection moves to that soul's slot and
            // id, the tab becomes 8003, and both XiLian windows open.
            var item = XingMingManager.IsHaveNoSaveXiLian();
            if (item != null)
            {
                mModule.SelectedIndex = item.BagIndex;
                mModule.CurSelectedTab = 8003;
                mModule.LastSelectID = item.Id;
                UIViewManager.Instance.OpenWindow(UIViewID.XMXiLian);
                UIViewManager.Instance.OpenWindow(UIViewID.XMQuickXiLian);
            }
        }
        #endregion

        #region 事件

        public void OpenXHBagEvent(EventObject obj)
        {
            // After the redraw, the selected slot's highlight follows the bag state; SelectedIndex
            // must be 0 to 9 here, because it indexes mSlotList without a range check.
            RefreshPanel();
            if (mModule.OpenXingHunBag)
            {
                SetSelectStyle(mSlotList[mModule.SelectedIndex], UIVisibility.Hidden);
            }
            else
            {
                if (mModule.UsedGoodsDataList.Count != 0) SetSelectStyle(mSlotList[mModule.SelectedIndex], UIVisibility.Visible);
            }
        }
        public void RefreshSlotEvent(EventObject obj)
        {
            // After an equip or unequip, the previous selection is looked up by item id among the
            // unlocked slots, so the highlight follows the same soul to its new slot.
            mModule.UsedGoodsDataList = XingMingManager.GetUsedXHList();
            bool isFind = false;
            for (int i = 0; i < mModule.OpenSlotNum; i++)
            {
                var data = GetDataByBagIndex(i);
                if (data!=null)
                {
                    if (data.Id == mModule.LastSelectID)
                    {
                        mModule.SelectedIndex = data.BagIndex;
                        mModule.LastSelectID = data.Id;
                        isFind = true;
                        break;
                    }
                }
            }
            // If the selected soul is no longer equipped, the selection resets to slot 0 and id 0.
            if (!isFind)
            {
                mModule.SelectedIndex = 0;
                mModule.LastSelectID = 0;
            }
            RefreshPanel();
            // Runs after RefreshPanel so the effect plays on the slot just drawn with its new
            // selection.
            TryPlayEquipEffect();
          
        }
        public void RefreshTabEvent(EventObject obj)
        {
            RefreshTab();
        }

        public void TryPlayEquipEffect() 
        {
            // Plays once per flagged equip: the flag clears only after the animation starts, so it
            // stays set if the effect widget is missing.
            if (mModule.IsEquipedRecive)
            {
                // Guards the index because SelectedIndex can be outside the slot list.
                if (mModule.SelectedIndex < 0 || mModule.SelectedIndex >= mSlotList.Count) return;
                var item = mSlotList[mModule.SelectedIndex];
                var effect = item.GetWidgetByName("CommomShengJi_Effect") as PrefabWidget;
                if (effect != null)
                {
                    (effect.GetWidgetByName("XiangQianEffect") as CanvasPanel).SetVisibility(true);
                    effect.PlayUMGAnimationByName("XiangQianAnim", 0, 1, 0);
                    mModule.IsEquipedRecive = false;
                }
            }

        }
        public void TryPlayLevUpEffect() 
        {
            // Unlike the equip effect, this one has no flag and plays on every level-up event.
            if (mModule.SelectedIndex < 0 || mModule.SelectedIndex >= mSlotList.Count) return;
            var item = mSlotList[mModule.SelectedIndex];
            var effect = item.GetWidgetByName("CommomShengJi_Effect") as PrefabWidget;
            if (effect != null)
            {
                (effect.GetWidgetByName("ShengJiEffect") as CanvasPanel).SetVisibility(true);
                effect.PlayUMGAnimationByName("ShengJiAnim", 0, 1, 0);
            }
        }

        public void RefreshPanelEvent(EventObject obj)
        {
            RefreshPanel();
        }
        public void LevUpEvent(EventObject obj)
        {
            // The redraw comes first so the effect plays on the refreshed selected slot.
            RefreshPanel();
            TryPlayLevUpEffect();
        }

        #endregion

         #region 私有

        /// <summary>
        /// 刷新单个洗练格子
        /// </summary>
        /// <param name="slot"></param>
        /// <param name="data"></param>
        /// <param name="type"></param>
        public void RefreshUISlot(PrefabWidget slot, GoodsData data, SlotType type)
        {
            // The quality background images are hidden for every slot type before the
            // type-specific drawing.
            HideQuality(slot);
            switch (type)
            {
                case SlotType.Normal:
                    // userData holds the goods data; in the empty and locked branches it is set to
                    // the null passed in.
                    slot.userData = data;
                    var icon = slot.GetWidgetByName("XingHunImage") as TMImage;
                    icon.SetVisibility(true);
                    (slot.GetWidgetByName("UnlockImage") as TMImage).SetVisibility(false, true);
                    // Passing true makes the quality effect visible and starts the animation for
                    // this soul's quality.
                    AddQualityEffect(data, slot,true);
                    icon.SetSprite(UIHelper.GetImageUrlByGoodID(data.GoodsID));
                    (slot.GetWidgetByName("UpImage") as TMImage).Visibility=XingMingManager.IsShowUpImage(data,mModule.CurSelectedTab)?UIVisibility.Visible:UIVisibility.Hidden;
                    var lvPanel = slot.GetWidgetByName("_Panel_Lv") as CanvasPanel;
                    var lvText = slot.GetWidgetByName("_TMText_Lv") as TMTextBlock;
                    lvText.text = Global.ToString_Region(data.Forge_level);
                    lvPanel.SetVisibility(true);
                    // The click handler is rebound to match the slot's current type and data.
                    AddSlotClick(slot, data, type);
                    break;
                case SlotType.Empty:
                    slot.userData = data;
                    AddQualityEffect(data,slot,false);
                    (slot.GetWidgetByName("XingHunImage") as TMImage).SetVisibility(false, true);
                    (slot.GetWidgetByName("UnlockImage") as TMImage).SetVisibility(false, true);
                    var lvpanel = slot.GetWidgetByName("_Panel_Lv") as CanvasPanel;
                    lvpanel.SetVisibility(false);
                    (slot.GetWidgetByName("UpImage") as TMImage).Visibility = XingMingManager.IsEmptyShowUpImage(mModule.CurSelectedTab) ? UIVisibility.Visible : UIVisibility.Hidden;
                    AddSlotClick(slot, data, type);
                    break;
                case SlotType.Locked:
                    slot.userData = data;
                    // In the locked branch only the quality effect and the lock image are set.
                    AddQualityEffect(data, slot,false);
                    (slot.GetWidgetByName("UnlockImage") as TMImage).Visibility = UIVisibility.Visible;
                    AddSlotClick(slot, data, type);
                    break;
            }
        }

        /// <summary>
        /// 添加格子的点击事件
        /// </summary>
        /// <param name="slot"></param>
        /// <param name="data"></param>
        /// <param name="type"></param>
        public void AddSlotClick(PrefabWidget slot, GoodsData data, SlotType type)
        {
            // Each slot has a button named Button; assigning OnClick replaces the previous
            // handler.
            var slotBtn = slot.GetWidgetByName("Button") as TMButton;
            switch (type)
            {
                case SlotType.Normal:
                    slotBtn.OnClick = () =>
                    {
                        // While the bag or divide panel is open, clicking a filled slot shows its
                        // item tips instead of changing the selection.
                        if (mModule.OpenXingHunBag|| mModule.OpenDividePanel)
                        {
                            Global.ShowTips(data, null);
                        }
                        else
                        {
                            // Clicking the soul that is already selected does nothing.
                            if (mModule.LastSelectID == data.Id) return;
                            SetSelectStyle(mSlotList[mModule.SelectedIndex],UIVisibility.Hidden);
                            SetSelectStyle(slot, UIVisibility.Visible);
                            // The slot tag gives the new index; the id is stored too, so
                            // RefreshSlotEvent can find the soul again after it moves slots.
                            mModule.SelectedIndex = slot.tag;
                            mModule.LastSelectID = data.Id;
                            // Broadcasts the change so other windows can follow the new selection.
                            UIEventCenter.Instance.Execute(EventType.XHChangeSelect);
                        }
                    };
                    break;
                case SlotType.Empty:
                    slotBtn.OnClick = () =>
                    {
                        // Clicking an empty slot forces the souls tab: it closes another tab's
                        // window, unhighlights the current tab, highlights Tab1, sets tab 8001 and
                        // opens the soul bag.
                        mModule.OpenXingHunBag = true;
                        if (mModule.CurSelectedTab != 8001)
                            UIViewManager.Instance.CloseWindow((UIViewID)mModule.CurSelectedTab);
                        SetSelectStyle(mSlotList[mModule.SelectedIndex], UIVisibility.Hidden);
                        // The tab widget name comes from the tag, e.g. tab 8003 gives Tab3; this
                        // must run before CurSelectedTab is overwritten below.
                        SetTabStyle(mMainWindow.GetWidgetByName("Tab" + (mModule.CurSelectedTab - 8000)) as PrefabWidget, UIVisibility.Hidden, UIVisibility.Visible);
                        SetTabStyle(mMainWindow.GetWidgetByName("Tab" + 1) as PrefabWidget, UIVisibility.Visible, UIVisibility.Hidden);
                        mModule.CurSelectedTab = 8001;
                        UIViewManager.Instance.OpenWindow(UIViewID.XMXingHun);
                        UIViewManager.Instance.OpenWindow(UIViewID.XMXingHunBag);
                    };
                    break;
                case SlotType.Locked:
                    slotBtn.OnClick = () =>
                    {
                        // tag + 1 is a one-based slot number: slot index 4 asks for the minimum
                        // level of slot 5, which is then formatted into the hint.
                        int level = XingMingManager.GetMinLv(slot.tag + 1);
                        Super.ShowTextTipMessage(string.Format(Global.GetLang("STR_102140"), level));
                    };
                    break;
            }
        }

        /// <summary>
        /// 设置TAB按钮的点击事件
        /// </summary>
        /// <param name="tab"></param>
        public void SetTabBtnClick(PrefabWidget tab)
        {
            (tab.GetWidgetByName("Button_0") as TMButton).OnClick = () =>
            {
                // Clicking the tab that is already current does nothing.
                if (tab.tag != mModule.CurSelectedTab)
                {
                    switch (tab.tag)
                    {
                        case 8001:
                            // Tab 8001 opens even with nothing equipped; it just shows no
                            // highlight then.
                            if (mModule.UsedGoodsDataList.Count>0)SetSelectStyle(mSlotList[mModule.SelectedIndex], UIVisibility.Visible);
                            break;
                        case 8002:
                            // Tabs 8002 and 8003 refuse to open with nothing equipped; the return
                            // leaves the tab, windows and styles unchanged.
                            if (mModule.UsedGoodsDataList.Count < 1)
                            {
                                Super.HintMainText("XM_NoEquiped");
                                return;
                            }
                            SetSelectStyle(mSlotList[mModule.SelectedIndex], UIVisibility.Visible);
                            break;
                        case 8003:
                            if (mModule.UsedGoodsDataList.Count < 1)
                            {
                                Super.HintMainText("XM_NoEquiped");
                                return;
                            }
                            SetSelectStyle(mSlotList[mModule.SelectedIndex], UIVisibility.Visible);
                            break;
                        case 8004:
                             // Tab 8004 always hides the slot highlight.
                             SetSelectStyle(mSlotList[mModule.SelectedIndex], UIVisibility.Hidden);
                            break;


                    }
                    // The old tab's window is closed and the new one opened, both by casting the
                    // tag to a window id.
                    UIViewManager.Instance.CloseWindow((UIViewID)mModule.CurSelectedTab);
                     UIViewManager.Instance.OpenWindow((UIViewID)tab.tag);

                    // Styles are swapped while CurSelectedTab still holds the old tag, so the old
                    // tab is found before the value is replaced.
                    SetTabStyle(mMainWindow.GetWidgetByName("Tab" + (mModule.CurSelectedTab - 8000)) as PrefabWidget, UIVisibility.Hidden, UIVisibility.Visible);
                    SetTabStyle(mMainWindow.GetWidgetByName("Tab" + (tab.tag - 8000)) as PrefabWidget, UIVisibility.Visible, UIVisibility.Hidden);
                    mModule.CurSelectedTab = tab.tag;
                    // The redraw updates the slots' up arrows and highlights for the new tab.
                    RefreshPanel();
                }


            };
        }
        public void CloseBtnClick()
        {
            // Closes this view and XMXingHun, the window opened by default in OnOpen.
            CloseWindow();
            UIViewManager.Instance.CloseWindow(UIViewID.XMXingHun);
        }


        /// <summary>
        /// 添加装备槽的底纹特效效果
        /// </summary>
        /// <param name="data"></param>
        /// <param name="slot"></param>
        /// <param name="show"></param>
        public void AddQualityEffect(GoodsData data, PrefabWidget slot,bool show) 
        {
            // Visibility is set before the null check, so empty and locked slots (show false) hide
            // the effect even when there is no data.
            var effect = slot.GetWidgetByName("XingMingQiu_Effect") as PrefabWidget;
            effect.SetVisibility(show);
            if (data == null) return;
            // Quality comes from the goods table entry for the goods id; with no entry the effect
            // keeps its current animation.
            GoodVO item = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
            if (item != null)
            {
                // All five animations are stopped first so that no more than one plays afterwards.
                effect.PrefabStopUMGAnimationByName("GreenBall");
                effect.PrefabStopUMGAnimationByName("BlueBall");
                effect.PrefabStopUMGAnimationByName("PurpleBall");
                effect.PrefabStopUMGAnimationByName("OrangeBall");
                effect.PrefabStopUMGAnimationByName("RedBall");
                // Qualities 1, 2, 3, 4 and 6 each start one looping ball animation; any other
                // value leaves all five stopped.
                switch (item.GoodsQuality)
                {
                    case 1:
                        effect.PlayUMGAnimationByName("GreenBall", 0, 0, 0, 1f, false);
                        break;
                    case 2:
                        effect.PlayUMGAnimationByName("BlueBall", 0, 0, 0, 1f, false);
                        break;
                    case 3:
                        effect.PlayUMGAnimationByName("PurpleBall", 0, 0, 0, 1f, false);
                        break;
                    case 4:
                        effect.PlayUMGAnimationByName("OrangeBall", 0, 0, 0, 1f, false);
                        break;
                    case 6:
                        effect.PlayUMGAnimationByName("RedBall", 0, 0, 0, 1f, false);
                        break;

                }
            }
        }


        /// <summary>
        /// 设置Tab高亮和非高亮的样式
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="v1"> 高亮</param>
        /// <param name="v2">非高亮</param>
        public void SetTabStyle(PrefabWidget tab, UIVisibility v1, UIVisibility v2)
        {
            // v1 applies to the highlighted parts and v2 to the normal parts; callers pass
            // opposite values to switch a tab on or off.
            tab.GetWidgetByName("SelectPanel").Visibility = v1;
            tab.GetWidgetByName("Text_Name2").Visibility = v1;
            tab.GetWidgetByName("TMImage_Flag1").Visibility = v1;

            tab.GetWidgetByName("Text_Name1").Visibility = v2;
            tab.GetWidgetByName("TMImage_Flag2").Visibility = v2;

        }

        /// <summary>
        /// 设置洗练格子的高亮效果
        /// </summary>
        /// <param name="slot"></param>
        /// <param name="v"></param>
        public void SetSelectStyle(PrefabWidget slot, UIVisibility v)
        {
            slot.GetWidgetByName("SelectBlock").Visibility = v;
        }
        /// <summary>
        /// 设置Tab标签的红点显隐
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="show"></param>
        public void SetTabRedPointShow(PrefabWidget tab, bool show)
        {

            (tab.GetWidgetByName("TMImage_Tip") as TMImage).Visibility = show ? UIVisibility.Visible : UIVisibility.Hidden;

        }


        /// <summary>
        /// 通过装备栏的Index获取需训练的星魂
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public GoodsData GetDataByBagIndex(int index)
        {
            // Linear search that returns the first soul whose BagIndex matches, or null when the
            // list is null, empty or has no match.
            if (mModule.UsedGoodsDataList == null||mModule.UsedGoodsDataList.Count<1) return null;
            for (int i = 0; i < mModule.UsedGoodsDataList.Count; i++)
            {
                if (mModule.UsedGoodsDataList[i].BagIndex == index) return mModule.UsedGoodsDataList[i];
            }
            return null;
        }
        public void HideQuality(PrefabWidget slot)
        {
            (slot.GetWidgetByName("XingHunBack") as TMImage).SetVisibility(false);
            (slot.GetWidgetByName("_TMImg_Frames1") as TMImage).SetVisibility(false);
            (slot.GetWidgetByName("_TMImg_Frames2") as TMImage).SetVisibility(false);
        }
        protected override void OnClose()
        {
            // Closes the current tab's window by casting its tag, then a fixed set of related
            // windows.
            UIViewManager.Instance.CloseWindow((UIViewID)mModule.CurSelectedTab);
            UIViewManager.Instance.CloseWindow(UIViewID.XMXingHun);
            UIViewManager.Instance.CloseWindow(UIViewID.XMShengJi);
            UIViewManager.Instance.CloseWindow(UIViewID.XMFenJie);
            UIViewManager.Instance.CloseWindow(UIViewID.XMXiLian);
            UIViewManager.Instance.CloseWindow(UIViewID.XMTuJian);
            UIViewManager.Instance.CloseWindow(UIViewID.XMTotalPreview);
        }

        #endregion
    }
}
