/*
 * Runs the shell window around system screens: title, close and return buttons, a currency bar,
 * and a right or bottom menu that switches child views. OnOpen loads the layout, binds widgets and
 * registers events. Init must come after OnOpen; it gets the menu list and starting view id,
 * resolves mCurViewVO, and rebuilds the menu through LoadButtonMenu and InitButtonData. A menu
 * click goes to OnClickButton, which checks the target, swaps the child window and calls
 * SetButtonState to move the highlight. mCurUIViewId, mCurViewVO and ItemList share the state, and
 * ItemList widget tags hold view ids.
 */
#region using

using System;
using System.Collections.Generic;
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using Debug = ZalbeRia.Debug;
using Object = ZalbeRia.Object;

#endregion

namespace AldaRix.GameLogic
{
    /*------------------------------------------------------------------------------
     * 说明: 系统UI界面控制类，主界面，其下可打开其他系统的界面
     ------------------------------------------------------------------------------*/
    public class SystemUIView : UIView
    {
        /// <summary>
        /// 子UI返回键按下事件回调
        /// </summary>
        public Action OnReturnEvent = null;
        /// <summary>
        /// 主窗口关闭按钮
        /// </summary>
        public TMButton Button_Close;

        /// <summary>
        /// 主窗口返回按钮
        /// </summary>
        public TMButton Button_Return;

        /// <summary>
        /// “系统名称”文本框对象
        /// </summary>
        public TMTextBlock Text_Title;
        
        /// <summary>
        /// “领地名称”文本框对象
        /// </summary>
        public TMTextBlock Text_LingDiName;

        /// <summary>
        /// 子界面容器
        /// </summary>
        public CanvasPanel Canvas_Parent;

        /// <summary>
        /// 右上角的货币栏控件
        /// </summary>
        public PrefabWidget Prefab_MoneyMenu;

        /// <summary>
        /// 右侧的菜单控件
        /// </summary>
        public PrefabWidget Prefab_Right;

        /// <summary>
        /// 下侧的菜单控件
        /// </summary>
        public PrefabWidget Prefab_Down;

        /// <summary>
        /// 顶部背景控件
        /// </summary>
        public CanvasPanel mTopPanel;
        
        /// <summary>
        /// 打开帮助界面按钮
        /// </summary>
        public TMButton mBtnHelp;

        /// <summary>
        /// 跨服全民调查
        /// </summary>
        public TMButton mBtnKoreaPercent;
        
        /// <summary>
        /// 装载多个Button用的列表
        /// </summary>
        public TMGridCanvasPanel TMGrid_ButtonList;

        /// <summary>
        /// 左菜单（ WidgetItemRes[WidgetType-1] ）的维度群
        /// </summary>
        public List<PrefabWidget> ItemList = new List<PrefabWidget>();


        /// <summary>
        /// TMS的滚动条
        /// </summary>
        private TMScrollBox mMenuScroll = null;

        /// <summary>
        /// Holds the up and down arrows on the right menu; LoadButtonMenu shows it only when the
        /// number of visible items is above MenusLimit.
        /// </summary>
        private CanvasPanel mArrowCanvas = null;

        /// <summary>
        /// OnUpdate toggles this image and mDownImage from the menu's scroll position.
        /// </summary>
        private TMImage mUpImage = null;

        private TMImage mDownImage = null;
       
        /// <summary>
        /// Wraps Prefab_MoneyMenu; it is created in OnOpen and set up by ShowMoneyMenuType or
        /// ShowSystemUIMoneyType.
        /// </summary>
        public MoneyMenu mMoneyMenu = null;

        /// <summary>
        /// 当前UI界面(每个界面都关联着左菜单的某一个按钮)的ID
        /// </summary>
        public int mCurUIViewId = 0;
        /// <summary>
        /// 打开的时候菜单（SystemViewVO）维度列表
        /// </summary>
        public List<SystemViewVO> SystemViewList = null;

        /// <summary>
        /// 当前UI界面关联的VO对象
        /// </summary>
        public SystemViewVO mCurViewVO;

        /// <summary>
        /// Gives 0 when no view data has been resolved; otherwise it gives the SystemID of
        /// mCurViewVO.
        /// </summary>
        public int CurrentSytemUIId
        {
            get
            {
                return mCurViewVO == null ? 0 : mCurViewVO.SystemID;
            }
        }

        /// <summary>
        /// 系统界面左边菜单的样式类型
        /// </summary>
        public int WidgetType = 0;

        /// <summary>
        /// SetButtonState reads this flag together with CurrentSytemUIId == 1 to decide whether to
        /// scroll the selected item into view.
        /// </summary>
        private bool m_IsFirst = true;
        /// <summary>
        /// 右侧菜单数量显示绿色箭头限制
        /// </summary>
        public int MenusLimit = -1;
        /// <summary>
        /// 帮助界面ID
        /// </summary>
        public int helpInfoId = -1;

        public static string[] WidgetRes =
        {
            "SystemMenu",
            "ComRightUI",
            "ComRightUI_Shop",
        };

