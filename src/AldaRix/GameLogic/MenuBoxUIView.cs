/*
 * Shows the main menu window. On open it gets the menu module and its data, loads the prefab at
 * UI_PATH_FILENAME, and wires two close buttons. It also blanks the slot labels when the platform
 * switch is off and builds one MenuBoxItemView per menu entry, stored in views by SystemID. Item
 * clicks come back to OnClickMenuBoxItem, which opens the entry's default view or its system UI
 * and records this view as the previous one. Both close paths end in _onCloseEvent, and guide code
 * can reach an item's button by SystemID through GetGuideWidget.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using AldaRix.GameCore;
    using AldaRix.SDKManagement;
    using ZalbeRia;
    using PELLAREX;
    using System;
    using System.Collections.Generic;

    public class MenuBoxUIView : UIView
    {
        public const string UI_PATH_FILENAME = "/Game/UI/MainUI/MainMenu";

        public MenuBoxModule mMenuBoxModule = null;
        public MenuBoxData mMenuBoxData = null;
        public Dictionary<int, MenuBoxItemView> views = new Dictionary<int, MenuBoxItemView>();

        public TMButton mBackCloseButton = null;
        public TMButton mCloseButton = null;

        public PrefabWidget mEnterEffect = null;
        public PrefabWidget mCloseClickEffect = null;

        /// <summary>
        /// The open sound plays before the null check. If LoadUI returns null, nothing is wired,
        /// built or added to the viewport.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMenuBoxModule = ModuleManager.Instance.OpenUILogic<MenuBoxModule>();
            mMenuBoxData = mMenuBoxModule.GetModuleData();

            mMainWindow = LoadUI(GetUIPath());
            AldaRix.Audio.TMAudioManager.PlayCue2D("MainMenu_UIFX_Motion"); //播放打开音效

            if (mMainWindow != null)
            {
                mBackCloseButton = mMainWindow.GetWidgetByName("closepanl") as TMButton;
                if (mBackCloseButton != null)
                {
                    mBackCloseButton.OnClick = OnClickBackCloseButton;
                }

                mCloseButton = mMainWindow.GetWidgetByName("close") as TMButton;
                if (mCloseButton != null)
                {
                    mCloseButton.OnClick = OnClickCloseButton;
                }

                // Order matters: the blanking runs first, then each item's Initialize writes
                // systemUIVO.Name into its Name and Named labels. Any label touched by both ends
                // up showing the entry name.
                InitMenuBoxText();
                InitMenuItem();

                Game.Hotfix.Interface.WingHotfixGameInterface.CheckRedDotMain1();
                Game.Hotfix.Interface.WingHotfixGameInterface.CheckRedDotMain2();

                mCloseClickEffect = mMainWindow.GetWidgetByName("CloseClickEffect") as PrefabWidget;
                // Kept hidden until the close button plays its click animation.
                mCloseClickEffect.Visibility = UIVisibility.Hidden;

                PlayEnterBtnEffect();
                AddToViewport();
                mMainWindow.PlayUMGAnimationByName("Enter");
            }
        }

        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        public void PlayEnterBtnEffect()
        {
            mEnterEffect = mMainWindow.GetWidgetByName("EnterEffect") as PrefabWidget;

            if (mEnterEffect != null)
            {
                mEnterEffect.PlayUMGAnimationByName("ClickAnim");
            }
        }

        protected override void OnClose()
        {

        }

        public void InitMenuBoxText()
        {
            //隐藏菜单按钮显示界面文字
            if (!MSDKHub.Instance.PlatformSwitchIsOpen)
            {
                // Blanks slots 01 to 09 on the left and right, in both the normal and Named label
                // forms. Slots missing from the prefab are skipped.
                for (int i = 1; i <= 9; i++)
                {
                    TMTextBlock left =  mMainWindow.GetWidgetByName("Nameleft0" + i) as TMTextBlock;
                    TMTextBlock leftD =mMainWindow.GetWidgetByName("Namedleft0" + i) as TMTextBlock;
                    TMTextBlock right = mMainWindow.GetWidgetByName("Nameright0" + i) as TMTextBlock;
                    TMTextBlock rightD =  mMainWindow.GetWidgetByName("Namedright0" + i) as TMTextBlock;

                    if (left) left.text = "";
                    if (leftD) leftD.text = "";
                    if (right) right.text = "";
                    if (rightD) rightD.text = "";
                }

                // The same blanking for the four up and down slots.
                for (int i = 1; i <= 4; i++)
                {
                    TMTextBlock up = mMainWindow.GetWidgetByName("Nameup0" + i) as TMTextBlock;
                    TMTextBlock upD = mMainWindow.GetWidgetByName("Namedup0" + i) as TMTextBlock;
                    TMTextBlock down = mMainWindow.GetWidgetByName("Namedown0" + i) as TMTextBlock;
                    TMTextBlock downD =  mMainWindow.GetWidgetByName("Nameddown0" + i) as TMTextBlock;

                    if (up) up.text = "";
                    if (upD) upD.text = "";
                    if (down) down.text = "";
                    if (downD) downD.text = "";
                }
            }
        }

        public void InitMenuItem()
        {
            var systemUIDict = ConfigSystemUI.GetSystemInfoBySystemId();
            foreach (var systemUIVO in systemUIDict.Values)
            {
                // Only entries with WidgetGroup 2 become menu items.
                if (systemUIVO.WidgetGroup == 2)//菜单里面的图标
                {
                    int hideCount = 0;
                    List<SystemViewVO> systemViewList = ConfigSystemUI.GetSystemViewVOListBySystemId(systemUIVO.SystemID);
                    // An entry is skipped only when it has views and every one of them is in
                    // HaiWaiHiddenSystem. For example, 3 views with 2 hidden still shows the
                    // entry; an entry with no view list is not skipped by this check.
                    if (systemViewList != null && systemViewList.Count > 0)
                    {
                        for (int i = 0; i < systemViewList.Count; i++)
                        {
                            if (Global.Data.HaiWaiHiddenSystem.Contains(systemViewList[i].SystemOpenId))
                            {
                                hideCount++;
                            }
                        }

                        if (hideCount == systemViewList.Count)//全部都需要隐藏
                        {
                            continue;
                        }
                    }

                    MenuBoxItemView menuView = new MenuBoxItemView();
                    menuView.RegisterClickEvent(OnClickMenuBoxItem);
                    menuView.Initialize(mMainWindow, systemUIVO);
                    // Keyed by SystemID, so a later entry with the same SystemID replaces the
                    // earlier one in views, though both still wire their widgets.
                    views[systemUIVO.SystemID] = menuView;

                    // Red dots are subscribed only for entries whose system is already open when
                    // the menu opens. An entry unlocked while the menu stays up gets no red dot
                    // until the next OnOpen.
                    if (systemUIVO.TipId > 0 && Global.IsOpenSystem(systemUIVO.SystemID))
                    {
                        RegRedDotEvent((RedDotId)systemUIVO.TipId, delegate (int _s, RedDotItem redDotItem)
                        {
                            // menuView is declared inside the loop, so each callback updates its
                            // own item.
                            menuView.SetRedPointActive(redDotItem.IsActive);
                        }, true);
                    }
                }
            }
        }

        public void OnClickBackCloseButton()
        {
            _onCloseEvent();
        }

        /// <summary>
        /// Every close path ends here: the window closes first, then both events are raised.
        /// </summary>
        public void _onCloseEvent()
        {
            CloseWindow();

            UIEventCenter.Instance.Execute(EventType.OpenEraUI);
            UIEventCenter.Instance.Execute((int)EventType.ForceGuideCloseContinueRunTaskEvent);
        }

        public void OnClickCloseButton()
        {
            if (mCloseClickEffect != null)
            {
                mCloseClickEffect.Visibility = UIVisibility.HitTestInvisible;
                mCloseClickEffect.PlayUMGAnimationByName("ClickAnim");

                // Closing waits half the ClickAnim duration; for example, a 0.6 second animation
                // closes after 0.3 seconds.
                float time = mCloseClickEffect.GetUMGAnimationDurationByName("ClickAnim") / 2;

                UIHelper.DelayInvoke(time, delegate (object sender, EventArgs e) { _onCloseEvent(); });
            }
            else
            {
                _onCloseEvent();
            }
        }

        public void OnClickMenuBoxItem(MenuBoxItemView menuBoxItemView)
        {
            // In ShuiJingHuanJing, the entry with SystemID 20 shows the ShuijingNoCSL hint instead
            // of opening.
            if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ShuiJingHuanJing)//水晶幻境
            {
                if (menuBoxItemView.mSystemUIVO.SystemID == 20)
                { //替换提示语
                    Super.HintMainText("ShuijingNoCSL");
                    return;
                }
            }
            if (menuBoxItemView.mSystemUIVO.DefaultViewID > 0)
            {
                // Passing this view's ID as the previous view lets the opened window refer back to
                // the menu.
                Global.ShowUI(menuBoxItemView.mSystemUIVO.DefaultViewID, false, new PrevUIViewData(ViewID, false));
            }
            else
            {
                Global.ShowSystemUI(menuBoxItemView.mSystemUIVO.SystemID, new PrevUIViewData(ViewID, false));
            }
        }

        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            if (!string.IsNullOrEmpty(GuideWidgetName))
            {
                // A name whose converted value is positive is treated as a SystemID. For example,
                // "20" returns the button of the item built for SystemID 20. Other non-empty
                // names, or numbers with no item, fall back to the base lookup, and an empty or
                // null name returns null.
                int result = Global.SafeConvertToInt32(GuideWidgetName);

                if (result > 0)
                {
                    MenuBoxItemView itemView;

                    if (views.TryGetValue(result, out itemView))
                    {
                        return itemView.button;
                    }
                }

                return base.GetGuideWidget(GuideWidgetName);
            }

            return null;
        }
    }
}
