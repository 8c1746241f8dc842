/*
 * Maintains a stack of backdrop windows (black or blur) that sit behind UI views whose config asks
 * for one, by hooking the UIViewManager open, close and visibility events in InternalOpen and
 * unhooking them in InternalClose. Before a view opens, one or two backdrop windows are opened
 * asynchronously, and each is appended to mCommonBackItemList when its window arrives. After opens
 * and closes, onlyVisibleTopItem shows just the last item, and only while its owning view is
 * visible. Separately, mBackList records the open views that want the shiPeiView overlay on taller
 * screens: shiPeiView opens with the first entry and closes when the list empties. Update also
 * watches for a quick tap sequence in a screen region.
 */
using AldaRix.GameFramework;
using System;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    //此模块只是用来显示
    public class CommonBackModule : LogicModuleBase
    {
        /// <summary>
        /// 背景项集合
        /// </summary>
        public List<CommonBackItem> mCommonBackItemList = new List<CommonBackItem>();

        /// <summary>
        /// 需要显示适配遮挡的界面列表
        /// </summary>
        public List<int> mBackList = new List<int>();

        /// <summary>
        /// Height-to-width ratio threshold. A 1334x750 screen gives 750/1334 ≈ 0.562, which is
        /// below 0.565, so NeedUp stays false; a 1024x768 screen gives 0.75 and sets it.
        /// </summary>
        private float Percent = 0.565f;

        /// <summary>
        /// True when the screen's height/width ratio exceeds Percent. Both OnBeforeOpenView and
        /// OnAfterCloseView require it before touching mBackList and shiPeiView.
        /// </summary>
        private bool NeedUp = false;

        /// <summary>
        /// Records that NeedUp was computed from a nonzero width, so OnBeforeOpenView stops
        /// recomputing it once the screen size is known.
        /// </summary>
        private bool NeedUpIsSet = false;

        protected internal override void InternalOpen(params object[] argument)
        {
            // Every handler subscribed here is removed in InternalClose. OnAfterCloseView is
            // attached to both the normal and the async close event.
            UIViewManager.Instance.OnBeforeOpenViewEvent += OnBeforeOpenView;
            UIViewManager.Instance.OnAfterOpenViewEvent += OnAfterOpenView;
            UIViewManager.Instance.OnBeforeCloseViewEvent += OnBeforeCloseView;
            UIViewManager.Instance.OnAfterCloseViewEvent += OnAfterCloseView;
            UIViewManager.Instance.OnAfterAsyncCloseViewEvent += OnAfterCloseView;
            UIViewManager.Instance.OnVisibleViewEvent += OnVisibleViewEvent;
            UIViewManager.Instance.OnInVisibleViewEvent += OnInVisibleViewEvent;
            // The width can be zero before the screen is ready. Skipping the ratio then leaves
            // NeedUpIsSet false, so OnBeforeOpenView computes it later.
            if (ZalbeRia.Screen.width != 0)
            {
                NeedUp = ZalbeRia.Screen.height / (float)ZalbeRia.Screen.width > Percent;
                NeedUpIsSet = true;
            }
        }

        /// <summary>
        /// Runs every frame, and its only work is the tap-sequence check.
        /// </summary>
        public override void Update()
        {
            UpdateHandleBussinessOp();
        }

        protected override void InternalClose()
        {
            UIViewManager.Instance.OnBeforeOpenViewEvent -= OnBeforeOpenView;
            UIViewManager.Instance.OnAfterOpenViewEvent -= OnAfterOpenView;
            UIViewManager.Instance.OnBeforeCloseViewEvent -= OnBeforeCloseView;
            UIViewManager.Instance.OnAfterCloseViewEvent -= OnAfterCloseView;
            UIViewManager.Instance.OnAfterAsyncCloseViewEvent -= OnAfterCloseView;
            UIViewManager.Instance.OnVisibleViewEvent -= OnVisibleViewEvent;
            UIViewManager.Instance.OnInVisibleViewEvent -= OnInVisibleViewEvent;
            // Closes every backdrop window and empties both lists after the events are unhooked.
            ClearCommonBackItem();
        }

        /// <summary>
        /// Visibility changes of a view are mirrored onto the newest backdrop item registered for
        /// that view id, if there is one.
        /// </summary>
        public void OnVisibleViewEvent(int uiViewId)
        {
            CommonBackItem item = GetCommonBackItemByViewId(uiViewId);
            if (item != null) item.SetIsVisibility(true);
        }

        public void OnInVisibleViewEvent(int uiViewId)
        {
            CommonBackItem item = GetCommonBackItemByViewId(uiViewId);
            if (item != null) item.SetIsVisibility(false);
        }

        /// <summary>
        /// Picks backdrops from the view's backgroundType. blackBlur registers two items under the
        /// same view id (one black, one blur), and OnAfterCloseView removes both.
        /// </summary>
        public void OnBeforeOpenView(int uiViewId, PrevUIViewData prevUIView)
        {
            if (UIViewManager.Instance.Factory != null)
            {
                UIViewConfig viewConfig = UIViewManager.Instance.Factory.GetViewConfig(uiViewId);
                if (viewConfig != null)
                {
                    if (viewConfig.backgroundType == BackgroundTypeEnum.none)
                    {
                    }
                    else if (viewConfig.backgroundType == BackgroundTypeEnum.blur)
                    {
                        AddBlurCommonBack(uiViewId);
                    }
                    else if (viewConfig.backgroundType == BackgroundTypeEnum.black)
                    {
                        AddBlackCommonBack(uiViewId);
                    }
                    else if (viewConfig.backgroundType == BackgroundTypeEnum.blackBlur)
                    {
                        AddBlackCommonBack(uiViewId);
                        AddBlurCommonBack(uiViewId);
                    }
                    #region 监听显示提示屏蔽
                    // Retries the ratio here because the screen width may still have been zero
                    // when InternalOpen ran.
                    if (!NeedUpIsSet)
                    {
                        if (ZalbeRia.Screen.width != 0)
                        {
                            NeedUp = ZalbeRia.Screen.height / (float)ZalbeRia.Screen.width > Percent;
                            NeedUpIsSet = true;
                        }
                    }
                    // The same condition is tested in OnAfterCloseView, so every id added here is
                    // removed there. PlayerInfoView is excluded, and only UISystem and
                    // FullGameLoading layers count.
                    if (viewConfig.ShowBackLine && NeedUp && uiViewId != (int)UIViewID.PlayerInfoView && (viewConfig.layerType == LayerTypeEnum.UISystem || viewConfig.layerType == LayerTypeEnum.FullGameLoading))
                    {
                        // shiPeiView is opened only for the first qualifying view; later views
                        // just add their id.
                        if (mBackList.Count == 0)
                        {
                            UIViewManager.Instance.OpenWindow(UIViewID.shiPeiView);
                        }

                        // Duplicate ids are kept: the same view opened twice is added twice, and
                        // each close removes a single occurrence.
                        mBackList.Add(uiViewId);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// While BussinessOpView.HideUI is set, every newly opened view except cityAiGame is
        /// hidden. Each joystick view that is hidden with zero render opacity is made visible
        /// again.
        /// </summary>
        public void OnAfterOpenView(int uiViewId)
        {
            if (BussinessOpView.HideUI)
            {
                if (uiViewId == (int)UIViewID.cityAiGame) return;
                UIView view = UIViewManager.Instance.GetView(uiViewId);
                if (view != null) view.Visibility = PELLAREX.UIVisibility.Hidden;
                var joystick = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
                if (joystick != null && joystick.Visibility == PELLAREX.UIVisibility.Hidden && joystick.MainWindow.renderOpacity == 0)
                    joystick.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
                var realJoystick = UIViewManager.Instance.GetView(UIViewID.RealJoystick) as RealJoystickView;
                if (realJoystick != null)
                {
                    if (realJoystick.Visibility == PELLAREX.UIVisibility.Hidden && realJoystick.MainWindow.renderOpacity == 0)
                        realJoystick.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
                }
            }

            if (UIViewManager.Instance.Factory != null)
            {
                UIViewConfig viewConfig = UIViewManager.Instance.Factory.GetViewConfig(uiViewId);
                if (viewConfig != null)
                {
                    // Only views that have a backdrop trigger a recompute of which backdrop item
                    // is shown.
                    if (viewConfig.backgroundType != BackgroundTypeEnum.none)
                    {
                        onlyVisibleTopItem();
                    }
                }
            }
        }

        public void OnBeforeCloseView(int uiViewId)
        {
            NormalMapDialogHotfixGameInterface.CloseDiglogWindow(uiViewId);
        }

        /// <summary>
        /// Reverses OnBeforeOpenView. blackBlur calls remove twice because it registered two items
        /// for the id, and each call takes the newest matching item.
        /// </summary>
        public void OnAfterCloseView(int uiViewId)
        {
            UIViewConfig viewConfig = UIViewManager.Instance.Factory.GetViewConfig(uiViewId);
            if (viewConfig != null)
            {
                if (viewConfig.backgroundType == BackgroundTypeEnum.none)
                {
                }
                else if (viewConfig.backgroundType == BackgroundTypeEnum.blur)
                {
                    RemoveCommonBackViewByViewId(uiViewId);
                }
                else if (viewConfig.backgroundType == BackgroundTypeEnum.black)
                {
                    RemoveCommonBackViewByViewId(uiViewId);
                }
                else if (viewConfig.backgroundType == BackgroundTypeEnum.blackBlur)
                {
                    RemoveCommonBackViewByViewId(uiViewId);
                    RemoveCommonBackViewByViewId(uiViewId);
                }
                // Runs for every configured view, even one without a backdrop, so the top item's
                // visibility is recomputed after any close.
                onlyVisibleTopItem();
                #region 监听显示提示屏蔽
                if (viewConfig.ShowBackLine && NeedUp && uiViewId != (int)UIViewID.PlayerInfoView && (viewConfig.layerType == LayerTypeEnum.UISystem || viewConfig.layerType == LayerTypeEnum.FullGameLoading))
                {
                    mBackList.Remove(uiViewId);
                    if (mBackList.Count == 0)
                    {
                        UIViewManager.Instance.CloseWindow(UIViewID.shiPeiView);
                    }
                }
                #endregion
            }

            // Called whether or not a config was found for the closed view.
            NormalMapDialogHotfixGameInterface.HandleShowDialog();
        }

        /// <summary>
        /// Closes every non-null backdrop window, then empties both the backdrop list and
        /// mBackList.
        /// </summary>
        public void ClearCommonBackItem()
        {
            for (int i = 0; i < mCommonBackItemList.Count; i++)
            {
                if (mCommonBackItemList[i] != null)
                {
                    mCommonBackItemList[i].CloseWindow();
                }
            }

            mCommonBackItemList.Clear();
            mBackList.Clear();
        }

        public void ClearBackList()
        {
            mBackList.Clear();
        }

        /// <summary>
        /// Removes one occurrence of viewId and closes shiPeiView once the list is empty. This
        /// close also happens if the list was already empty.
        /// </summary>
        public void RemoveBackList(int viewId)
        {
            mBackList.Remove(viewId);
            if (mBackList.Count == 0)
            {
                UIViewManager.Instance.CloseWindow(UIViewID.shiPeiView);
            }
        }

        /// <summary>
        /// Searches from the end, so when several items share an id (blackBlur) the most recently
        /// added one is returned. Returns null when nothing matches.
        /// </summary>
        public CommonBackItem GetCommonBackItemByViewId(int viewId)
        {
            for (int i = mCommonBackItemList.Count - 1; i >= 0; i--)
            {
                if (mCommonBackItemList[i] != null)
                {
                    if (mCommonBackItemList[i].viewID == viewId)
                    {
                        return mCommonBackItemList[i];
                    }
                }
            }

            return null;
        }

        public CommonBackItem GetLastCommonBackItem()
        {
            if (mCommonBackItemList.Count > 0)
            {
                return mCommonBackItemList[mCommonBackItemList.Count - 1];
            }

            return null;
        }

        /// <summary>
        /// Same newest-first search as GetCommonBackItemByViewId, but detaches the item from the
        /// list and returns it so the caller can close its window.
        /// </summary>
        public CommonBackItem RemoveCommonBackItemByViewId(int viewId)
        {
            for (int i = mCommonBackItemList.Count - 1; i >= 0; i--)
            {
                if (mCommonBackItemList[i] != null)
                {
                    if (mCommonBackItemList[i].viewID == viewId)
                    {
                        var item = mCommonBackItemList[i];
                        mCommonBackItemList.RemoveAt(i);
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// An item already in the list is not added a second time.
        /// </summary>
        public void AddCommonBackItem(CommonBackItem commonBackItem)
        {
            if (!mCommonBackItemList.Contains(commonBackItem))
            {
                mCommonBackItemList.Add(commonBackItem);
            }
        }

        /// <summary>
        /// The item is registered only inside the SafeOpenWindow callback, so
        /// GetCommonBackItemByViewId and onlyVisibleTopItem cannot see it until that callback runs.
        /// XuanZuoJinZhanOutView gets CommonBlurredView1136 instead of CommonBlurredView.
        /// </summary>
        public void AddBlurCommonBack(int viewId)
        {
            CommonBackItem commonBackItem = new CommonBackItem();
            // 是否用特殊的图片，选择界面用
            UIViewManager.Instance.SafeOpenWindow(viewId == (int)UIViewID.XuanZuoJinZhanOutView ? UIViewID.CommonBlurredView1136 : UIViewID.CommonBlurredView, (viewm) =>
            {
                commonBackItem.viewID = viewId;
                commonBackItem.commonBackView = viewm as CommonBackView;
                AddCommonBackItem(commonBackItem);
                commonBackItem.ShowBlur();
            });

        }

        /// <summary>
        /// Works like AddBlurCommonBack, including the choice of window, but shows the item with
        /// ShowBlack.
        /// </summary>
        public void AddBlackCommonBack(int viewId)
        {
            CommonBackItem commonBackItem = new CommonBackItem();
            UIViewManager.Instance.SafeOpenWindow(viewId == (int)UIViewID.XuanZuoJinZhanOutView ? UIViewID.CommonBlurredView1136 : UIViewID.CommonBlurredView, (viewm) =>
            {
                commonBackItem.viewID = viewId;
                commonBackItem.commonBackView = viewm as CommonBackView;
                AddCommonBackItem(commonBackItem);
                commonBackItem.ShowBlack();
            });

        }

        /// <summary>
        /// Hides every item except the last. The last is hidden too when its owning view is
        /// missing, has no main window, or is not visible. For example, with items for views A, B
        /// and C and C visible, only C's backdrop shows.
        /// </summary>
        public void onlyVisibleTopItem()
        {
            if (mCommonBackItemList.Count > 0)
            {
                for (int i = 0; i < mCommonBackItemList.Count; i++)
                {
                    bool isVisibility = (i == (mCommonBackItemList.Count - 1));
                    if (isVisibility)
                    {
                        UIView view = UIViewManager.Instance.GetView(mCommonBackItemList[i].viewID);
                        if (view == null || (view.MainWindow == null) || !view.MainWindow.isVisibility) { isVisibility = false; }
                    }
                    mCommonBackItemList[i].SetIsVisibility(isVisibility);
                }
            }
        }

        /// <summary>
        /// After removing the matching item and closing its window, refreshes whichever item is now
        /// last.
        /// </summary>
        public void RemoveCommonBackViewByViewId(int viewId)
        {
            CommonBackItem commonBackItem = RemoveCommonBackItemByViewId(viewId);
            if (commonBackItem != null)
            {
                commonBackItem.CloseWindow();
            }
            CommonBackItem commonBackItemNew = GetLastCommonBackItem();
            if (commonBackItemNew != null)
            {
                commonBackItemNew.Refresh();
            }
        }
        /// <summary>
        /// Timestamps in ZalbeRia.Time.milliseconds. lastUseCmdTime keeps command sends more than
        /// 2000 ms apart. lastLuPingCmdClickTime is the previous counted tap, and 0 means no
        /// sequence is in progress.
        /// </summary>
        float lastUseCmdTime = 0.0f;
        float lastLuPingCmdClickTime = 0.0f;
        /// <summary>
        /// Number of taps counted in the current sequence; it is not reset after a command is sent.
        /// </summary>
        int luPingCmdClickIndex = 0;
        /// <summary>
        /// Counts touch-began events inside a screen region. Once four taps have come with gaps
        /// under 1000 ms, it sends one of two console commands, chosen by BussinessOpView.HideUI.
        /// </summary>
        public void UpdateHandleBussinessOp()
        {
			// Only active when the net version data enables BussinessOpCmd.
			if(!Global.NetVersionData.BussinessOpCmd) return;
            // The region bounds scale a 1334x750 reference layout to the current screen. On a
            // 2668x1500 screen, pX is 688 and pY is 708.
            float pX = 344.0f * ZalbeRia.Screen.width / 1334.0f;
            float pY = 354.0f * ZalbeRia.Screen.height / 750.0f;
            
            // Only touch 0 is read each frame.
            ZalbeRia.Touch touch = ZalbeRia.Input.GetTouch(0);
            ZalbeRia.Vector2 touchPos = ZalbeRia.Input.WorldMousePosToScreen(touch.position.x, touch.position.y);

            if (touch.phase == ZalbeRia.TouchPhase.Began && touchPos.x < pX && touchPos.y > pY)
            {
                if (lastLuPingCmdClickTime == 0)
                {
                    lastLuPingCmdClickTime = ZalbeRia.Time.milliseconds;
                    luPingCmdClickIndex++;
                }
                else
                {
                    // Taps at 0, 400, 800 and 1200 ms bring the count to 4 on the fourth tap,
                    // which sends the command if the last send was over 2000 ms ago. Further quick
                    // taps keep the count at 4 or more, so another send can happen once that gap
                    // has passed.
                    if (ZalbeRia.Time.milliseconds - lastLuPingCmdClickTime < 1000.0f)
                    {
                        lastLuPingCmdClickTime = ZalbeRia.Time.milliseconds;
                        luPingCmdClickIndex++;
                        if (luPingCmdClickIndex >= 4 && ZalbeRia.Time.milliseconds - lastUseCmdTime > 2000.0f)
                        {
                            if (!BussinessOpView.HideUI)
                            {
                                BussinessOpView.HandleConsoleCommands("mptest1");
                            }
                            else
                            {
                                BussinessOpView.HandleConsoleCommands("mptest0");
                            }
                            lastUseCmdTime = ZalbeRia.Time.milliseconds;
                        }
                    }
                    else
                    {
                        // A gap of 1000 ms or more restarts the sequence: the time is cleared and
                        // the count set to 1. The next tap then takes the first branch and makes
                        // the count 2, and two more quick taps reach 4.
                        lastLuPingCmdClickTime = 0;
                        luPingCmdClickIndex = 1;
                    }
                }
            }
        }
    }
}