        /// <summary>
        /// Indexed by WidgetType - 1 in LoadButtonMenu, so menu type 1 loads "SystemMenuItem" and
        /// type 2 loads "ComRightUIItem".
        /// </summary>
        public static string[] WidgetItemRes =
        {
            "SystemMenuItem",
            "ComRightUIItem",
            "ComRightUIItem"
        };

        /// <summary>
        /// 主要执行初始化ui的工作
        /// </summary>
        /// <param name="parameters"></param>
        protected internal override void OnOpen(params object[] parameters)
        {
            // The base OnOpen runs first, before any widget lookup or event registration in this
            // method.
            base.OnOpen(parameters);

            // A missing or non-positive config value falls back to 6; for example, 0 becomes 6.
            MenusLimit = UnifiedConfig.SpecialPara.GetIntData("SystemRightMenusLimit");
            if (MenusLimit <= 0)
                MenusLimit = 6;

            #region 注册主UI控件
            // The layout must be loaded before any GetWidgetByName call; each lookup uses an `as`
            // cast, so a missing or mistyped widget gives null.
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();
            Button_Close = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
            Button_Return = mMainWindow.GetWidgetByName("TMButton_Return") as TMButton;
            Text_Title = mMainWindow.GetWidgetByName("Text_Title") as TMTextBlock;
            Text_LingDiName = mMainWindow.GetWidgetByName("LingDiName") as TMTextBlock;
            Text_LingDiName.text = string.Empty;
            Prefab_MoneyMenu = mMainWindow.GetWidgetByName("MoneyMenu") as PrefabWidget;
            Canvas_Parent = mMainWindow.GetWidgetByName("Canvas_Parent") as CanvasPanel;
            Prefab_Right = mMainWindow.GetWidgetByName("ComRightUI") as PrefabWidget;
            Prefab_Down = mMainWindow.GetWidgetByName("SystemMenu") as PrefabWidget;
            mBtnHelp = mMainWindow.GetWidgetByName("TMButton_Tip") as TMButton;
            mTopPanel = mMainWindow.GetWidgetByName("TopPanel") as CanvasPanel;
            // The help button stays hidden until DisplayHelpBtn finds a positive InstructionID.
            mBtnHelp.OnClick = OnClickHelp;
            mBtnHelp.Visibility = UIVisibility.Hidden;
            // The scroll box belongs to the right-side menu prefab; OnUpdate and SetButtonState
            // both read it.
            mMenuScroll = Prefab_Right.GetWidgetByName("Menu_Scroll") as TMScrollBox;

            mMoneyMenu = new MoneyMenu(Prefab_MoneyMenu);

            mArrowCanvas = Prefab_Right.GetWidgetByName("CanvasPanel_135") as CanvasPanel;
            mUpImage = Prefab_Right.GetWidgetByName("Shang_Image") as TMImage;
            mDownImage = Prefab_Right.GetWidgetByName("Xia_Image") as TMImage;
            // This runs before Init has set mCurViewVO, so showExtraButton is false and both the
            // close and return buttons start hidden.
            UpdateReturnButtonState();
            #endregion

            #region 注册主UI点击事件
            // btnType is set before closing so that OnClose can pass it to each child view through
            // OnCloseUINotify.
            Button_Close.OnClick = (() =>
            {
                btnType = CloseSystemUIBtnType.Close;
                CloseSystemUI(true);
            });

            // If a child view has set OnReturnEvent, the return button calls it instead of
            // closing; otherwise it behaves like the close button, except that btnType is Return.
            Button_Return.OnClick = (() =>
            {
                btnType = CloseSystemUIBtnType.Return;
                if (OnReturnEvent != null)
                {
                    OnReturnEvent();
                }
                else
                {
                    CloseSystemUI(true);
                }
            });

            // The money bar only refreshes from this event while it is visible; see UpdateMoney.
            RegisterUIEvent(EventType.UpdateMoney, UpdateMoney);

            RegisterUIEvent(EventType.ShowSystemUIMoneyType, ShowSystemUIMoneyType);

            // 打开游戏内礼包界面的时候设置主舞台中的界面是否可见
            RegisterUIEvent(EventType.HideSystemUI, HideWindow);
            #endregion

        }

        /// <summary>
        /// LoadUI in OnOpen loads the layout from this path.
        /// </summary>
        public override string GetUIPath()
        {
            return "/Game/UI/SystemUI/SystemUI";
            
        }

