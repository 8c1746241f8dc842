/*
 * Shows a shared money bar window over another view, with a title and either a close or a return
 * button. ShowMoneyMenu opens it through UIViewManager with four arguments, and OnOpen reads them
 * back in the same order. Both button handlers close the opener window and then this one, then run
 * the caller's callback. UpdateMoney events are forwarded to the MoneyMenu wrapper only while the
 * money prefab is visible.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameCore;
using Server;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class CommonMoneyMenuView : UIView
    {
        public PrefabWidget Prefab_MoneyMenu = null;

        public TMTextBlock mTitle = null;

        public TMButton mClose = null;

        public TMButton mTMButton_Return = null;

        public UIViewID mOpenID = UIViewID.None;

        public Action actionClose = null;

        public UIView openMainView = null;//记录上一个界面

        public MoneyMenu mMoneyMenu = null;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/SystemUI/CommonMoneyMenu", true);

            AddToViewport();

            Prefab_MoneyMenu = mMainWindow.GetWidgetByName("MoneyMenu") as PrefabWidget;

            mTitle = mMainWindow.GetWidgetByName("Text_Title") as TMTextBlock;
            mClose = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
            mTMButton_Return = mMainWindow.GetWidgetByName("TMButton_Return") as TMButton;
            SetIsShowReturnClose(false);
            mMoneyMenu = new MoneyMenu(Prefab_MoneyMenu);

            mClose.OnClick = OnCloseClick;
            mTMButton_Return.OnClick = OnReturnClick;

            // Initialises the menu with type 0 first, so an open without arguments still shows a
            // menu; ShowSystemUIMoneyType later re-initialises it with the caller's type.
            ShowMoneyMenuType();
            RegisterUIEvent(EventType.UpdateMoney, UpdateMoney);

            // Only the exact four-item list built by ShowMoneyMenu is read, and the unboxing casts
            // need the same value types it passes, UIViewID first and MoneyTypes second.
            if (parameters.Length == 4)
            {
                mOpenID = (UIViewID)parameters[0];
                openMainView = UIViewManager.Instance.GetView(mOpenID);

                // The return-or-close choice uses the opener's PrevUIViewData; if no opener view
                // is found, the value this view already holds decides it.
                if (openMainView != null)
                {
                    mPrevUIViewData = openMainView.mPrevUIViewData;
                }
                SetIsShowReturnClose(mPrevUIViewData!=null &&mPrevUIViewData.IsNeedRunReturnLogic());

                MoneyTypes OtherType = (MoneyTypes)parameters[1];
                string Title = parameters[2] as string;
                mTitle.text = Title;

                ShowSystemUIMoneyType(OtherType);

                actionClose = parameters[3] as Action;
            }
        }
        /// <summary>
        /// Shows exactly one of the two buttons: return when isShowReturn is true, close otherwise;
        /// a button missing from the prefab is skipped.
        /// </summary>
        public void SetIsShowReturnClose(bool isShowReturn)
        {
            if (mClose != null)
            {
                mClose.SetVisibility(!isShowReturn);
            }
            if (mTMButton_Return != null)
            {
                mTMButton_Return.SetVisibility(isShowReturn);
            }
        }
        public void ShowMoneyMenuType()
        {
            mMoneyMenu.Init(0);
        }
        public void UpdateMoney(EventObject o)
        {
            DefaultEventObject eventObj = o as DefaultEventObject;

            // Skips events that carry no parameter, events that arrive while the money prefab is
            // hidden, and the case where MoneyMenu has no UpdateMoney handler; the first parameter
            // must be a boxed int for the cast.
            if (eventObj != null &&
                   eventObj.Param != null &&
                   eventObj.Param.Length > 0 &&
                   Prefab_MoneyMenu.isVisibility &&
                   mMoneyMenu.UpdateMoney != null)
            {
                mMoneyMenu.UpdateMoney((int)eventObj.Param[0]);
            }
        }

        public void ShowSystemUIMoneyType(MoneyTypes type)
        {
            Prefab_MoneyMenu.SetVisibility(true, false, false);
            mMoneyMenu.Init((int)type);
        }

        /// <summary>
        /// Closes the opener first, then this window, and runs actionClose last; actionClose is
        /// null when the window was opened without one.
        /// </summary>
        void OnCloseClick()
        {
            UIViewManager.Instance.CloseWindow(mOpenID);
            CloseWindow();
            Global.SafeRunAction(actionClose);
        }

        /// <summary>
        /// Same order as OnCloseClick, but CloseWindow gets the flags true, false, false instead of
        /// the parameterless call.
        /// </summary>
        void OnReturnClick()
        {
            UIViewManager.Instance.CloseWindow(mOpenID);
            CloseWindow(true, false, false);
            Global.SafeRunAction(actionClose);
        }

        protected override void OnClose()
        {

        }

        public static void ShowMoneyMenu(UIViewID openID, MoneyTypes othertype = MoneyTypes.None, string title = "", Action actClose = null)
        {
            UIViewManager.Instance.OpenWindow(UIViewID.CommonMoneyMenu, true, openID, othertype, title, actClose);
        }

        public static void HideMoneyMenu()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.CommonMoneyMenu);
        }
    }
}
