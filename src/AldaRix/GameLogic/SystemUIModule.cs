/*
 * Reacts to the UI view manager's open and close events to manage a shared system frame, either
 * the SystemUI view or the StoreSystemUI view, shown around full-screen views. Before a view on
 * the UISystem or Store layer opens, configuration decides the outcome. Either the frame is
 * reused, rebuilt or opened asynchronously with the view's system list, or it is closed and the
 * view's open sound plays. Views on other layers only switch a rendering console variable off
 * while the joystick is visible and play their sound. Closing any view switches that variable back
 * on. The event subscriptions exist only between InternalOpen and InternalClose.
 */
using System.Collections.Generic;
using ZalbeRia;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Network;
using Server;

namespace AldaRix.GameLogic
{
    public class SystemUIModule : LogicModuleBase
    {
        /// <summary>
        /// Pairs with InternalClose; both must use the same method groups so the unsubscribe
        /// removes exactly these handlers.
        /// </summary>
        protected internal override void InternalOpen (params object[] argument)
        {
            UIViewManager.Instance.OnBeforeOpenViewEvent += this.OnBeforeOpenView;
            UIViewManager.Instance.OnAfterCloseViewEvent += this.OnAfterCloseView;
        }

        protected override void InternalClose ()
        {
            UIViewManager.Instance.OnBeforeOpenViewEvent -= this.OnBeforeOpenView;
            UIViewManager.Instance.OnAfterCloseViewEvent -= this.OnAfterCloseView;
        }

        /// <summary>
        /// A viewId with no config does nothing. The common back view also returns early, so
        /// opening it never touches the frame.
        /// </summary>
        public void OnBeforeOpenView(int viewId, PrevUIViewData prevUIView)
        {
            if (viewId == (int)UIViewID.SytemFullScreenCommonBackAn)
            {
                return;
            }

            UIViewConfig config = UIViewManager.Instance.Factory.GetViewConfig(viewId);
            if (config != null && (config.layerType == LayerTypeEnum.UISystem || config.layerType == LayerTypeEnum.Store))
            {
                //相机停止移动
                CameraManager.Instance.MainCamera.StopAllAnims();

                // Only the first system entry for the view decides whether money is shown. With no
                // entries, the frame is closed instead.
                List<SystemViewVO> viewList = ConfigSystemUI.GetSystemUIVOListByViewId(viewId);
                if (viewList != null && viewList.Count > 0)
                {
                    SystemUIVO systemUIVO = ConfigSystemUI.GetSystemUIVO(viewList[0].SystemID);
                    if (systemUIVO != null && systemUIVO.ShowMoney > 0)
                    {
                        SystemUIView systemUI = null;
                        if (config.layerType == LayerTypeEnum.UISystem)
                            systemUI = UIViewManager.Instance.GetView((int)UIViewID.SystemUI, true) as SystemUIView;
                        else if (config.layerType == LayerTypeEnum.Store)
                            systemUI = UIViewManager.Instance.GetView((int)UIViewID.StoreSystemUI, true) as SystemUIView;
                        if (systemUI != null)
                        {
                            systemUI.mPrevUIViewData = prevUIView;
                            int _systemId = ConfigSystemUI.GetSystemViewVOByViewId(viewId).SystemID;
                            // The frame already shows this system, so only its buttons, return
                            // state and money menu are refreshed. A different system id triggers a
                            // full Init with the new list.
                            if (_systemId == systemUI.CurrentSytemUIId)
                            {
                                systemUI.UpdateReturnButtonState();
                                systemUI.SetButtonState(viewId);
                                systemUI.ShowMoneyMenuType();
                            }
                            else
                            {
                                systemUI.Init(viewList, viewId);
                            }
                            systemUI.DisplayHelpBtn();
                        }
                        else
                        {
                            // The frame is not loaded yet, so it is opened and set up inside the
                            // load callback. The local systemUI variable is only filled once that
                            // callback runs.
                            if (config.layerType == LayerTypeEnum.UISystem)
                            {
                                UIViewManager.Instance.SafeOpenWindow(UIViewID.SystemUI, delegate(UIView viewT)
                                {
                                    systemUI = viewT as SystemUIView;
                                    if (systemUI != null)
                                    {
                                        systemUI.mPrevUIViewData = prevUIView;
                                        systemUI.Init(viewList, viewId);
                                        systemUI.DisplayHelpBtn();
                                    }
                                });
                            }
                            else if (config.layerType == LayerTypeEnum.Store)
                            {
                                UIViewManager.Instance.SafeOpenWindow(UIViewID.StoreSystemUI, delegate(UIView viewT)
                                {
                                    systemUI = viewT as SystemUIView;
                                    if (systemUI != null)
                                    {
                                        systemUI.mPrevUIViewData = prevUIView;
                                        systemUI.Init(viewList, viewId);
                                        systemUI.DisplayHelpBtn();
                                    }
                                });
                            }
                        }
                    }
                    else
                    {
                        // Systems that show no money close both frames and rely on their own open
                        // sound. The money-frame path above plays no sound.
                        CloseSytemUI();
                        //音效
                        SystemViewVO systemViewVO = ConfigSystemUI.GetSystemViewVOByViewId(viewId);
                        if (systemViewVO != null && !string.IsNullOrEmpty(systemViewVO.OpenSound))
                        {
                            AldaRix.Audio.TMAudioManager.PlayCue2D(systemViewVO.OpenSound, 1f);
                        }
                    }
                }
                else
                {
                    CloseSytemUI();
                }
            }
            else if (config != null)
            {
                UIView joystickView = UIViewManager.Instance.GetView(UIViewID.Joystick);
                if (joystickView != null && joystickView.IsVisible)
                {
                    // Set to 0 here and set back to 1 in OnAfterCloseView, in both places only
                    // while the joystick view is visible.
                    Application.SetConsoleVariable("Slate.EnableGlobalInvalidation", 0f);
                }
                
                //音效
                SystemViewVO systemViewVO = ConfigSystemUI.GetSystemViewVOByViewId(viewId);
                if (systemViewVO != null && !string.IsNullOrEmpty(systemViewVO.OpenSound))
                {
                    AldaRix.Audio.TMAudioManager.PlayCue2D(systemViewVO.OpenSound, 1f);
                }
            }
        }