        /// <summary>
        /// 检测“返回”，“关闭”按钮的显示状态
        /// </summary>
        public void UpdateReturnButtonState()
        {
            // Extra buttons need view data whose HideNameAndBtn is 0 or less. In that case exactly
            // one button is shown: return when the previous view data asks for it, close
            // otherwise. Without such data, both are hidden.
            var showExtraButton = mCurViewVO != null && mCurViewVO.HideNameAndBtn <= 0;
            bool isShowReturn = mPrevUIViewData != null && mPrevUIViewData.IsNeedShowReturnButton();
            Button_Return.SetVisibility(isShowReturn && showExtraButton, false, true);
            Button_Close.SetVisibility(!isShowReturn && showExtraButton, false, true);
        }

       
        /// <summary>
        /// 打开系统界面的时候进行初始化
        /// </summary>
        /// <param name="list">表示菜单对应的值</param>
        /// <param name="uiView">打开界面对应的uiview</param>
        public void Init(List<SystemViewVO> list, int uiView)
        {
            // The list is kept so that OnClose and the Android back handler can reach every child
            // view it names.
            this.SystemViewList = list;
            this.mCurUIViewId = uiView;

            // The lookup can return null; then the title, sound and VIP steps below are skipped
            // and both extra buttons stay hidden.
            mCurViewVO = ConfigSystemUI.GetSystemViewVOByViewId(uiView);

            if (mCurViewVO != null)
            {
                // A positive HideNameAndBtn blanks the title; SetButtonState and SetTitle apply
                // the same rule.
                Text_Title.text = mCurViewVO.HideNameAndBtn > 0 ? "" : mCurViewVO.Name;

                if (mCurViewVO.SystemID == SystemOpen.Vip)
                {
                    Super.SetchargeBtn(Prefab_Right);
                }
            }
           
            // This must run after mCurViewVO is set above, because the button visibility depends
            // on it.
            UpdateReturnButtonState();
            // LoadButtonMenu reads list[0], so Init expects a non-empty list.
            LoadButtonMenu(list);

            ShowMoneyMenuType();

            if (mCurViewVO != null && !string.IsNullOrEmpty(mCurViewVO.OpenSound))
                TMAudioManager.PlayCue2D(mCurViewVO.OpenSound);

            //----------------剧情引导----------------------------
            //引导
            if (uiView == (int)UIViewID.AreaMap) // 升级界面
            {
                // Only an AreaMap start raises SystemUIInitFinish, and only after the menu,
                // currency bar and sound have been set up.
                UIEventCenter.Instance.Execute(EventType.SystemUIInitFinish);
            }

        }

        /// <summary>
        /// 显示货币界面,在这个UI中不需要处理
        /// </summary>
        public void ShowMoneyMenuType()
        {
            // The bar is hidden only when MoneyType is exactly one entry of -1. With more than one
            // entry the whole array goes to InitDefind; with one entry that value goes to Init, so
            // [-1] still calls Init(-1). An empty array gives Init(0), and a null MoneyType leaves
            // the bar visible but not set up.
            if (mCurViewVO != null)
            {
                Prefab_MoneyMenu.SetVisibility(!(mCurViewVO.MoneyType != null && mCurViewVO.MoneyType.Length == 1 && mCurViewVO.MoneyType[0] == -1));
                if (null != mCurViewVO.MoneyType)
                {
                    if (mCurViewVO.MoneyType.Length > 1)
                    {
                        mMoneyMenu.InitDefind(mCurViewVO.MoneyType);//初始化货币菜单栏                            
                    }
                    else
                    {
                        int mCurShowMoneyType = mCurViewVO.MoneyType == null || mCurViewVO.MoneyType.Length == 0 ? 0 : mCurViewVO.MoneyType[0];

                        mMoneyMenu.Init(mCurShowMoneyType);//初始化货币菜单栏                            
                    }
                }
            }
        }

        /// <summary>
        /// 设置顶部背景隐藏
        /// </summary>
        public void SetTopPanelVis(bool inIsVis)
        {
            // Does nothing when the layout had no TopPanel widget.
            if (null != mTopPanel)
            {
                mTopPanel.SetVisibility(inIsVis);
            }
        }
        /// <summary>
        /// 加载系统菜单，在右侧或者下侧
        /// </summary>
        /// <param name="list">菜单id的列表</param>
        public void LoadButtonMenu(List<SystemViewVO> list)
        {
            // Both menus are hidden first, then at most one is shown. The menu type comes from the
            // first entry's SystemID. With a type of 0 or less, both stay hidden and the old
            // ItemList is kept.
            Prefab_Right.SetVisibility(false);
            Prefab_Down.SetVisibility(false);
            int WType = ConfigSystemUI.GetMenuTypeBySystemId(list[0].SystemID);
            if (WType > 0)
            {
                this.WidgetType = WType;

                // Type 1 uses the bottom menu and type 2 the right one; TMGrid_ButtonList is
                // re-bound to the grid inside the chosen prefab.
                if (WidgetType == 1)
                {
                    Prefab_Down.SetVisibility(true);
                    TMGrid_ButtonList = Prefab_Down.GetWidgetByName("TMGrid_ButtonList") as TMGridCanvasPanel;
                }
                else if (WidgetType == 2)
                {
                    Prefab_Right.SetVisibility(true);
                    TMGrid_ButtonList = Prefab_Right.GetWidgetByName("TMGrid_ButtonList") as TMGridCanvasPanel;
                }
                #region ButtonList
                // The old item widgets and grid children are cleared before the rebuild, so
                // calling this again does not leave duplicate buttons.
                ItemList.Clear();
                TMGrid_ButtonList.ClearChildren();
                // itemIndex counts only the items actually added. It drives the separator line in
                // InitButtonData and the arrow check below, so skipped entries affect neither.
                int itemIndex = 0;
                for (int i = 0; i < list.Count; ++i)
                {
                    //这里做了两个驗證
                    //1:当前不满足开启条件且Show类型不是1，则应该隐藏
                    //2:当相关界面屏蔽，则应该隐藏，巅峰对决由于无法根据door/cash屏蔽，改为从入口就屏蔽。

                    //当前不满足开启条件且Show类型不是1，则应该隐藏
                    if (list[i].ShowType != 1 && !IsGongNengOpend((UIViewID)list[i].UIViewID))
                        continue;
                    // Skips this entry when AdvanceModule reports its system closed, even if the
                    // general check above passed.
                    if (list[i].UIViewID == (int) UIViewID.SystemUICopyExp && !AdvanceModule.IsArchangelSystemOpen())
                    {
                        continue;
                    }
                    
                    if (list[i].UIViewID == (int) UIViewID.CompeteForTheTop && !KuaFuHotfixGameInterface.KuaFuFunctionIsOpen())
                        continue;
                    // A new item widget is loaded for every entry that passes, using the item
                    // template picked by the menu type.
                    PELLAREX.PrefabWidget widget = PELLAREX.PrefabWidget.LoadUI("/Game/UI/SystemUI/" + SystemUIView.WidgetItemRes[WidgetType - 1]);
                    InitButtonData(list[i], widget, itemIndex);
                    itemIndex++;
                    // The tag stores the entry's UIViewID; SetButtonState and ButtonOnPressed
                    // compare it with mCurUIViewId to find the selected item.
                    widget.tag = list[i].UIViewID;
                    ItemList.Add(widget);
                    TMGrid_ButtonList.AddChild(widget);
                }
                // The grid is laid out once, after all children have been added.
                TMGrid_ButtonList.Reposition();

                // With no argument, SetButtonState keeps the mCurUIViewId set by Init and
                // highlights the item with that tag.
                SetButtonState();
                SetButtonState();


                //当Item多余6个时，显示绿色箭头
                if (itemIndex > MenusLimit && null != mArrowCanvas)
                    mArrowCanvas.SetVisibility(true);
                else
                    mArrowCanvas.SetVisibility(false);

                #endregion
            }

        }

