/*
 * Keeps one manager that owns a fixed list of UI layers, one per layer-type value below Max, and
 * sends each open, close, visibility and lookup request to the layer that a view's config names.
 * Opening goes through the _openWindow overloads. The two that take a return target may push a
 * PrevUIViewData onto a shared stack; the common overload then runs its guard checks, hides and
 * clears the configured layers, reuses or creates the view through Factory, and hands it to
 * OnUILoadFinish, which adds it to its layer and fires the callbacks. Closing restores the layers
 * a view had hidden and reports through the close events. Update drives each layer and a timed
 * queue that shows prioritised pop-ups one at a time, while a single cached background model is
 * lent out and taken back separately.
 */
namespace AldaRix.GameFramework
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using AldaRix.GameLogic;
    using AldaRix.GameCore;
    using PELLAREX;
	using ILRuntime.CLR.TypeSystem;
    using ZalbeRia;

    /// <summary>
    /// UI视图管理器
    /// </summary>
    public class UIViewManager
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static UIViewManager instance = new UIViewManager();

        //保存xml里需要关闭的界面
        public static List<int> ListFunctionNoCloseViewId = new List<int>();
        //保存xml里需要缓存的界面
        public static List<int> ListCacheViewId = new List<int>();
        //保存xml里不需要关闭的界面
        public static List<int> ListNoCloseViewId = new List<int>();
        //保存xml里需要断线重连或者是不卸载重登就释放的界面
        public static Dictionary<int, int> SyncLoadViewIDs = new Dictionary<int, int>();

        //聊天界面切换场景的时候特殊处理控制字段 1 表示需要常驻 2 表示不需要常驻
        public static List<int> ListChatModuleNoCloseViewId = new List<int>();
        // 记录之前需要返回的界面
        public Stack<PrevUIViewData> mGlobalNeedPrevUIViewDataStack = new Stack<PrevUIViewData>();

        //界面打开前事件
        public Action<int, PrevUIViewData> OnBeforeOpenViewEvent;
        //界面打开后事件
        public Action<int> OnAfterOpenViewEvent;
        //界面关闭前事件
        public Action<int> OnBeforeCloseViewEvent;
        //界面关闭后事件
        public Action<int> OnAfterCloseViewEvent;
        //界面显示事件
        public Action<int> OnVisibleViewEvent;
        //界面隐藏事件
        public Action<int> OnInVisibleViewEvent;
        //切换场景事件
        public static Action<int, bool> OnSwitchSceneEvent;
        //加载中的界面被关闭后事件
        public Action<int> OnAfterAsyncCloseViewEvent;

        //UI视图管理器单例
        public static UIViewManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 获取全局UI视图堆栈大小
        /// </summary>
        /// <returns></returns>
        public static int GlobalNeedPrevUIViewDataStackSize(out bool onlyIsMenuBoxUI)
        {
            // The out flag is set only when exactly one entry remains and that entry returns to
            // MenuBox; with zero or several entries it stays false. Example: a stack holding just
            // a MenuBox entry yields 1 and true.
            onlyIsMenuBoxUI = false;
            int stackCount = instance.mGlobalNeedPrevUIViewDataStack.Count;
            if (stackCount == 1)
            {
                PrevUIViewData data = PeekGlobaPrevUIViewData();
                if (data != null && data.PrevUIViewId == (int)UIViewID.MenuBox)
                {
                    onlyIsMenuBoxUI = true;
                }
            }
            return instance.mGlobalNeedPrevUIViewDataStack.Count;
        }

        /// <summary>
        /// 入栈UI视图数据
        /// </summary>
        /// <param name="data"></param>
        public static void PushGlobalPrevUIViewData(PrevUIViewData data)
        {
            // Null entries are dropped, so the stack never holds null and the peek and pop helpers
            // return null only for an empty stack.
            if (data == null)
            {
                return;
            }
            instance.mGlobalNeedPrevUIViewDataStack.Push(data);
        }

        /// <summary>
        /// 弹出UI视图数据
        /// </summary>
        /// <returns></returns>
        public static PrevUIViewData PopGlobaPrevUIViewData()
        {
            // Removes and returns the newest return target, or null when the stack is empty, so
            // callers can pop without checking Count first.
            Stack<PrevUIViewData> viewStack = instance.mGlobalNeedPrevUIViewDataStack;
            if (viewStack != null &&
                viewStack.Count > 0)
            {
                PrevUIViewData viewData = viewStack.Pop();
                return viewData;
            }
            else
                return null;
        }

        /// <summary>
        /// 获取UI视图数据
        /// </summary>
        /// <returns></returns>
        public static PrevUIViewData PeekGlobaPrevUIViewData()
        {
            // Same lookup as the pop but leaves the entry in place; the common _openWindow uses it
            // to read the return target without consuming it.
            Stack<PrevUIViewData> viewStack = instance.mGlobalNeedPrevUIViewDataStack;
            if (viewStack != null &&
                viewStack.Count > 0)
            {
                return viewStack.Peek();
            }
            else
                return null;
        }

        /// <summary>
        /// 清理UI视图数据
        /// </summary>
        public static void ClearGlobalPreUIViewData()
        {
            // Drops every saved return target at once. The common _openWindow calls it when the
            // view being opened is itself the saved target, which discards the older entries as
            // well as the top one.
            Stack<PrevUIViewData> viewStack = instance.mGlobalNeedPrevUIViewDataStack;
            if (viewStack != null && viewStack.Count > 0)
            {
                viewStack.Clear();
            }
        }
		
        //层列表
        public List<UILayer> mLayerList = new List<UILayer>();

        /// <summary>
        /// UILayer 层数组
        /// </summary>
        public List<UILayer> LayerList
        {
            get
            {
                return mLayerList;
            }
        }

        // UI 相关
        public Dictionary<string, ZalbeRia.GameObject> View3DModelDic = new Dictionary<string, ZalbeRia.GameObject>();

        /// <summary>
        /// 创建 UI 窗口
        /// </summary>
        public UIViewFactory Factory;

        /// <summary>
        /// Set while the cached background model is lent out by GetCached3DModelObject, and cleared
        /// by ReleaseCached3DModelObject or Clear3DModelObject. While it is true, the cached object
        /// is neither reused nor destroyed by the next request.
        /// </summary>
        public bool mCachedModelUsing = false;
        public string mCachedBGModelPath;
        public ZalbeRia.GameObject mCachedBGModel;
        /// <summary>
        /// construct
        /// </summary>
        public UIViewManager()
        {
            // Builds one layer per layer-type value from 0 up to Max, with LayerIndex equal to the
            // list position, so GetLayer can index the list directly by casting the enum.
            for (int i = 0; i < (int)LayerTypeEnum.Max; i++)
            {
                UILayer layer = new UILayer();
                layer.LayerIndex = i;
                mLayerList.Add(layer);
            }
        }
        
        /// <summary>
        /// 开启界面，由上一个界面打开
        /// </summary>
        /// <param name="viewId"></param>
        /// <param name="lastUIViewId">返回的界面ID</param>
        /// <param name="singleton"></param>
        /// <param name="parameters"></param>
        public void OpenWindow(UIViewID viewId, UIViewID lastUIViewId, bool singleton = true, params object[] parameters)
        {
            OpenWindow((int)viewId, (int)lastUIViewId, singleton, parameters);
        }

        /// <summary>
        /// Like OpenWindow with a return view ID, but also passes a callback. It runs with the view
        /// once the view is added, or at once when an already open singleton is reused.
        /// </summary>
        public void SafeOpenWindow(int viewId, Action<UIView> onLoadedFinish, int lastUIViewId, bool singleton = true, params object[] parameters)
        {
            _openWindow(viewId, lastUIViewId, singleton, onLoadedFinish, parameters);
        }

        /// <summary>
        /// 开启界面，由上一个界面打开
        /// </summary>
        /// <param name="viewId"></param>
        /// <param name="lastUIViewId">返回的界面ID</param>
        /// <param name="singleton"></param>
        /// <param name="parameters"></param>
        public void OpenWindow(int viewId, int lastUIViewId, bool singleton = true, params object[] parameters)
        {
            _openWindow(viewId, lastUIViewId, singleton, null, parameters);
        }

        public UIView _openWindow(int viewId, int lastUIViewId, bool singleton = true, Action<UIView> actUILoadFinish = null, params object[] parameters)
        {
            // Records the caller as the place to go back to, then opens through the common
            // overload. Returns null when the ID is shielded by settings or is not allowed to
            // open.
            if (SettingMapVO.IsUIShield(viewId))
                return null;

            if (!KFForbiddenUIVO.IsCanOpen(viewId))
                return null;

            // A zero lastUIViewId means there is no return target, so nothing is pushed.
            if (lastUIViewId != 0)
            {
                // Because && binds tighter than ||, the push happens for any UISystem-layer view
                // other than GMUI, and also for ActivityTip and ActivityCenterUI whatever their
                // layer. A null config skips the push, and the common overload then logs the ID
                // and returns null.
                UIViewConfig config = Factory.GetViewConfig(viewId);
                //对于系统界面，在打开之前，保存返回的界面
                if (config != null && (config.layerType == LayerTypeEnum.UISystem && config.viewId != (int)UIViewID.GMUI || config.viewId == (int)UIViewID.ActivityTip || config.viewId == (int)UIViewID.ActivityCenterUI))
                {
                    PushGlobalPrevUIViewData(new PrevUIViewData(lastUIViewId));
                }
            }
            // The push happens before this call, so the common overload's peek sees the new entry
            // as the return target for this view.
            return _openWindow(viewId, singleton, actUILoadFinish, parameters);
        }

        public void OpenWindow(UIViewID viewId, PrevUIViewData lastUIViewData, bool singleton = true, params object[] parameters)
        {
            OpenWindow((int)viewId, lastUIViewData, singleton, parameters);
        }

        public void SafeOpenWindow(int viewId, Action<UIView> onLoadedFinish, PrevUIViewData lastUIViewData, bool singleton = true, params object[] parameters)
        {
            _openWindow(viewId, lastUIViewData, singleton, onLoadedFinish, parameters);
        }

        /// <summary>
        /// 开启界面，由上一个界面打开
        /// </summary>
        /// <param name="viewId"></param>
        /// <param name="lastUIViewId">返回的界面ID</param>
        /// <param name="singleton"></param>
        /// <param name="parameters"></param>
        public void OpenWindow(int viewId, PrevUIViewData lastUIViewData, bool singleton = true, params object[] parameters)
        {
            _openWindow(viewId, lastUIViewData, singleton, null, parameters);

        }

        /// <summary>
        /// Takes a prepared PrevUIViewData instead of an ID. It is pushed only if it asks for
        /// return logic and the target view sits on the UISystem or Store layer and is not GMUI.
        /// ActivityTip and ActivityCenterUI get no layer exception here, unlike in the ID variant.
        /// </summary>
        public UIView _openWindow(int viewId, PrevUIViewData lastUIViewData, bool singleton = true, Action<UIView> actUILoadFinish = null, params object[] parameters)
        {
            if (!KFForbiddenUIVO.IsCanOpen(viewId))
                return null;

            if (lastUIViewData != null &&
                lastUIViewData.IsNeedRunReturnLogic())
            {
                UIViewConfig config = Factory.GetViewConfig(viewId);
                if (config != null && (config.layerType == LayerTypeEnum.UISystem || config.layerType == LayerTypeEnum.Store) && config.viewId != (int)UIViewID.GMUI)
                {
                    PushGlobalPrevUIViewData(lastUIViewData);
                }
            }
            return _openWindow(viewId, singleton, actUILoadFinish, parameters);
        }

        public void SafeOpenWindow(UIViewID viewId, Action<UIView> onLoadedFinish, bool singleton = true, params object[] parameters)
        {
            SafeOpenWindow((int)viewId, onLoadedFinish, singleton, parameters);
        }

        /// <summary>
        /// Opens with a load-finished callback and no return target; nothing is pushed, but the
        /// common overload still peeks whatever the stack already holds.
        /// </summary>
        public void SafeOpenWindow(int viewId, Action<UIView> onLoadedFinish, bool singleton = true, params object[] parameters)
        {
            _openWindow(viewId, singleton, onLoadedFinish, parameters);
        }

        public void OpenWindow(int viewId, bool singleton = true, params object[] parameters)
        {
            _openWindow(viewId, singleton, null, parameters);
        }

        public void OpenWindow(UIViewID viewId, bool singleton = true, params object[] parameters)
        {
            OpenWindow((int)viewId, singleton, parameters);
        }

        /// <summary>
        /// 开启界面
        /// </summary>
        /// <param name="viewId"></param>
        /// <param name="singleton">是单例窗口,和单个分类的单例并不是一个概念</param>
        public UIView _openWindow(int viewId, bool singleton = true, Action<UIView> actUILoadFinish = null, params object[] parameters)
        {
            // Logs the numeric ID and its UIViewID name for each request, including the ones
            // refused below.
            ZalbeRia.Debug.Log(string.Format("UIViewId:  {0}  {1}", viewId, (UIViewID)viewId));

            // The forbidden check is repeated here because this overload is also reached directly
            // from the OpenWindow and SafeOpenWindow variants that take no return target.
            if (!KFForbiddenUIVO.IsCanOpen(viewId))
                return null;

            // The lock screen is refused while the GM flag is set, after a hint is shown, and also
            // while role data does not exist yet.
            if (viewId == (int)UIViewID.LockScreenUI)
            {
                //GM命令 禁止弹出锁屏界面
                if (GMUILogic.IsShowSuoPing)
                {
                    Super.HintMainText(Global.GetLang("STR_111022") + GMUILogic.IsShowSuoPing, false, false);
                    Debug.LogError("GM禁止锁屏界面弹出！" + GMUILogic.IsShowSuoPing);
                    return null;
                }
                if (Global.Data.roleData == null)
                {
                    return null;
                }
            }

            // Every later step needs the config, because it names the layer, the layers to hide
            // and clear, and the view's ID. An unknown ID is logged and refused.
            UIViewConfig config = Factory.GetViewConfig(viewId);
            if (config == null)
            {
                Debug.LogError("can't find ViewId:" + viewId);
                return null;
            }

            // A Dialog-layer view is blocked when the novice-guide layer has content and the
            // currently triggered guide lists this ID in PingUIs. With no guide module or no
            // triggered guide, the dialog opens normally.
            if (config.layerType == LayerTypeEnum.Dialog && !Instance.IsLayerEmpty(LayerTypeEnum.NoviceGuide))
            {
                GameNoviceGuideModule gameNoviceGuideModule = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
                if (gameNoviceGuideModule != null)
                {
                    GameNoviceGuideVO gameNoviceGuideVO = gameNoviceGuideModule.currentTriggeredTriggerVO;  

                    if (gameNoviceGuideVO != null && gameNoviceGuideVO.PingUIs.Contains(viewId))
                    {
                        Debug.LogError("【引导辅助相关日志】因存在ID为 " + gameNoviceGuideVO.ID + " 的引导，所以无法显示 " + viewId);
                        return null;
                    }
                }
            }

            //是单例窗口,和单个分类的单例并不是一个概念
            if (singleton)
            {
                // Passes false for isNeedOpen so the lookup is not restricted by that flag; the
                // two branches below test IsOpend and IsLoadUIIng themselves.
                UIView uiView = GetView(viewId, false);
                if (uiView != null)
                {
                    // An already open singleton is not rebuilt. It reruns its switch-scene logic
                    // with the new parameters, gets the callback at once, raises the OpenWindow
                    // event and has its visibility reset, hidden if some open view hides the
                    // layers below its own. The layer hiding and clearing further down is skipped
                    // on this path.
                    if (uiView.IsOpend)
                    {
                        //已经打开时，需要重新设置显示顺序
                        //每次打开这个界面时 执行切换场景写的logic
                        uiView.InternalOnSwitchScene(true, parameters);
                        Global.SafeRunAction<UIView>(actUILoadFinish, uiView);
                        UIEventCenter.Instance.Execute(EventType.OpenWindow, viewId, uiView, parameters);
                        if (HasHideDownLayerView(uiView.LayerType))
                        {
                            uiView.Visibility = UIVisibility.Hidden;
                        }
                        else
                        {
                            uiView.Visibility = UIVisibility.SelfHitTestInvisible;
                        }
                        
                        return uiView;
                    }
                    else if (uiView.IsLoadUIIng())
                    {
                        // While the view is still loading, only its callback is replaced, so a
                        // second request during loading keeps just the latest callback and its
                        // parameters are not applied.
                        uiView.UILoadFinishEvent = actUILoadFinish;
                        return uiView;
                    }
                }
            }

            //是否需要隐藏指定Layer
            bool isHideGameLayer = false;
            // Hides each layer the config lists. Hiding the GameHUD or GameHUDMenu layer also
            // marks the in-world overlays to be switched off, except when the opening view itself
            // sits on the Photo layer.
            for (int i = 0, max = config.hideLayerList.Count; i < max; i++)
            {
                SetLayerVisibility(config.hideLayerList[i], UIVisibility.Hidden);
                if ((config.hideLayerList[i] == LayerTypeEnum.GameHUD || config.hideLayerList[i] == LayerTypeEnum.GameHUDMenu) && config.layerType != LayerTypeEnum.Photo)
                {
                    isHideGameLayer = true;
                }
            }

            //需要隐藏游戏中的特殊层DamageInfo，SpriteBubble，InterAction
            if (isHideGameLayer)
            {
                // The overlay shutdown is wrapped, so a failure in any of these managers is logged
                // and the open still goes on.
                try
                {
                    DamageInfoManager.SetActive(false);
                    QueueInfoManager.SetActive(false);
                    //头顶信息
                    SpriteBubbleManager.ShowAllBubble(false);
                    InterActionManager.SetCanShow(false);
                    GameInstance.Game.GameScene.IsAllNameVisible = false;
                }
                catch (Exception ex)
                {
                    Debug.LogError("重大异常!报告客户端!!!_openWindow viewId:" + viewId + " ex:" + ex.ToString() + "  ex.GetStackTraceString()：" + Global.GetStackTraceString(ex));
                }
            }

            // Layers in closeLayerList are cleared after the hiding step and before the new view
            // is placed.
            for (int i = 0, max = config.closeLayerList.Count; i < max; i++)
            {
                ClearLayer(config.closeLayerList[i]);
            }
     

            //找出指定的返回界面
            PrevUIViewData lastUIViewData = null;
            // Same precedence as the push rule: UISystem or Store views other than GMUI, plus
            // ActivityTip and ActivityCenterUI, take the stack top as their return target, but
            // only if it asks for return logic. The entry is peeked, not popped.
            if ((config.layerType == LayerTypeEnum.UISystem ||
                    config.layerType == LayerTypeEnum.Store) &&
                    config.viewId != (int)UIViewID.GMUI ||
                    config.viewId == (int)UIViewID.ActivityTip ||
                    config.viewId == (int)UIViewID.ActivityCenterUI)
            {
                PrevUIViewData peekData = PeekGlobaPrevUIViewData();
                if (peekData != null && peekData.IsNeedRunReturnLogic())
                {
                    lastUIViewData = peekData;
                }
            }
            //如果要打开的界面和返回数据的界面一致时，需要取消之前设置的返回界面
            if (lastUIViewData != null && lastUIViewData.PrevUIViewId == viewId)
            {
                // When the view being opened is the saved target itself, it gets no return target
                // and the whole stack is cleared, not just the top. Example: the top says return
                // to X and X is now opening; X gets null and the stack ends up empty.
                lastUIViewData = null;
                ClearGlobalPreUIViewData();
            }


            UIView view = null;
            // With a null layer, the method returns null and no view is created or registered.
            UILayer layer = GetLayer(config.layerType);
            if (layer != null)
            {
                // A singleton first reuses a view the layer already holds. Otherwise, and for
                // every non-singleton request, the factory makes a new view; a null result ends
                // the open with null.
                if (singleton)
                {
                    view = layer.GetView(config.viewId, true);

                    if (view == null)
                    {
                        view = Factory.CreateWindow(viewId);
                    }
                }
                else
                {
                    view = Factory.CreateWindow(viewId);
                }

                if (view == null)
                {
                    return null;
                }
                // The return target is stored on the view before the before-open event fires, so
                // listeners and the view see the same value, which may be null.
                view.mPrevUIViewData = lastUIViewData;
                if (OnBeforeOpenViewEvent != null)
                {
                    OnBeforeOpenViewEvent(viewId, lastUIViewData);
                }

                // Any earlier callback on a reused view is overwritten. OnUILoadFinish then adds
                // the view, runs this callback and clears it.
                view.UILoadFinishEvent = actUILoadFinish;
                OnUILoadFinish(view, parameters);
            }

            return view;
        }

        /// <summary>
        /// Adds the view to the layer its config names. That layer is used without a null check, so
        /// it must exist. The method then decides visibility, fires OnAfterOpenViewEvent, and runs
        /// and clears the one-shot load callback.
        /// </summary>
        public void OnUILoadFinish(UIView uiView, params object[] parameters)
        {
            UIViewConfig config = uiView.ViewConfig;
            UILayer layer = GetLayer(config.layerType);

            int viewId = uiView.ViewID;
            layer.Add(uiView, parameters);

            // The dialog order list is read lazily from the special-parameter config on first use,
            // and read again whenever it is empty.
            if (DialogShowOrder == null || DialogShowOrder.Count == 0)
                DialogShowOrder = new List<int>(UnifiedConfig.SpecialPara.GetIntArrData("DialogShowOrder"));
            // A view in that list is passed to the dialog code with its position as index.
            // Example: the third entry in the list gets index 2.
            if (DialogShowOrder.Contains(viewId))
                NormalMapDialogHotfixGameInterface.OpenNewDialogWindow(viewId, DialogShowOrder.IndexOf(viewId));

            // If any open view hides the layers below this one, the new view starts hidden.
            // Otherwise it becomes visible, except for views in the dialog order, whose visibility
            // is left to the dialog code called above.
            if (HasHideDownLayerView(uiView.LayerType))
            {
                uiView.Visibility = UIVisibility.Hidden;
            }
            else
            {
                if(!DialogShowOrder.Contains(viewId))
                uiView.Visibility = UIVisibility.SelfHitTestInvisible;
            }
            if (OnAfterOpenViewEvent != null)
            {
                OnAfterOpenViewEvent(viewId);
            }

            //处理缓存界面加载完成事件
            if (uiView != null && uiView.UILoadFinishEvent != null)
            {
                // The callback is cleared after it runs, so a later reuse of this view does not
                // fire it again.
                Global.SafeRunAction<UIView>(uiView.UILoadFinishEvent, uiView);
                uiView.UILoadFinishEvent = null;
            }
        }

        public void CloseWindow(UIViewID uiViewId)
        {
            CloseWindow((int)uiViewId);
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="viewId"></param>
        public void CloseWindow(int uiViewId)
        {
            // Looks the view up with isNeedOpen false and lets CloseWindow(UIView) decide by its
            // load and open state. An unknown ID does nothing.
            UIView uiView = GetView(uiViewId, false);
            if (uiView != null)
            {
                CloseWindow(uiView);
            }
        }

        /// <summary>
        /// 清理层级
        /// </summary>
        /// <param name="layer"></param>
        public void ClearLayer(LayerTypeEnum layerType)
        {
            UILayer layer = GetLayer(layerType);
            if (layer != null)
            {
                layer.Clear();
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="uiView"></param>
        public void CloseWindow(UIView uiView, bool isCloseTopUI = false)
        {
            // A view that is still loading is just removed from its layer and reported through
            // OnAfterAsyncCloseViewEvent; the normal close events do not fire for it. A view that
            // is neither loading nor open is left alone.
            if (uiView == null) return;
            if (uiView.IsLoadUIIng())
            {
                RemoveView(uiView);
                if (OnAfterAsyncCloseViewEvent != null)
                {
                    OnAfterAsyncCloseViewEvent(uiView.ViewID);
                }
                return;
            }
            if (!uiView.IsOpend)
            {
                return;
            }

            //对于需要缓存的就不走销毁流程，直接走lua切换场景的逻辑
            if (ListCacheViewId.Contains(uiView.ViewID) && !isCloseTopUI)
            {
                // IDs in ListCacheViewId are not removed unless isCloseTopUI is set. The view only
                // runs its switch-scene logic with false and keeps its place in the layer, and no
                // close events fire.
                uiView.InternalOnSwitchScene(false);
                return;
            }

            if (OnBeforeCloseViewEvent != null)
            {
                OnBeforeCloseViewEvent(uiView.ViewID);
            }

            if (uiView != null)
            {
                // Closing a UISystem view also clears the UISystemSub layer. Unless the view's
                // mIsSystemUIHandle is set, it closes SystemUI too, and BaoXiangChoose or
                // TreasureHunting also close ChouJiang. These nested closes run before this view
                // is removed.
                if (uiView.LayerType == LayerTypeEnum.UISystem)
                {
                    ClearLayer(LayerTypeEnum.UISystemSub);
                    if (!uiView.mIsSystemUIHandle)
                    {
                        CloseWindow(UIViewID.SystemUI);
                        
                        if (uiView.ViewID == (int)UIViewID.BaoXiangChoose || uiView.ViewID == (int)UIViewID.TreasureHunting)
                        {
                            CloseWindow(UIViewID.ChouJiang);
                        }
                    }
                }
            }

            // The view leaves its layer before the hidden layers are restored, so
            // HasHideDownLayerView below no longer counts this view.
            RemoveView(uiView);


            // Each layer this view hid is shown again only when no other open view still hides it.
            // Restoring GameHUD or GameHUDMenu also turns the in-world overlays back on, undoing
            // what _openWindow switched off.
            if (uiView.HideLayerList != null && uiView.HideLayerList.Count > 0)
            {
                for (int i = 0; i < uiView.HideLayerList.Count; i++)
                {
                    if(!HasHideDownLayerView(uiView.HideLayerList[i]))
                    {
                        SetLayerVisibility(uiView.HideLayerList[i], UIVisibility.SelfHitTestInvisible);

                        if (uiView.HideLayerList[i] == LayerTypeEnum.GameHUD || uiView.HideLayerList[i] == LayerTypeEnum.GameHUDMenu)
                        {
                            DamageInfoManager.SetActive(true);
                            QueueInfoManager.SetActive(true);
                            SpriteBubbleManager.ShowAllBubble(true);
                            InterActionManager.SetCanShow(true);

                            GameInstance.Game.GameScene.IsAllNameVisible = true;
                        }
                    }
                }
            }

            if (OnAfterCloseViewEvent != null)
            {
                OnAfterCloseViewEvent(uiView.ViewID);
            }
        }

        /// <summary>
        /// Closes every opened view on one layer whose SystemViewTable entry has the given
        /// SystemID; views without a table entry are skipped.
        /// </summary>
        public void CloseWindowBySystemId(int SystemID, LayerTypeEnum layerType = LayerTypeEnum.UISystem)
        {
            UILayer data = GetLayer(layerType);
            if (data == null)
                return;
            // Matches are collected before any is closed, so no close runs while the layer's
            // opened list is being walked.
            List<UIView> viewList = new List<UIView>();
            List<UIView> itemList = data.GetOpenedView();
            foreach (var v in itemList)
            {
                if (v == null)
                    continue;
                var viewData = SystemViewTable.GetData((UIViewID)v.ViewID);
                if (viewData == null)
                    continue;
                if (viewData.SystemID == SystemID)
                    viewList.Add(v);
            }

            foreach (var v in viewList)
            {
                CloseWindow(v);
            }
            viewList.Clear();

        }

        /// <summary>
        /// Calls the layer's own CloseLayer, which is a different method from the Clear used by
        /// ClearLayer; a layer type past the list is ignored.
        /// </summary>
        public void CloseLayer(LayerTypeEnum layerType)
        {
            UILayer layer = GetLayer(layerType);
            if (layer != null)
            {
                layer.CloseLayer();
            }
        }

        //关闭所有层级 除了列表以外的所有层级
        public void CloseAllLayerExcept(List<LayerTypeEnum> layerTypeList)
        {
            // For each layer index except GameSkillBar and GameHUDTip, the layer is closed unless
            // it is the same object as a layer named in layerTypeList. Example: passing only
            // Dialog closes every layer but Dialog and those two.
            bool isRun = false;
            for (int i = 0, max = mLayerList.Count; i < max; i++)
            {
                if(i == (int)LayerTypeEnum.GameSkillBar ||  i == (int)LayerTypeEnum.GameHUDTip)
                {
                    continue;
                }
                isRun = true;
                for (int j = 0; j < layerTypeList.Count; j++)
                {
                    UILayer layer = GetLayer(layerTypeList[j]);
                    if (mLayerList[i] == layer)
                    {
                        isRun = false;
                        break;
                    }
                }

                if (isRun)
                {
                    UILayer layer = mLayerList[i];
                    if (layer != null)
                    {
                        layer.CloseLayer();
                    }
                }
            }
        }

        public void CloseSpecialWindow()
        {
            // Only raises the ResetNPCChuChang event; its handlers do the work.
            UIEventCenter.Instance.Execute(EventType.ResetNPCChuChang);
        }

        /// <summary>
        /// 关闭所有的窗口,慎用
        /// </summary>
        public void CloseAllWindow(bool isForce = false)
        {
            // Force mode passes only the function no-close list. The normal mode also spares
            // cached views by passing both lists to each layer's Clear.
            if (isForce)
            {
                CloseAllWindow(ListFunctionNoCloseViewId);
            }
            else
            {
                Instance.CloseAllWindow(ListCacheViewId, ListFunctionNoCloseViewId);
            }
        }


        public void CloseAllWindow(List<int> listIgnoreViewid)
        {
            // isCloseAll is raised while the layers are cleared, so code reading IsCloseAll during
            // the sweep sees true. It is lowered before the queue is cleared and the broadcast
            // goes out.
            isCloseAll = true;
            for (int i = 0, max = mLayerList.Count; i < max; i++)
            {
                if (mLayerList[i] != null)
                {
                    mLayerList[i].Clear();
                }
            }
            isCloseAll = false;
            QueueInfoManager.Clear();
            //广播消息？实现替代单例，某个窗口关闭后单例能自我重生
            UIEventCenter.Instance.Execute(EventType.CloseAllWindow);
        }


        public void CloseAllWindow(List<int> cacheListViewIds,List<int> noCloseListViewIds)
        {
            isCloseAll = true;
            for (int i = 0, max = mLayerList.Count; i < max; i++)
            {
                if (mLayerList[i] != null)
                {
                    mLayerList[i].Clear(cacheListViewIds,noCloseListViewIds);
                }
            }
            isCloseAll = false;
            QueueInfoManager.Clear();
            //广播消息？实现替代单例，某个窗口关闭后单例能自我重生
            UIEventCenter.Instance.Execute(EventType.CloseAllWindow);
        }

        //是否正在关闭所有窗口
        public static bool isCloseAll;

        public static bool IsCloseAll { get { return isCloseAll; } }


        /// <summary>
        /// 设置显隐
        /// </summary>
        /// <param name="viewId"></param>
        /// <param name="visibility"></param>
        public void SetViewVisibility(int viewId, UIVisibility visibility)
        {
            UIView view = GetView(viewId);
            if (view != null)
            {
                view.Visibility = visibility;
            }
        }

        /// <summary>
        /// 特殊界面处理：游戏中新开的界面，判断是否需要在锁屏状态下Update。需要：返回True 不需要：返回false
        /// </summary>
        /// <returns></returns>
        public static bool LockScreenIsNeedUpdate(UIView view)
        {
            // A view needs updates while the screen is locked if it says so itself, or if its CLR
            // type is registered in listLockScreenView. A hotfix adaptor also qualifies when the
            // script type behind it is registered; otherwise the result is false.
            if (view.LockScreenIsRunUpdate())
            {
                return true;
            }
            else if (listLockScreenView.Contains(view.GetType()))
            {
                return true;
            }
            else if (view.GetType() == typeof(UIViewAdapter.Adaptor))
            {
                UIViewAdapter.Adaptor adaptor = view as UIViewAdapter.Adaptor;
                if (adaptor != null)
                {
                    // Every adaptor shares the same CLR type, as the check above relies on, so the
                    // registry is matched against the ILRuntime instance's reflection type
                    // instead.
                    ILType type = adaptor.ILInstance.Type;
                    bool iNeedUpdate = listLockScreenView.Contains(type.ReflectionType);
                    // With LockScreenIsDebug set, the type details and the decision are logged
                    // each time an adaptor is checked.
                    if(LockScreenIsDebug)
                    {
                        Debug.LogError("View IlType:"+type+" TypeForCLR:"+type.TypeForCLR+" TypeReflectionType:"+type.ReflectionType+" view:"+view.ViewID +" iNeedUpdate:"+iNeedUpdate+" frameCount:"+ Time.frameCount);
                    }
                    if (iNeedUpdate)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public static bool LockScreenIsDebug;
        public static List<Type> listLockScreenView = new List<Type>();
        /// <summary>
        /// Countdown in seconds until the next queued pop-up. UpdateOrderUI subtracts frame time
        /// and pops when the value drops below zero; a value already negative is not counted down.
        /// </summary>
        public float mNextPopTime = 0.0f;
        /// <summary>
        /// 界面是否打开
        /// </summary>
        /// <param name="windowType"></param>
        public bool IsWindowOpen(UIViewID viewId)
        {
            return IsWindowOpen((int)viewId);
        }

        /// <summary>
        /// 界面是否打开
        /// </summary>
        /// <param name="windowType"></param>
        public bool IsWindowOpen(int viewId)
        {
            // A view counts as open when its layer finds it with isNeedOpen true. For a cached ID
            // it counts only if SwitchSceneIsCloseUI is false, because cached views stay in their
            // layer after CloseWindow.
            UIViewConfig config = Factory.GetViewConfig(viewId);
            if (config != null)
            {
                UILayer layer = GetLayer(config.layerType);
                if (layer != null)
                {
                    UIView uiView = layer.GetView(viewId, true);
                    if (uiView != null)
                    {
                        //如果是需要缓存的界面可以直接判断该界面是否需要因为切场景而关闭
                        if (ListCacheViewId.Contains(uiView.ViewID))
                            return !uiView.SwitchSceneIsCloseUI;
                        else
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Updates the layers in list order, then advances the pop-up queue; the queue's countdown
        /// moves only as often as this is called.
        /// </summary>
        public void Update()
        {
            for (int i = 0, max = mLayerList.Count; i < max; i++)
            {
                UILayer layer = mLayerList[i];
                if (layer != null)
                {
                    layer.Update();
                }
            }

            UpdateOrderUI();
        }


        public UIView FindWindow(UIViewID uiViewId)
        {
            return GetView((int)uiViewId);
        }

        public UIView FindWindow(int uiViewId)
        {
            return GetView(uiViewId);
        }

        /// <summary>
        /// 该层级是否为空,无窗体在显示
        /// </summary>
        /// <param name="layerFlag"></param>
        /// <returns></returns>
        public bool IsLayerEmpty(LayerTypeEnum layerType)
        {
            // A layer type past the list counts as empty.
            UILayer layer = GetLayer(layerType);
            if (layer != null)
            {
                return layer.IsEmpty;
            }
            return true;
        }

        /// <summary>
        /// 获得层
        /// </summary>
        /// <param name="tagger"></param>
        /// <returns></returns>
        public UILayer GetLayer(LayerTypeEnum layerType)
        {
            // Relies on the constructor's one-layer-per-enum-value order; a value at or past the
            // list size gives null instead of throwing.
            if (mLayerList.Count > (int)layerType)
            {
                return mLayerList[(int)layerType];
            }
            return null;
        }

        /// <summary>
        /// 是否是顶层UI窗口
        /// </summary>
        /// <param name="uiView"></param>
        /// <returns></returns>
        public bool IsTopView(UIView uiView)
        {
            // Returns false as soon as any layer above the view's layer holds a view. Other views
            // on the same layer are not compared, and a null view or a missing layer yields true.
            if (uiView != null)
            {
                UILayer layer = GetLayer(uiView.LayerType);
                if (layer != null)
                {
                    int layerIndex = layer.LayerIndex + 1;
                    for (int i = layerIndex, max = mLayerList.Count; i < max; i++)
                    {
                        UILayer layerExt = mLayerList[i];
                        if (layerExt != null && !layerExt.IsEmpty)
                        {
                            return false;
                        }
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// 设置指定界面的下层层级的显示
        /// </summary>
        /// <param name="layerType"></param>
        /// <param name="visibility"></param>
        public void SetDownLayerVisibility(LayerTypeEnum layerType, UIVisibility visibility, bool isforce = false)
        {
            // Walks from the layer just below layerType down to index 0, leaving layerType itself
            // untouched. Example: for layer 3 it sets layers 2, 1 and 0.
            int layerIndex = (int)layerType - 1;
            for (int i = layerIndex; i >= 0; i--)
            {
                UILayer layer = GetLayer((LayerTypeEnum)i);
                if (layer != null)
                {
                    layer.SetVisibility(visibility, isforce);
                }
            }
        }

        /// <summary>
        /// 设置指定界面的上层层级的显示
        /// </summary>
        /// <param name="layerType"></param>
        /// <param name="visibility"></param>
        public void SetUpLayerVisibility(LayerTypeEnum layerType, UIVisibility visibility, bool isforce = false)
        {
            // Walks from the layer just above layerType up to Max minus one, leaving layerType
            // itself unchanged.
            int layerIndex = (int)layerType + 1;
            for (int i = layerIndex, max = (int)LayerTypeEnum.Max; i < max; i++)
            {
                UILayer layer = GetLayer((LayerTypeEnum)i);
                if (layer != null)
                {
                    layer.SetVisibility(visibility, isforce);
                }
            }
        }

        /// <summary>
        /// 设置指定界面的层级的显示
        /// </summary>
        /// <param name="layerType"></param>
        /// <param name="visibility"></param>
        public void SetLayerVisibility(LayerTypeEnum layerType, UIVisibility visibility, bool isforce = false)
        {
            UILayer layer = GetLayer(layerType);
            if (layer != null)
            {
                layer.SetVisibility(visibility, isforce);
            }
        }

        /// <summary>
        /// Passes an excluded view ID through to the layer; how that view is treated is decided
        /// inside UILayer.
        /// </summary>
        public void SetLayerVisibility(LayerTypeEnum layerType, UIVisibility visibility, int excludeUiviewId)
        {
            UILayer layer = GetLayer(layerType);
            if (layer != null)
            {
                layer.SetVisibility(visibility,excludeUiviewId);
            }
        }

        /// <summary>
        /// Joins each layer's visible views in layer order, lowest index first; layers that return
        /// null or an empty list add nothing.
        /// </summary>
        public List<UIView> getCurrentVisibleAllUIView()
        {
            List<UIView> list = new List<UIView>();
            for (int i = 0, max = mLayerList.Count; i < max; i++)
            {
                if (mLayerList[i] != null)
                {
                    var templist = mLayerList[i].getCurrentVisibleAllUIView();
                    if(templist != null && templist.Count > 0)
                    {
                        list.AddRange(templist);
                    }
                }
            }

            return list;
        }

        //当切换地图的时候序列开唱，玩完巅峰或者异界战场再点下geta会到maininterface,回到主场景，此时要回归校正这些需要常驻的UI层级//并且要判断当时的层级是否需要显示。切换场景2代表需要被遮挡
        public void SetAllNoCloseViewToLoadingTopZOrder()
        {
            // Runs only under chat-hold mode 1. Every visible view whose ID is in
            // ListChatModuleNoCloseViewId moves to the LoadingTopShowUI layer. ChatXiaoBian also
            // moves when the list contains CopyMapNewUI and the friend main UI is open.
            if (ChatModuleSwitchSceneIsHoldChat != 1)
                return;
            if (ListChatModuleNoCloseViewId == null || !(ListChatModuleNoCloseViewId.Count > 0))
                return;
            var templist = getCurrentVisibleAllUIView();
            if (templist != null && templist.Count > 0)
            {
                for (int i = 0; i < templist.Count; i++)
                {
                    var item = templist[i];
                    if (ListChatModuleNoCloseViewId.Contains(item.ViewID) || (ListChatModuleNoCloseViewId.Contains((int)UIViewID.CopyMapNewUI) &&
                        item.ViewID == (int)UIViewID.ChatXiaoBian && FriendHotfixGameInterface.CurrentOpenIsFrienMainUI()))
                    {
                        UILayer layer = Instance.GetLayer(item.LayerType);
                        layer.MoveViewToLayer(item.ViewID, LayerTypeEnum.LoadingTopShowUI);
                    }
                }
            }
        }

        //当切换地图的时候序列开唱，玩完巅峰或者异界战场再点下geta会到maininterface,回到主场景，此时要回归校正这些需要常驻的UI层级//并且要判断当时的层级是否需要显示
        public void ReverAllNoCloseViewZOrder()
        {
            // Mode 0 does nothing. Mode 2 only refreshes each matching view's viewport, while mode
            // 1 moves each one from LoadingTopShowUI back to its OriginalLayerType. The match rule
            // is the same as in SetAllNoCloseViewToLoadingTopZOrder.
            if (ChatModuleSwitchSceneIsHoldChat == 0)
                return;
            if (ListChatModuleNoCloseViewId == null || !(ListChatModuleNoCloseViewId.Count > 0))
                return;
            var templist = getCurrentVisibleAllUIView();
            if (templist == null || !(templist.Count > 0))
                return;
            //需要常驻的是动态父节点挂载
            if(ChatModuleSwitchSceneIsHoldChat == 2)
            {
                for (int i = 0; i < templist.Count; i++)
                {
                    var item = templist[i];
                    if (ListChatModuleNoCloseViewId.Contains(item.ViewID) || (ListChatModuleNoCloseViewId.Contains((int)UIViewID.CopyMapNewUI) &&
                        item.ViewID == (int)UIViewID.ChatXiaoBian && FriendHotfixGameInterface.CurrentOpenIsFrienMainUI()))
                    {
                        item.RefreshViewPort();
                    }
                }
            }
            else//需要常驻的是playanimation
            {
                for (int i = 0; i < templist.Count; i++)
                {
                    var item = templist[i];
                    if (ListChatModuleNoCloseViewId.Contains(item.ViewID) || (ListChatModuleNoCloseViewId.Contains((int)UIViewID.CopyMapNewUI) && 
                        item.ViewID == (int)UIViewID.ChatXiaoBian && FriendHotfixGameInterface.CurrentOpenIsFrienMainUI()))
                    {
                        // The move starts from LoadingTopShowUI, the layer that
                        // SetAllNoCloseViewToLoadingTopZOrder put these views in.
                        UILayer layer = Instance.GetLayer(LayerTypeEnum.LoadingTopShowUI);
                        layer.MoveViewToLayer(item.ViewID, item.OriginalLayerType);
                    }
                }
            }
 
        }

        //获取在地图切换时需要重开的界面
        public List<int> getChangeSceneNeedAutoOpenAllUI()
        {
            // Collects the IDs of all visible views across every layer, lowest layer first,
            // leaving out the six IDs tested below.
            List<int> list = new List<int>();
            UIViewManager UIRoot = this;
            int Count = UIRoot.mLayerList.Count;
            for (int i = 0; i < Count; i++)
            {
                UILayer layer = UIRoot.mLayerList[i];
                if (layer == null) continue;

                var templist = UIRoot.mLayerList[i].getCurrentVisibleAllUIView();
                if (templist != null && templist.Count > 0)
                {
                    for (int j = 0; j < templist.Count; j++)
                    {
                        var item = templist[j];
                        if (item.ViewID == (int)UIViewID.FunctionMenu ||
                            item.ViewID == (int)UIViewID.XinShouShouCe || 
                            item.ViewID == (int)UIViewID.FunctionSwitch ||
                            item.ViewID == (int)UIViewID.OtherMenu || 
                            item.ViewID == (int)UIViewID.FloatingWindowUI ||
                            item.ViewID == (int)UIViewID.ChatXiaoBian)
                            continue;
                        else
                            list.Add(item.ViewID);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 播放Layer开启动画
        /// </summary>
        /// <param name="layerType"></param>
        public void PlayLayerStartShowTween(LayerTypeEnum layerType)
        {
            UILayer layer = GetLayer(layerType);
            if (layer != null)
            {
                layer.PlayStartShowTween();
            }
        }

        /// <summary>
        /// 播放Layer隐藏动画
        /// </summary>
        /// <param name="layerType"></param>
        public void PlayLayerHideShowTween(LayerTypeEnum layerType)
        {
            UILayer layer = GetLayer(layerType);
            if (layer != null)
            {
                layer.PlayHideShowTween();
            }
        }

        /// <summary>
        /// 获取窗口值
        /// </summary>
        /// <param name="viewId"></param>
        /// <returns></returns>
        public UIView GetView(UIViewID uiViewId, bool isNeedOpen = true)
        {
            return GetView((int)uiViewId, isNeedOpen);
        }

        /// <summary>
        /// 获取窗口值
        /// </summary>
        /// <param name="viewId"></param>
        /// <returns></returns>
        public UIView GetView(int uiViewId, bool isNeedOpen = true)
        {
            // Resolves the view's layer from the factory config, then asks that layer for the
            // view; an unknown ID or a missing layer gives null.
            UIViewConfig config = Factory.GetViewConfig(uiViewId);
            if (config != null)
            {
                UILayer layer = GetLayer(config.layerType);
                if (layer != null)
                {
                    UIView view = layer.GetView(uiViewId, isNeedOpen);
                    return view;
                }
            }

            return null;

        }

        public List<UIView> GetOpenedViewByLayer(LayerTypeEnum layer)
        {
            UILayer l = GetLayer(layer);
            if (l != null)
                return l.GetOpenedView();
            else
                return null;
        }

        //当前打开的最顶层全屏UI
        public UIView GetCurrentOpenedFullScreenUIView()
        {
            // Returns the first entry of the UISystem layer's opened list, or null when that layer
            // has none open or does not exist.
            List<UIView> fullScreenUIList = GetOpenedViewByLayer(LayerTypeEnum.UISystem);
            if(fullScreenUIList != null && fullScreenUIList.Count > 0)
            {
                return fullScreenUIList[0];
            }

            return null;
        }

        /// <summary>
        /// 移除窗口
        /// </summary>
        /// <param name="uiView"></param>
        public void RemoveView(int uiViewId)
        {
            // ID-based removal finds the layer through the factory config; the UIView overload
            // below uses the view's LayerType instead.
            UIViewConfig config = Factory.GetViewConfig(uiViewId);
            if (config != null)
            {
                UILayer layer = GetLayer(config.layerType);
                if (layer != null)
                {
                    layer.Remove(uiViewId);
                }
            }
        }

        /// <summary>
        /// 移除窗口
        /// </summary>
        /// <param name="uiView"></param>
        public void RemoveView(UIView uiView)
        {
            if (uiView != null)
            {
                UILayer layer = GetLayer(uiView.LayerType);
                if (layer != null)
                {
                    layer.Remove(uiView);
                }
            }
        }

        /// <summary>
        /// 当前打开的界面,此层级是否有隐藏下方所有层级
        /// </summary>
        /// <param name="layerTypeEnum"></param>
        /// <returns></returns>
        public bool HasHideDownLayerView(LayerTypeEnum layerTypeEnum)
        {
            // Asks every layer, lowest index first, and returns true at the first one that reports
            // a view hiding layerTypeEnum; otherwise false.
            for (int i = 0; i < (int)LayerTypeEnum.Max ; i++)
            {
                UILayer layer = GetLayer((LayerTypeEnum)i);
                if (layer != null && layer.HasHideDownLayerView(layerTypeEnum))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes a heading per layer, lets each layer append its own stats, and logs the whole
        /// text once.
        /// </summary>
        public void LogWindowStats()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine();

            for (int i = 0; i < mLayerList.Count; i++)
            {
                builder.AppendLine((LayerTypeEnum)i + " stats");
                mLayerList[i].LogLayerStats(builder);
            }
            Debug.Log(builder);
        }

        // 功能主界面是否有打开此界面
        public bool CheckPreferView(UIViewID uiViewId)
        {
            // Returns true when any view listed as related in UIRelationTable is found open; a
            // missing table entry or a missing related list gives false.
            int viewId = (int)uiViewId;
            UIRelationVO relationVO = UIRelationTable.GetData(viewId);
            if (relationVO != null)
            {
                if (relationVO.RelateUI != null)
                {
                    for (int j = 0; j < relationVO.RelateUI.Length; j++)
                    {
                        UIView temp = GetView(relationVO.RelateUI[j]);
                        if (temp != null)
                        {
                            // 按钮置灰
                            return true;
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Read by SetAllNoCloseViewToLoadingTopZOrder, which acts only on 1, and by
        /// ReverAllNoCloseViewZOrder, which acts on 1 and 2.
        /// </summary>
        public static int ChatModuleSwitchSceneIsHoldChat = 0;    //改变该字段的值决定聊天模块的ui切换方案！（0原始方案 1loading页面界面提升层级 2动态调整界面节点父节点的方案）
        /// <summary>
        /// Reuses the cached object only for the same path while the cache is idle. Otherwise an
        /// idle cached object is destroyed and a new prefab becomes the cache. If the old object is
        /// still lent out, it stays with its borrower and is destroyed on release, because it no
        /// longer matches the cache.
        /// </summary>
        public ZalbeRia.GameObject GetCached3DModelObject(string path)
        {
            if (mCachedBGModelPath == path && mCachedBGModel && !mCachedModelUsing)
            {
                mCachedBGModel.SetActive(true);
                mCachedModelUsing = true;
                return mCachedBGModel;
            }
            else
            {
                if (mCachedBGModel && !mCachedModelUsing)
                {
                    mCachedBGModel.Destroy();
                    mCachedBGModel = null;
                }
                mCachedBGModelPath = path;
                mCachedBGModel = ZalbeRia.GameObject.InstantiatePrefab(path);
                mCachedModelUsing = true;

                return mCachedBGModel;
            }
        }

        /// <summary>
        /// A model that is the current cache is only deactivated and marked idle for reuse; any
        /// other model is destroyed, and a null model is ignored.
        /// </summary>
        public void ReleaseCached3DModelObject(ZalbeRia.GameObject model)
        {
            if (!model) return;

            if (mCachedBGModel == model)
            {
                mCachedModelUsing = false;
                model.SetActive(false);
            }
            else
            {
                model.Destroy();
            }
        }

        /// <summary>
        /// Forgets the path, destroys the cached object even while it is lent out, then marks the
        /// cache idle.
        /// </summary>
        public void Clear3DModelObject()
        {
            mCachedBGModelPath = null;
            if (mCachedBGModel)
            {
                mCachedBGModel.Destroy();
                mCachedBGModel = null;
            }
            mCachedModelUsing = false;
        }

        /// <summary>
        /// Filled lazily from config by OnUILoadFinish.
        /// </summary>
        public List<int> DialogShowOrder = null;


        /// <summary>
        /// Pending pop-ups, re-sorted on every add; PopOrderUI always takes the last element.
        /// </summary>
        public List<OrderPopUIInfo> mOrderPopUIs = new List<OrderPopUIInfo>();
        /// <summary>
        /// The pop-up the queue is showing now; PopOrderUI closes it before opening the next one.
        /// </summary>
        public OrderPopUIInfo curShowInfo = null;


        //update
        public void UpdateOrderUI()
        {
            // Returns when the queue is empty and nothing is showing. Otherwise it counts
            // mNextPopTime down and pops once the value goes negative, so nothing pops again until
            // AddPopUIInfo, ClearOrderUI or OpenUI sets it back to zero or above.
            if ((mOrderPopUIs == null || mOrderPopUIs.Count <= 0) && (curShowInfo == null))
                return;
            if (mNextPopTime >= 0)
            {
                mNextPopTime -= Time.deltaTime;

                if (mNextPopTime < 0)
                {
                    PopOrderUI();
                }
            }
        }

        //排序
        public void SortUI()
        {
            mOrderPopUIs.Sort(ComparePopUIList);
        }

        //逆序排
        public int ComparePopUIList(OrderPopUIInfo lhs, OrderPopUIInfo rhs)
        {
            // Orders by descending Priority, so the highest priority comes first. PopOrderUI takes
            // from the end, which is the lowest priority. Example: priorities 1, 3, 2 sort to 3,
            // 2, 1, and the entry with 1 pops first. Equal priorities compare as 0, and List.Sort
            // may reorder them.
            if (lhs.Priority > rhs.Priority)
            {
                return -1;
            }
            else if (lhs.Priority == rhs.Priority)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        //添加信息
        public void PushOrderPopUI(bool isWidget, bool isSigleton, UIViewID uiviewid, OrderPopUIPriority p = OrderPopUIPriority.None, params object[] parms)
        {
            // Wraps the arguments in one OrderPopUIInfo and queues it through AddPopUIInfo.
            OrderPopUIInfo info = new OrderPopUIInfo(isWidget, isSigleton, uiviewid, parms, p);
            AddPopUIInfo(info);
        }

        //将信息加入到信息数组
        public void AddPopUIInfo(OrderPopUIInfo uiInfo)
        {
            // Each add starts an idle countdown at 0.25 s but leaves a running one alone, then
            // re-sorts the whole queue.
            mOrderPopUIs.Add(uiInfo);
            if (mNextPopTime <= 0)
            {
                mNextPopTime = 0.25f;
            }
            SortUI();
        }

        //弹窗，目前逻辑是先关闭上个窗口，然后开启数组最后一个窗口
        public void PopOrderUI()
        {
            // Closes the pop-up shown before. If the last entry's OpenUI returns true, that entry
            // becomes current and leaves the queue, and OpenUI may set the next delay through the
            // ref parameter. Otherwise the entry stays and is retried 0.25 s later.
            if (curShowInfo != null)
            {
                curShowInfo.closeUI();
                curShowInfo = null;
            }
            if (mOrderPopUIs.Count > 0)
            {
                OrderPopUIInfo uiinfo = mOrderPopUIs[mOrderPopUIs.Count - 1];
                if (uiinfo.OpenUI(ref mNextPopTime))
                {
                    curShowInfo = mOrderPopUIs[mOrderPopUIs.Count - 1];
                    mOrderPopUIs.RemoveAt(mOrderPopUIs.Count - 1);
                }
                else
                {
                    mNextPopTime = 0.25f;
                }
            }
        }

        //清除窗口
        public void ClearOrderUI()
        {
            // Empties the queue and zeroes the timer but keeps curShowInfo. The next update
            // therefore still runs PopOrderUI once, which closes that pop-up.
            if (mOrderPopUIs != null)
            {
                mOrderPopUIs.Clear();
            }
            mNextPopTime = 0f;
        }

        /// <summary>
        /// Walks the layers from the highest index down. The first non-empty layer with index 3 to
        /// 20 has its top view closed. If none has a view, reaching index 2 or 1 shows a quit
        /// prompt instead. Layers above 20 are passed over, and index 0 is never reached.
        /// </summary>
        public void CloseTopUI()
        {
            for (int i = mLayerList.Count; i > 0; i--)
            {
                if (mLayerList[i - 1] != null)
                {
                    if (mLayerList[i - 1].LayerIndex > 2 && mLayerList[i - 1].LayerIndex <= 20)
                    {
                        if (!mLayerList[i - 1].IsEmpty)
                        {
                            mLayerList[i - 1].CloseTopUI();

                            return;
                        }
                    }
                    else if (mLayerList[i - 1].LayerIndex == 1 || mLayerList[i - 1].LayerIndex == 2)//彩蛋界面是否退出游戏
                    {
                        // The confirm button quits outside the editor and only closes the box
                        // inside it; the other button just closes the box.
                        MessageBoxView.ShowMessageBox(Global.GetLang("STR_101420"), Global.GetLang("STR_101421"), delegate (MessageBoxView msb)
                        {
                            if (!Application.isEditor)
                            {
                                Application.Internal_Quit();
                            }
                            else
                            {
                                msb.CloseWindow();
                            };
                        }, Global.GetLang("STR_101422"), delegate (MessageBoxView msb)
                        {
                            msb.CloseWindow();
                        });

                        return;
                    }
                }
                
            }
        }
    }
}