        /// <summary>
        /// Closing the Store view refreshes the SystemUI money menu, because permissions behind the
        /// alliance-point upgrade button may have changed. The console variable is restored after
        /// any view closes, not only the ones that switched it off.
        /// </summary>
        public void OnAfterCloseView(int viewId)
        {
            SystemUIView systemUIView;
            if (viewId == (int)UIViewID.Store)
            {
                systemUIView = UIViewManager.Instance.GetView((int)UIViewID.SystemUI, true) as SystemUIView;
                if (systemUIView != null)
                {
                    //战盟点提升按钮，可能权限发生变化。此处做个更新
                    systemUIView.ShowMoneyMenuType();
                }
            }

            //恢复
            UIView joystickView = UIViewManager.Instance.GetView(UIViewID.Joystick);
            if (joystickView != null && joystickView.IsVisible)
            {
                Application.SetConsoleVariable("Slate.EnableGlobalInvalidation", 1f);
            }
        }
        
        /// <summary>
        /// 例外情况：不需要经过SystemUI就可以直接打开的界面
        /// </summary>
        public static bool IsDirectOpenView(int uiviewID)
        {
            bool result = true;
            switch ((UIViewID)uiviewID)
            {
                case UIViewID.ZMDetail: //战盟帮派
                    break;
                case UIViewID.ZMFuLi:
                    ZhanMengHotfixGameInterface.ZhanMengTabType(1);
                    break;
                case UIViewID.ZMHuoDong:
                    ZhanMengHotfixGameInterface.ZhanMengTabType(2);
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Closes both frame variants, since the caller does not know which layer's frame is open.
        /// </summary>
        public void CloseSytemUI()
        {
            UIViewManager.Instance.CloseWindow(UIViewID.SystemUI);
            UIViewManager.Instance.CloseWindow(UIViewID.StoreSystemUI);
        }
    }
}