        /// <summary>
        /// 更新货币数量显示
        /// </summary>
        public void UpdateMoney(EventObject o)
        {
            // The update applies only when the event carries a parameter, the bar is visible and
            // MoneyMenu has an UpdateMoney delegate. Param[0] is cast to int as the money id.
            DefaultEventObject evt = o as DefaultEventObject;
            if (evt != null && evt.Param != null && evt.Param.Length > 0)
            {
                if (Prefab_MoneyMenu.isVisibility)
                {
                    if (null != mMoneyMenu.UpdateMoney)
                    {
                        mMoneyMenu.UpdateMoney((int)evt.Param[0]);
                    }
                }

            }
        }


        /// <summary>
        /// 显示系统界面的货币状态
        /// </summary>
        public void ShowSystemUIMoneyType(EventObject o)
        {
            // The bar is made visible even when the list turns out null or empty, in which case it
            // is left as it was set up before.
            DefaultEventObject evt = o as DefaultEventObject;
            if (evt != null && evt.Param != null && evt.Param.Length > 0)
            {
                Prefab_MoneyMenu.SetVisibility(true);
                List<int> mlist = evt.Param[0] as List<int>;
                if (mlist.IsNullOrEmpty())
                    return;
                
                // A single currency goes to Init; two or more go to InitDefind as an array, the
                // same split ShowMoneyMenuType uses.
                if(mlist.Count == 1)
                {
                    mMoneyMenu.Init(mlist[0]);
                }
                else
                {
                    mMoneyMenu.InitDefind(mlist.ToArray());
                }

            }
        }

