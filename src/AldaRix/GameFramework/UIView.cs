/*
 * Base class for one UI screen: subclasses override the protected On* hooks, while the public
 * _Internal* methods drive the lifecycle. _InternalOpen marks the view opened and calls OnOpen.
 * _InternalClose calls OnClose and then, in a finally block, releases everything the helper
 * methods recorded: event and red-dot registrations, yield commands, goods icons, the Image3D, the
 * 3D model and the main window. The Visibility setter fires OnVisible, OnInvisible and the static
 * OnVisibleAction only when IsVisible actually changes. A static cache lets PreloadMainUI load a
 * main window early, and LoadUI then hands it to the first view asking for that path.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameLogic;
using Server.Data;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// UI视图基类: UIViewFactory creates it with its UIViewConfig, UILayer opens, updates and
    /// closes it, and the view itself loads its PrefabWidget in OnOpen.
    /// </summary>
    public class UIView
    {
        //界面显示/隐藏事件 (viewId, visible)
        public static Action<int, bool> OnVisibleAction;
        public static bool IsEnableCheckUnseUIWidget = false;

        /// <summary>
        /// Destroyed and set to null by _InternalClose.
        /// </summary>
        public PrefabWidget mMainWindow;
        public ZalbeRia.GameObject m3DModelMap;
        public PrevUIViewData mPrevUIViewData;
        public string mUIModelPath;
        public ZalbeRia.Camera m3DModelCamera;
        public ZalbeRia.TMMirrorCamera mMirrorCamController;
        public ZalbeRia.Vector3 m3DModelPosition;
        /// <summary>
        /// Cleared before OnClose runs, so IsVisible is already false inside OnClose; it also makes
        /// a second _InternalClose return early.
        /// </summary>
        public bool mIsOpend = false;
        /// <summary>
        /// Layer slot; AddToViewport multiplies it by UILayer.LAYER_STEP to get the widget's
        /// viewport order.
        /// </summary>
        public int mZOrder = 0;
        public bool mIsSystemUIHandle = false;
        public Action<UIView> UILoadFinishEvent;
        public UIViewConfig ViewConfig;

        /// <summary>
        /// Reset to SelfHitTestInvisible on every open without firing the Visibility callbacks.
        /// </summary>
        protected UIVisibility mVisibility = UIVisibility.SelfHitTestInvisible;
        protected bool mIsLoadUIIng = false;
        protected Image3D mImage3D;
        /// <summary>
        /// Each registration is kept as an (id, delegate) pair so the same delegate instance can be
        /// unregistered on close.
        /// </summary>
        protected List<KeyValuePair<int, Action<EventObject>>> mUIEventList = new List<KeyValuePair<int, Action<EventObject>>>();
        protected List<KeyValuePair<int, Action<int, RedDotItem>>> mRedDotEventList = new List<KeyValuePair<int, Action<int, RedDotItem>>>();
        protected List<QuadGoodsIcon> mGoodsIconList = new List<QuadGoodsIcon>();
        protected List<SimpleYieldCommand> mYieldCommandList = new List<SimpleYieldCommand>();
        /// <summary>
        /// Camera position stored by ModelZoomInit and restored by ModelRecoverZoom.
        /// </summary>
        protected ZalbeRia.Vector3 mModelZoomTarget;

        public PrefabWidget MainWindow
        {
            get { return mMainWindow; }
            set { mMainWindow = value; }
        }

        public int ViewID
        {
            // 0 while no ViewConfig is set; in the same case the layer properties below fall back
            // to UISystem and HideLayerList to null.
            get { return ViewConfig != null ? ViewConfig.viewId : 0; }
        }

        public LayerTypeEnum LayerType
        {
            get { return ViewConfig != null ? ViewConfig.layerType : LayerTypeEnum.UISystem; }
        }

        public LayerTypeEnum OriginalLayerType
        {
            get { return ViewConfig != null ? ViewConfig.OriginalLayerType : LayerTypeEnum.UISystem; }
        }

        public List<LayerTypeEnum> HideLayerList
        {
            get { return ViewConfig != null ? ViewConfig.hideLayerList : null; }
        }

        public Image3D Image3DInstance
        {
            get
            {
                // Created on first access; _InternalClose clears and drops it, so the first access
                // after a reopen builds a new one.
                if (mImage3D == null)
                {
                    mImage3D = new Image3D();
                }
                return mImage3D;
            }
        }

        public bool IsOpend
        {
            get { return mIsOpend; }
            set { mIsOpend = value; }
        }

        public int ZOrder
        {
            get { return mZOrder; }
            set { mZOrder = value; }
        }

        public bool IsVisible
        {
            // Visible and SelfHitTestInvisible both count as visible; a closed view is never
            // visible, whatever mVisibility holds.
            get { return mIsOpend && mVisibility != UIVisibility.Hidden && mVisibility != UIVisibility.Collapsed; }
        }

        public UIVisibility Visibility
        {
            get { return mVisibility; }
            set
            {
                // Comparing IsVisible before and after limits callbacks to real transitions: on an
                // open view, SelfHitTestInvisible to Collapsed fires OnInvisible and
                // OnVisibleAction(ViewID, false), while SelfHitTestInvisible to Visible fires
                // nothing.
                bool wasVisible = IsVisible;
                mVisibility = value;
                if (mMainWindow != null)
                {
                    // The widget takes the value even while the view is closed; AddToViewport
                    // copies it again when the widget joins the viewport.
                    mMainWindow.Visibility = value;
                }
                bool isVisible = IsVisible;
                if (wasVisible != isVisible)
                {
                    if (isVisible)
                    {
                        OnVisible();
                    }
                    else
                    {
                        OnInvisible();
                    }
                    if (OnVisibleAction != null)
                    {
                        OnVisibleAction(ViewID, isVisible);
                    }
                }
            }
        }

        /// <summary>
        /// 切换场景时是否关闭界面 (set while a cached view stands closed by the switch)
        /// </summary>
        public bool SwitchSceneIsCloseUI { get; private set; }

        public bool IsLoadUIIng()
        {
            return mIsLoadUIIng;
        }

        #region 生命周期

        public void _InternalOpen(params object[] parameters)
        {
            // Fields are written directly, not through Visibility, so opening fires neither
            // OnVisible nor OnVisibleAction.
            mIsOpend = true;
            mVisibility = UIVisibility.SelfHitTestInvisible;
            OnOpen(parameters);
        }

        public void _InternalClose()
        {
            // A second close, or a close of a never-opened view, returns here and does nothing.
            if (!mIsOpend)
            {
                return;
            }
            mIsOpend = false;
            try
            {
                OnClose();
            }
            finally
            {
                // Runs even when OnClose throws, so no registrations or widgets outlive the close;
                // the exception still propagates afterwards.
                UnregisterUIEvent();
                for (int i = 0; i < mYieldCommandList.Count; i++)
                {
                    mYieldCommandList[i].Dispose();
                }
                mYieldCommandList.Clear();
                for (int i = 0; i < mGoodsIconList.Count; i++)
                {
                    GoodsIconManager.Instance.ReleaseGoodsIcon(mGoodsIconList[i]);
                }
                mGoodsIconList.Clear();
                if (mImage3D != null)
                {
                    mImage3D.ClearData();
                    mImage3D = null;
                }
                if (m3DModelMap != null)
                {
                    m3DModelMap.Destroy();
                    m3DModelMap = null;
                }
                if (mMainWindow != null)
                {
                    // The window leaves the viewport before it is destroyed.
                    mMainWindow.RemoveFromViewport();
                    mMainWindow.Destroy();
                    mMainWindow = null;
                }
            }
        }

        public void _InternalUpdate()
        {
            OnUpdate();
        }

        public void InternalOnSwitchScene(bool isOpen, params object[] parameters)
        {
            // Set before the hook, so OnSwitchScene and later readers can see whether this switch
            // closed the view.
            SwitchSceneIsCloseUI = !isOpen;
            OnSwitchScene(isOpen, parameters);
        }

        protected internal virtual void OnOpen(params object[] parameters)
        {
        }

        protected virtual void OnClose()
        {
        }

        protected virtual void OnUpdate()
        {
        }

        protected virtual void OnVisible()
        {
        }

        protected virtual void OnInvisible()
        {
        }

        protected virtual void OnSwitchScene(bool isOpen, params object[] parameters)
        {
        }

        /// <summary>
        /// 锁屏时是否继续Update
        /// </summary>
        public virtual bool LockScreenIsRunUpdate()
        {
            return false;
        }

        public virtual string GetUIPath()
        {
            return string.Empty;
        }

        public virtual string RootPanelName()
        {
            return string.Empty;
        }

        public virtual float GetCloseDuration()
        {
            // Seconds; CloseWindow with isDealy waits this long, and the default of 0 makes it
            // close at once.
            return 0f;
        }

        public virtual bool OnHandleAndroidBackBtnClicked()
        {
            // Default back-button handling closes the view through UIViewManager and returns true.
            CloseWindow();
            return true;
        }

        public virtual Widget GetGuideWidget(string guideStepId)
        {
            // Guide steps look up a child widget whose name equals the step id; there is none
            // before the window loads or after close.
            if (mMainWindow == null)
            {
                return null;
            }
            return mMainWindow.GetWidgetByName(guideStepId);
        }

        public virtual void OnCloseUINotify(CloseSystemUIBtnType btnType)
        {
        }

        public virtual void PlayStartShowTween()
        {
        }

        public virtual void PlayHideShowTween()
        {
        }

        public virtual void OnUpdateTween()
        {
        }

        #endregion

        #region 界面加载

        //预加载的主界面 path -> widget
        private static Dictionary<string, PrefabWidget> mCachedMainUIs = new Dictionary<string, PrefabWidget>();

        /// <summary>
        /// An already cached path returns at once. A widget is loaded hidden and cached only when
        /// the load returns non-null, so a failed preload is retried on the next call. The cache is
        /// static and shared by every view.
        /// </summary>
        public static void PreloadMainUI(string path)
        {
            if (mCachedMainUIs.ContainsKey(path))
            {
                return;
            }
            PrefabWidget widget = PrefabWidget.LoadUI(path, false, true);
            if (widget != null)
            {
                widget.SetVisibility(false);
                mCachedMainUIs[path] = widget;
            }
        }

        public static void ReleaseCachedMainUIs()
        {
            // Destroys only widgets that no view has taken yet; LoadUI removes a widget from the
            // cache when it hands it out.
            foreach (PrefabWidget widget in mCachedMainUIs.Values)
            {
                if (widget != null)
                {
                    widget.Destroy();
                }
            }
            mCachedMainUIs.Clear();
        }

        public PrefabWidget LoadUI(string path, bool async = false, bool loadImmediatly = false)
        {
            PrefabWidget cached;
            // A preloaded widget is handed out once: it is removed from the cache and made
            // visible, and async and loadImmediatly are ignored.
            if (mCachedMainUIs.TryGetValue(path, out cached))
            {
                mCachedMainUIs.Remove(path);
                cached.SetVisibility(true);
                return cached;
            }
            // mIsLoadUIIng is true only while the PrefabWidget.LoadUI call runs, and the finally
            // block resets it even when that call throws.
            mIsLoadUIIng = true;
            try
            {
                return PrefabWidget.LoadUI(path, async, loadImmediatly);
            }
            finally
            {
                mIsLoadUIIng = false;
            }
        }

        public void AddToViewport()
        {
            AddToViewport(mZOrder);
        }

        public void AddToViewport(int zOrder)
        {
            // Stored so AddToViewport() and RefreshViewPort re-add at the same order; zOrder 3
            // places the widget at 3 * UILayer.LAYER_STEP.
            mZOrder = zOrder;
            if (mMainWindow != null)
            {
                mMainWindow.AddToViewport(zOrder * UILayer.LAYER_STEP);
                // Copies the state straight to the widget, without the Visibility setter's
                // callbacks.
                mMainWindow.Visibility = mVisibility;
            }
        }

        public void StopAsyncLoadUI()
        {
            mIsLoadUIIng = false;
        }

        public void RefreshViewPort()
        {
            // Removes the window and re-adds it at the stored mZOrder.
            RemoveFromViewport();
            AddToViewport(mZOrder);
        }

        public void RemoveFromViewport()
        {
            if (mMainWindow != null)
            {
                mMainWindow.RemoveFromViewport();
            }
        }

        public void CloseWindow()
        {
            UIViewManager.Instance.CloseWindow(this);
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="isNeedBackPreUI">关闭后是否回到记录的上一个界面</param>
        /// <param name="isDealy">是否等关闭动画播完</param>
        /// <param name="isCloseTopUI">是否按关闭顶层界面处理(缓存界面也关闭)</param>
        public void CloseWindow(bool isNeedBackPreUI, bool isDealy = false, bool isCloseTopUI = false)
        {
            // Captured now; the closure uses this value even if mPrevUIViewData changes before it
            // runs.
            PrevUIViewData prevData = mPrevUIViewData;
            // With isDealy and a GetCloseDuration of 0.3, the close waits 300 ms; without isDealy,
            // or with a zero duration, it runs at once.
            float duration = isDealy ? GetCloseDuration() : 0f;
            Action close = () =>
            {
                UIViewManager.Instance.CloseWindow(this, isCloseTopUI);
                // The previous view is reopened with its saved parameters, after the global record
                // is popped, only when a record exists and it reports that its return logic is
                // needed.
                if (isNeedBackPreUI && prevData != null && prevData.IsNeedRunReturnLogic())
                {
                    UIViewManager.PopGlobaPrevUIViewData();
                    UIViewManager.Instance.OpenWindow(prevData.PrevUIViewId, true, prevData.Parameters);
                }
            };
            if (duration > 0f)
            {
                // Kept in mYieldCommandList, so _InternalClose disposes the pending command if the
                // view closes before it fires.
                mYieldCommandList.Add(SimpleYieldCommand.WaitForMilliSeconds((int)(duration * 1000), close));
            }
            else
            {
                close();
            }
        }

        public void ClearGlobalPreUIViewData()
        {
            // Clears both this view's record and UIViewManager's global one.
            mPrevUIViewData = null;
            UIViewManager.ClearGlobalPreUIViewData();
        }

        public virtual void SetVisibility(bool isVisibility, bool Hidden = false, bool Visible = false)
        {
            // Maps to four states: true gives Visible when Visible is set, else
            // SelfHitTestInvisible; false gives Hidden when Hidden is set, else Collapsed. Hidden
            // and Collapsed both make IsVisible false. The change goes through the Visibility
            // setter, so its callbacks fire.
            if (isVisibility)
            {
                Visibility = Visible ? UIVisibility.Visible : UIVisibility.SelfHitTestInvisible;
            }
            else
            {
                Visibility = Hidden ? UIVisibility.Hidden : UIVisibility.Collapsed;
            }
        }

        public void SetActive(bool active)
        {
            // Same as SetVisibility(active) with defaults: true gives SelfHitTestInvisible, false
            // gives Collapsed.
            SetVisibility(active);
        }

        #endregion

        #region 事件

        public void RegisterUIEvent(int eventId, Action<EventObject> action)
        {
            UIEventCenter.Instance.RegisterObserver(eventId, action);
            // Registering the same pair twice records two entries, and both are unregistered on
            // close.
            mUIEventList.Add(new KeyValuePair<int, Action<EventObject>>(eventId, action));
        }

        public void RegisterUIEvent(AldaRix.GameLogic.EventType eventType, Action<EventObject> action)
        {
            RegisterUIEvent((int)eventType, action);
        }

        /// <summary>
        /// Removes every UI event and red-dot registration made through this view; _InternalClose
        /// calls it, and calling it earlier leaves the view with none.
        /// </summary>
        public void UnregisterUIEvent()
        {
            for (int i = 0; i < mUIEventList.Count; i++)
            {
                UIEventCenter.Instance.UnRegisterObserver(mUIEventList[i].Key, mUIEventList[i].Value);
            }
            mUIEventList.Clear();
            for (int i = 0; i < mRedDotEventList.Count; i++)
            {
                RedDotModule.Instance.UnRegRedDotItem(mRedDotEventList[i].Key, mRedDotEventList[i].Value);
            }
            mRedDotEventList.Clear();
        }

        public RedDotItem RegRedDotEvent(int id, Action<int, RedDotItem> handler, bool callOnInit = true)
        {
            // Recorded before registering, so UnregisterUIEvent removes it on close; callOnInit is
            // passed to RedDotModule unchanged.
            mRedDotEventList.Add(new KeyValuePair<int, Action<int, RedDotItem>>(id, handler));
            return RedDotModule.Instance.RegRedDotEvent(id, handler, callOnInit);
        }

        public RedDotItem RegRedDotEvent(RedDotId id, Action<int, RedDotItem> handler, bool callOnInit = true)
        {
            return RegRedDotEvent((int)id, handler, callOnInit);
        }

        public SimpleYieldCommand RegisterSimpleYieldCommandByFrames(int frames, Action command)
        {
            // Tracked so _InternalClose disposes it; RegisterSimpleYieldCommandByTime does the
            // same with a delay in milliseconds.
            SimpleYieldCommand cmd = SimpleYieldCommand.WaitForFrames(frames, command);
            mYieldCommandList.Add(cmd);
            return cmd;
        }

        public SimpleYieldCommand RegisterSimpleYieldCommandByTime(int milliseconds, Action command)
        {
            SimpleYieldCommand cmd = SimpleYieldCommand.WaitForMilliSeconds(milliseconds, command);
            mYieldCommandList.Add(cmd);
            return cmd;
        }

        #endregion

        #region 物品图标

        public QuadGoodsIcon GetGoodsIcon(GoodsData vo = null)
        {
            QuadGoodsIcon icon = GoodsIconManager.Instance.GetGoodsIcon(vo);
            // Tracked so _InternalClose releases it back to GoodsIconManager.
            mGoodsIconList.Add(icon);
            return icon;
        }

        public QuadGoodsIcon GetGoodsIcon(PrefabWidget iconWnd)
        {
            // This icon isn't added to mGoodsIconList, so closing the view doesn't release it; the
            // caller owns its release.
            return GoodsIconManager.Instance.GetGoodsIcon(iconWnd);
        }

        public void ReleaseGoodsIcon(QuadGoodsIcon icon)
        {
            // Removed from the list first, so _InternalClose doesn't release it a second time.
            mGoodsIconList.Remove(icon);
            GoodsIconManager.Instance.ReleaseGoodsIcon(icon);
        }

        #endregion

        #region 3D模型

        public virtual ZalbeRia.GameObject LoadModel(string path, bool async = true, int id = 0)
        {
            // Only one model is kept: loading another destroys the previous one, and
            // _InternalClose destroys the last.
            if (m3DModelMap != null)
            {
                m3DModelMap.Destroy();
            }
            m3DModelMap = ZalbeRia.GameObject.InstantiatePrefab(path, async);
            return m3DModelMap;
        }

        public void ModelZoomInit(ZalbeRia.Vector3 targetPos, bool resetZoom = false)
        {
            // ModelRecoverZoom moves m3DModelCamera back to this position; with resetZoom it does
            // so at once.
            mModelZoomTarget = targetPos;
            if (resetZoom)
            {
                ModelResetZoom(true);
            }
        }

        public void ModelResetZoom(bool immediately = false)
        {
            ModelRecoverZoom();
        }

        /// <summary>
        /// Puts the model camera back at the zoom target.
        /// </summary>
        public void ModelRecoverZoom()
        {
            // Does nothing while m3DModelCamera is null.
            if (m3DModelCamera != null)
            {
                m3DModelCamera.localPosition = mModelZoomTarget;
            }
        }

        public void ModelDragInit(ZalbeRia.Transform target, TMImage dragImage, Action<float> onDrag = null)
        {
            if (dragImage == null)
            {
                return;
            }
            // Replaces any earlier OnDrag handler of dragImage. A horizontal drag turns the target
            // about y against the drag: a delta.x of 10 turns localEulerAngles.y from 30 to 20.
            // onDrag gets delta.x even when target is null.
            dragImage.OnDrag = (Widget w, ZalbeRia.Vector2 localPosition, ZalbeRia.Vector2 delta, ZalbeRia.Vector2 screenPosition) =>
            {
                if (target != null)
                {
                    ZalbeRia.Vector3 euler = target.localEulerAngles;
                    euler.y -= delta.x;
                    target.localEulerAngles = euler;
                }
                if (onDrag != null)
                {
                    onDrag(delta.x);
                }
            };
        }

        #endregion
    }
}