        /// <summary>
        /// 初始化菜单数据
        /// </summary>
        /// <param name="vo">数据对象</param>
        /// <param name="widget">菜单单个对象</param>
        /// <param name="index">顺序</param>
        public void InitButtonData(SystemViewVO vo, PrefabWidget widget, int index)
        {
            // Item templates differ in which parts they contain, so every part below is
            // null-checked before use.
            TMImage Image_Background = widget.GetWidgetByName("Image_SelectBG") as TMImage;
            TMImage TMImage_Flag1 = widget.GetWidgetByName("TMImage_Flag1") as TMImage;
            TMImage TMImage_Flag2 = widget.GetWidgetByName("TMImage_Flag2") as TMImage;
            TextBlock Text_Name = widget.GetWidgetByName("Text_Name1") as TextBlock;
            TextBlock Text_Name2 = widget.GetWidgetByName("Text_Name2") as TextBlock;
            TMImage TMImage_Tip = widget.GetWidgetByName("TMImage_Tip") as TMImage;  //红点
            TMImage TMImage_Tip_1 = widget.GetWidgetByName("TMImage_Tip_1") as TMImage;//绿点
            TMButton Button_0 = widget.GetWidgetByName("Button_0") as TMButton;
            TMImage TMImage_Line = widget.GetWidgetByName("TMImage_Line") as TMImage;

            if (Button_0 != null)
            {
                // The guide parameter stores the view id; GetGuideWidget later finds this button
                // by matching that value.
                Global.SetGuideParams(Button_0, vo.UIViewID);
            }

            if (TMImage_Tip)
            {
                // The red-dot listener is registered only when TipId is positive and the entry's
                // system is open. Its callback shows or hides the dot on each update; otherwise
                // the dot is hidden.
                if (vo.TipId > 0 && SystemOpen.IsGongNengOpend((SystemOpenID)vo.SystemOpenId))
                {
                    RegRedDotEvent((RedDotId)vo.TipId, (int s, RedDotItem e) =>
                    {
                        TMImage_Tip.SetVisibility(e.IsActive);
                    }, true);
                }
                else
                {
                    TMImage_Tip.SetVisibility(false);
                }
            }

            if (TMImage_Tip_1)
            {
                // Works like the red dot above, but with TipIdGreen and the green dot image.
                if (vo.TipIdGreen > 0 && SystemOpen.IsGongNengOpend((SystemOpenID)vo.SystemOpenId))
                {
                    RegRedDotEvent((RedDotId)vo.TipIdGreen, (int s, RedDotItem e) =>
                    {
                        TMImage_Tip_1.SetVisibility(e.IsActive);
                    }, true);
                }
                else
                {
                    TMImage_Tip_1.SetVisibility(false);
                }
            }

            // The separator line is hidden only on the first visible item, because index counts
            // added items, not list positions.
            if (TMImage_Line) TMImage_Line.SetVisibility(index != 0);

            // The selection background starts hidden; SetButtonState shows it for the current
            // item.
            if (Image_Background) Image_Background.SetVisibility(false);
            if (Text_Name) Text_Name.text = vo.Name;
            if (Text_Name2) Text_Name2.text = vo.Name;

            if (TMImage_Flag1) TMImage_Flag1.SetSprite(vo.NormalIconPath);
            if(TMImage_Flag2) TMImage_Flag2.SetSprite(vo.PressedIconPath);

            if (Button_0) Button_0.tag = vo.UIViewID;

            // The click handler reads Button_0.tag when the button is clicked, so it opens the
            // view id set on the line above.
            if (Button_0) Button_0.OnClick = () => { OnClickButton(Button_0.tag); };
        }

        /// <summary>
        /// 按钮按下进行的处理
        /// </summary>
        public void ButtonOnPressed(int index, bool isPressed)
        {
            // Nothing happens for the current view, or for a target that fails the open check or
            // the hotfix check. Otherwise the pressed or normal visuals are swapped on the item
            // whose tag equals mCurUIViewId.
            if (index == mCurUIViewId)
                return;



            //开放限制检测 兼检查UI界面上的按钮是否需要屏蔽
            if (!IsGongNengOpend((UIViewID)index))
            {
                return;
            }
           

            //巅峰对决的特殊处理
            if (!SystemUIHotfixGameInterface.IsCanOpenOpenView(index))
                return;


            for (int i = 0; i < ItemList.Count; ++i)
            {
                if (mCurUIViewId == ItemList[i].tag)
                {
                    PELLAREX.TMImage Image_Background = ItemList[i].GetWidgetByName("Image_SelectBG") as PELLAREX.TMImage;
                    PELLAREX.TMImage TMImage_Flag1 = ItemList[i].GetWidgetByName("TMImage_Flag1") as PELLAREX.TMImage;
                    PELLAREX.TMImage TMImage_Flag2 = ItemList[i].GetWidgetByName("TMImage_Flag2") as PELLAREX.TMImage;
                    PELLAREX.TextBlock Text_Name = ItemList[i].GetWidgetByName("Text_Name1") as PELLAREX.TextBlock;
                    PELLAREX.TextBlock Text_Name2 = ItemList[i].GetWidgetByName("Text_Name2") as PELLAREX.TextBlock;
                    if (Image_Background) Image_Background.SetVisibility(isPressed);
                    if (TMImage_Flag1) TMImage_Flag1.SetVisibility(!isPressed);
                    if (TMImage_Flag2) TMImage_Flag2.SetVisibility(isPressed);

                    if (Text_Name) Text_Name.SetVisibility(!isPressed);
                    if (Text_Name2) Text_Name2.SetVisibility(isPressed);
                }
            }
        }

        /// <summary>
        /// 点击了系统菜单
        /// </summary>
        /// <param name="uiView">uiview</param>
        public void OnClickButton(int uiView)
        {
            //如果当前界面与点击界面相同，则什么都不做
            if (mCurUIViewId == uiView)
                return;

            // The ZhanQuBoss gate runs before the general checks and returns silently when it
            // fails.
            if (uiView == (int)UIViewID.ZhanQuBoss && !WorldBossHotfixGameInterface.CanOpenZhanQuBossView())
            {
                return;
            }
            //开放限制检测 兼检查UI界面上的按钮是否需要屏蔽
            if (!IsGongNengOpend((UIViewID)uiView, true))
            {
                return;
            }

            //巅峰对决的特殊处理
            if (!SystemUIHotfixGameInterface.IsCanOpenOpenView(uiView, true))
                return;

            // For views that open directly, the current child is marked as handled by this shell
            // before it is closed, and then the new view is shown. In every case that passes the
            // checks, mCurUIViewId moves to the target and the highlight is refreshed.
            if (SystemUIModule.IsDirectOpenView(uiView))
            {
                UIView view = UIViewManager.Instance.GetView(mCurUIViewId, true);
                if (view != null)
                {
                    view.mIsSystemUIHandle = true;
                 }
                UIViewManager.Instance.CloseWindow((UIViewID)mCurUIViewId);
               
                Global.ShowUI(uiView, true);
            }

            mCurUIViewId = uiView;
            SetButtonState();
        }

        /// <summary>
        /// 根据菜单滚动位置刷新上下箭头的显示
        /// </summary>
        protected override void OnUpdate()
        {
            // Arrows are updated only when more items exist than MenusLimit. They use the first
            // item's start position: 0 or above shows only the down arrow, -50 or below shows only
            // the up arrow, and values in between, such as -20, leave the arrows unchanged.
            if (!ItemList.IsNullOrEmpty() && ItemList.Count > MenusLimit)
            {
                float StartY = mMenuScroll.GetTMScrollWidgetStartPosition(ItemList[0]);
                if (StartY >= 0)
                {
                    mUpImage.SetVisibility(false);
                    mDownImage.SetVisibility(true);
                }
                if (StartY <= -50)
                {
                    mUpImage.SetVisibility(true);
                    mDownImage.SetVisibility(false);
                }
            }
        }

        /// <summary>
        /// 设置按钮隐藏状态
        /// </summary>
        /// <param name="newViewId">新的当前界面ID，小于等于0时不改变</param>
        public void SetButtonState(int newViewId = -1)
        {
            // A positive id replaces both mCurUIViewId and mCurViewVO; the default -1 keeps both.
            if (newViewId > 0)
            {
                mCurUIViewId = newViewId;
                mCurViewVO = ConfigSystemUI.GetSystemViewVOByViewId(mCurUIViewId);
            }

            for (int i = 0; i < ItemList.Count; ++i)
            {
                TMImage TMImage_Flag1 = ItemList[i].GetWidgetByName("TMImage_Flag1") as TMImage;
                TMImage TMImage_Flag2 = ItemList[i].GetWidgetByName("TMImage_Flag2") as TMImage;

                TextBlock Text_Name1 = ItemList[i].GetWidgetByName("Text_Name1") as TextBlock;
                TextBlock Text_Name2 = ItemList[i].GetWidgetByName("Text_Name2") as TextBlock;

                CanvasPanel panel = ItemList[i].GetWidgetByName("SelectPanel") as CanvasPanel;
                TMImage TMImage_NewSelect_BG = ItemList[i].GetWidgetByName("Image_SelectBG") as TMImage;

                // An item counts as current when its tag, the UIViewID set in LoadButtonMenu,
                // equals mCurUIViewId.
                bool mIsCurUI = mCurUIViewId == ItemList[i].tag;

                if (TMImage_Flag1) TMImage_Flag1.SetVisibility(!mIsCurUI);
                if (TMImage_Flag2) TMImage_Flag2.SetVisibility(mIsCurUI);

                if (Text_Name1) Text_Name1.SetVisibility(!mIsCurUI);
                if (Text_Name2) Text_Name2.SetVisibility(mIsCurUI);

                // Templates with a SelectPanel show it and play "SelectAnimation" on the current
                // item. Other templates show Image_SelectBG instead.
                if ( panel )
                {
                    panel.SetVisibility(mIsCurUI);
                    if (mIsCurUI)
                    {
                        ItemList[i].PlayUMGAnimationByName("SelectAnimation");
                    }
                }
                else
                {
                    if (TMImage_NewSelect_BG) TMImage_NewSelect_BG.SetVisibility(mIsCurUI);
                }

                // The selected item is scrolled into view only while m_IsFirst is set, the current
                // SystemID is 1 and a scroll box exists.
                if (m_IsFirst && mIsCurUI && CurrentSytemUIId == 1 && null != mMenuScroll)
                {
                    mMenuScroll.ScrollWidgetIntoViewWidget(ItemList[i]);
                }
            }

            // The title is refreshed at the end, so a view change through newViewId also updates
            // it.
            Text_Title.text = (mCurViewVO != null && mCurViewVO.HideNameAndBtn <= 0) ? mCurViewVO.Name : "";
        }

        /// <summary>
        /// 开放限制检测 和 UI上控件是否显示的检测
        /// </summary>
        /// <param name="uIViewID">UI界面的ID</param>
        /// <param name="isHintMsg">是否要提示错误信息？</param>
        /// <returns>true为开启了此功能，而且界面能打开</returns>
        public bool IsGongNengOpend(UIViewID uIViewID, bool isHintMsg = false)
        {
            // Five view ids are checked here and pass (true) unless a condition fails. ZuoQiFanYu
            // always returns false, showing a hint when isHintMsg is set. Every other id is passed
            // to the hotfix module method, and its result is cast to bool.
            switch (uIViewID)
            {
                case UIViewID.ZuoQiFanYu:
                    //暂时先不显示等待了解需求
                    if ( isHintMsg  ) Super.HintMainText(AldaRix.GameFramework.Global.GetLang("STR_101693"));
                    return false;

                // Viewing another player's wings needs the wing system open for that player and
                // wing data with a non-zero modelid.
                case UIViewID.OtherWing:
                    //查看等级限制、查看是不是穿上了羽翼
                    if (!SystemOpen.IsGongNengOpend(SystemOpenID.Wings, isHintMsg, isOther: true) ||
                        AldaRix.GameFramework.GameInstance.LocalData.OtherRoleData.MyWingData == null ||
                        AldaRix.GameFramework.GameInstance.LocalData.OtherRoleData.MyWingData.modelid == 0)
                        return false;
                    break;

                // Viewing another player's mount needs the mount system open for that player and a
                // non-empty rideDataList.
                case UIViewID.OtherZuoQiMain:
                    //查看等级限制，查看有没有坐骑数据
                    if (!SystemOpen.IsGongNengOpend(SystemOpenID.ZuoQi, isHintMsg, isOther: true) ||
                        AldaRix.GameFramework.GameInstance.LocalData.OtherRoleData.rideData == null ||
                        AldaRix.GameFramework.GameInstance.LocalData.OtherRoleData.rideData.rideDataList == null ||
                        AldaRix.GameFramework.GameInstance.LocalData.OtherRoleData.rideData.rideDataList.Count == 0)
                        return false;
                    break;

                case UIViewID.OtherShengQi:
                    //查看等级限制，查看有没有圣旗数据
                    if (!SystemOpen.IsGongNengOpend(SystemOpenID.ShiLi, isHintMsg, isOther: true) ||
                        AldaRix.GameFramework.GameInstance.LocalData.OtherRoleData.PrestigeData == null)//当前没有佩戴圣旗
                        return false;
                    break;
                // Viewing another player's pets needs at least one pet and the pet system open for
                // that player.
                case UIViewID.OtherPetMain:
                    //查看有没有宠物数据，查看等级限制
                    if (PetInterface.GetOtherPetCount() <= 0 ||
                        !SystemOpen.IsGongNengOpend(SystemOpenID.Pet, isHintMsg, isOther: true) )
                        return false;
                    break;
                // The pet skill page needs its system open, at least one entry in DicPetData, and
                // HaiWaiHiddenSystem not containing 453.
                case UIViewID.PetSkillMain:
                    //查看等级限制，查看有没有宠物数据
                    if (SystemOpen.IsGongNengOpend(SystemOpenID.PetSkillPage, isHintMsg, false) == false ||
                        PetModuleMain.DicPetData == null || PetModuleMain.DicPetData.Count == 0 ||
                        Global.Data.HaiWaiHiddenSystem.Contains(453))
                        return false;
                    break;

                default:
                    return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.HitfixSystemUIView", "IsGongNengOpend", (int)uIViewID, isHintMsg);
            }
            return true;
        }

        /// <summary>
        /// 关闭系统界面
        /// </summary>
        /// <param name="isNeedBackPreUI">是否需要把关闭前界面重新显示出来</param>
        public void CloseSystemUI(bool isNeedBackPreUI = false, bool isDealy = false)
        {
            // A failure inside CloseWindow is only logged, so the events and reset below still
            // run.
            try
            {
                CloseWindow(isNeedBackPreUI, isDealy);
            }
            catch
            {
                Debug.LogError("SystemUIView.CloseSystemUI Error", false, false);
            }

            UIEventCenter.Instance.Execute(EventType.OpenEraUI);

			
			PeldaTecAnimationController.Reset();

            // Event_Open_Role_UI is raised when there is no previous view data, or when that data
            // does not ask for its return logic.
            if (mPrevUIViewData == null || !mPrevUIViewData.IsNeedRunReturnLogic())
            {
                UIEventCenter.Instance.Execute(EventType.Event_Open_Role_UI);
            }

            // 返回装备UI界面
            if (mCurUIViewId == (int)UIViewID.EquipSmeltMain)
            {
                // The check uses mCurUIViewId as it stands after the close above.
                UIEventCenter.Instance.Execute(EventType.EquipSmeltBackEquipView);
            }
            
        }
        /// <summary>
        /// 关闭UI界面执行的操作
        /// </summary>
        protected override void OnClose()
        {
            // The base close runs first, then the money bar is cleared, then each child view in
            // SystemViewList is closed and notified with btnType.
            base.OnClose();
            mMoneyMenu?.Clear();
            if (SystemViewList != null)
            {
                for (int i = 0; i < SystemViewList.Count; ++i)
                {
                    UIViewID reUIViewId = (UIViewID)SystemViewList[i].UIViewID;
                    UIView view = UIViewManager.Instance.GetView((int)reUIViewId);
                    if (view == null)
                        continue;
                    // A child still loading has its load stopped and is marked open before being
                    // closed. Because of that mark, the IsOpend block below also handles it.
                    if (view.IsLoadUIIng())
					{
						view.StopAsyncLoadUI();
						view.IsOpend = true;
						UIViewManager.Instance.CloseWindow(reUIViewId);
					}
					
                    if (view.IsOpend)
                    {
                        // When the new area map is in use, the AreaMap child is left open.
                        if (GameModeBehaviour.UseNewAreaMap())
                        {
                            //如果是系统大地图的话，需要跳过关闭
                            if (reUIViewId == UIViewID.AreaMap)
                            {
                                continue;
                            }
                        }

                        UIViewManager.Instance.CloseWindow(reUIViewId);
                        // Passes btnType, set by the close or return handler, so the child can
                        // tell how the shell was closed.
                        view.OnCloseUINotify(btnType);
                    }
                }
            }
        }

        /// <summary>
        /// 关闭系统界面时调用，关闭当前打开的系统界面
        /// </summary>
        /// <returns></returns>
        public override bool OnHandleAndroidBackBtnClicked()
        {
            // Only the first entry in SystemViewList that has a view object is asked; its answer
            // is returned. The base handler is used only when the list is null or no entry has a
            // view.
            if (SystemViewList != null)
            {
                for (int i = 0; i < SystemViewList.Count; ++i)
                {
                    UIViewID reUIViewId = (UIViewID)SystemViewList[i].UIViewID;
                    UIView view = UIViewManager.Instance.GetView((int)reUIViewId);
                    if (view == null)
                        continue;
                    return view.OnHandleAndroidBackBtnClicked();                   
                }
            }
            return base.OnHandleAndroidBackBtnClicked();
        }

        /// <summary>
        /// 特定功能的引导控件
        /// </summary>
        /// <param name="GuideWidgetName"></param>
        /// <returns></returns>
        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            // The guide name is turned into an int and compared with each button's guide
            // parameter, which InitButtonData set to the view id. For example, "25" matches the
            // button of the item whose UIViewID is 25. No match gives null.
            if (ItemList == null || ItemList.Count <= 0 || string.IsNullOrEmpty(GuideWidgetName))
                return null;

            int widgetName = Global.SafeConvertToInt32(GuideWidgetName);

            for (int i = 0; i < ItemList.Count; i++)
            {
                var item = ItemList[i];
                TMButton button = item.GetWidgetByName("Button_0") as TMButton;
                if (button != null)
                {
                    int guideParam = Global.GetGuideParams<int>(button);
                    if (widgetName == guideParam)
                    {
                        return button;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 每次打开界面时设置标题
        /// </summary>
        /// <param name="title"></param>
        /// <param name="LingDiName">领地名称</param>
        public void SetTitle(string title, string LingDiName = null)
        {
            // When HideNameAndBtn is positive, both texts are blanked. Otherwise a null LingDiName
            // is written as-is.
            bool isHideName = mCurViewVO != null && mCurViewVO.HideNameAndBtn > 0;
            Text_Title.text = isHideName ? "" : title;
            Text_LingDiName.text = isHideName ? "" : LingDiName;
        }

        /// <summary>
        /// 显示主UI或者游戏内商店，两个UI互斥
        /// </summary>
        /// <param name="o"></param>
        public void HideWindow(EventObject o)
        {
            DefaultEventObject evt = o as DefaultEventObject;
            if (evt != null && evt.Param != null && evt.Param.Length > 0)
            {
                // A true Param[0] hides the whole shell window and false shows it; events without
                // a parameter are ignored.
                mMainWindow.SetVisibility(!(bool)evt.Param[0]);
            }
        }

        /// <summary>
        /// 设置帮助按钮的显示状态
        /// </summary>
        public void DisplayHelpBtn()
        {
            // The help id is read from the current view's InstructionID. When no view data is
            // found, both helpInfoId and the button keep their previous state.
            SystemViewVO vo = ConfigSystemUI.GetSystemViewVOByViewId(mCurUIViewId);
            if (vo != null )
            {
                helpInfoId = vo.InstructionID;
                mBtnHelp.Visibility = helpInfoId > 0 ? UIVisibility.Visible : UIVisibility.Hidden;
            }
            
        }

        /// <summary>
        /// 点击打开帮助面板
        /// </summary>
        public void OnClickHelp()
        {
            // Uses the helpInfoId from the last DisplayHelpBtn call, which starts at -1.
            CommonInstructionView.Open(mBtnHelp, helpInfoId);
        }

        /// <summary>
        /// 设置返回按钮，如果是下侧菜单来打开界面的话就用返回按钮，否则用关闭按钮
        /// </summary>
        public void ShowReturnState()
        {
            // Forces the return variant no matter what the previous view data says;
            // UpdateReturnButtonState is the method that chooses between the two.
            var showExtraButton = mCurViewVO != null && mCurViewVO.HideNameAndBtn <= 0;
            Button_Close.SetVisibility(false, false, true);
            Button_Return.SetVisibility(showExtraButton, false, true);
        }

        /// <summary>
        /// 设置主UI界面中关闭按钮的状态
        /// </summary>
        public void ShowCloseState()
        {
            // Forces the close variant; both variants stay hidden when HideNameAndBtn is positive
            // or there is no view data.
            var showExtraButton = mCurViewVO != null && mCurViewVO.HideNameAndBtn <= 0;
            Button_Close.SetVisibility(showExtraButton, false, true);
            Button_Return.SetVisibility(false, false, true);

        }

        /// <summary>
        /// 用户主动关闭系统界面
        /// </summary>
        public CloseSystemUIBtnType btnType;

    }
}
