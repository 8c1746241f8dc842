/*
 * Manages the views of one UI layer in mViewList. Add opens a view in this layer with mLayerIndex
 * as its ZOrder. Remove and both Clear overloads close views and queue them in
 * mDelayDeleteViewList through RecycleView. Update ticks visible views and only afterwards drops
 * the queued views from mViewList, so closing during a tick never changes the list being iterated.
 * MoveViewToLayer moves a view to another layer straight away without closing it. The remaining
 * members set visibility, play tweens, or query open and visible views.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameLogic;

namespace AldaRix.GameFramework
{
	public class UILayer
	{
		/// <summary>
		/// Returns the live list, not a copy, so callers that change it change the layer.
		/// </summary>
		public List<UIView> ViewList {
			get {
				return mViewList;
			}
		}

		public int LayerIndex {
			get {
				return mLayerIndex;
			}
			set {
				mLayerIndex = value;
			}
		}
        /// <summary>
        /// 判断这一层是否为空(只取打开的view判断
        /// </summary>
        public bool IsEmpty {
			get {
				if (mViewList.Count == 0) {
					return true;
				}
				for (int i = 0; i < mViewList.Count; i++) {
					if (mViewList [i] != null && mViewList [i].IsOpend) {
						return false;
					}
				}
				return true;
			}
		}

		public int OpenViewSize {
			get {
				if (mViewList.Count == 0) {
					return 0;
				}
				int size = 0;
				for (int i = 0; i < mViewList.Count; i++) {
					if (mViewList [i] != null && mViewList [i].IsOpend) {
						size++;
					}
				}
				return size;
			}
		}

		public void Update ()
		{
            bool isLockScreen = Global.Data.IsInLockScreen;
			// The count is taken once, so views appended during a tick are first updated on the
			// next frame. While the screen is locked, only views
			// UIViewManager.LockScreenIsNeedUpdate approves are ticked.
			for (int i = mViewList.Count, j = 0; j < i; j++) {
				if (mViewList [j] != null && mViewList [j].IsVisible) {
                    if (!isLockScreen || UIViewManager.LockScreenIsNeedUpdate(mViewList[j]))
                    {
                        mViewList[j]._InternalUpdate();
                    }
				}
			}
			// Removal happens here, after the tick loop, which is why Remove and Clear leave
			// closed views in mViewList until the next Update.
			if (mDelayDeleteViewList.Count > 0) {
				for (int i = 0; i < mDelayDeleteViewList.Count; i++) {
					mViewList.Remove (mDelayDeleteViewList [i]);
				}
				mDelayDeleteViewList.Clear ();
			}
		}

		/// <summary>
		/// Registers the view only. Unlike Add, it neither sets ZOrder nor opens the view.
		/// </summary>
		public void AddView (UIView uiView)
		{
			if (uiView != null) {
				if (!mViewList.Contains (uiView)) {
					mViewList.Add (uiView);
				}
			}
		}

		/// <summary>
		/// A view already in the list is not added twice but is still given this layer's ZOrder and
		/// reopened with the new parameters.
		/// </summary>
		public void Add (UIView uiView, params object[] parameters)
		{
			if (uiView != null) {

				if (!mViewList.Contains (uiView)) {
					mViewList.Add (uiView);
				}

				uiView.ZOrder = mLayerIndex;

				uiView._InternalOpen (parameters);
			}
		}

		/// <summary>
		/// Every view with this ID is closed and queued, scanning from the end.
		/// </summary>
		public void Remove (int uiViewId)
		{
			for (int i = mViewList.Count - 1; i >= 0; i--) {
				if (mViewList [i] != null && mViewList [i].ViewID == uiViewId) {
					Remove (mViewList [i]);
				}
			}
		}

		public void Remove (UIView uiView)
		{
			if (uiView != null) {
                uiView._InternalClose();
				RecycleView (uiView);
			}
		}

        /// <summary>
        /// If several views share the ID, the downward loop ends on the lowest index, so that view
        /// is moved. The move takes effect at once rather than waiting for Update.
        /// </summary>
        public void MoveViewToLayer(int moveViewId, LayerTypeEnum toLayer)
        {
            //直接移动，不调用UIView的_InternalClose && _InternalOpen
            //_InternalClose/_InternalOpen都会导致内存的不停分配与释放
            UIView needMoveView = null;
            for (int i = mViewList.Count - 1; i >= 0; --i)
            {
                if (moveViewId == mViewList[i].ViewID)
                {
                    needMoveView = mViewList[i];
                }
            }
            if (needMoveView != null)
            {
                var toUILayer = UIViewManager.Instance.GetLayer(toLayer);
                if (toUILayer != null)
                {
                    mViewList.Remove(needMoveView);
                    toUILayer.mViewList.Add(needMoveView);
                    needMoveView.ViewConfig.layerType = toLayer;
                    needMoveView.RemoveFromViewport();
                    // The enum value is passed as the viewport layer number, and the view is
                    // removed from the old viewport before being added again.
                    needMoveView.AddToViewport((int)toLayer);
                }
            }
        }

        /// <summary>
        /// Views whose ID is in listIgnore stay open and listed.
        /// </summary>
        public void Clear ( List<int> listIgnore = null)
		{
            for (int i = 0; i < mViewList.Count;++i )
            {
                if(mViewList [i]==null)
                {
                    continue;
                }
                if (listIgnore != null && listIgnore.Contains(mViewList[i].ViewID))
                    continue;
                // An exception while closing is logged per view and does not stop the loop.
                // RecycleView still runs after the catch, so the view is queued either way.
                try
                {
                    mViewList[i]._InternalClose();
                    ModuleManager.Instance.OpenUILogic<CommonBackModule>().RemoveBackList(mViewList[i].ViewID);
                }
                catch (Exception ex)
                {
                    Debug.LogError("UILayer.cs Clear ex:" + ex.Message + " uiView.ViewID:" + mViewList[i].ViewID);
                }
                RecycleView(mViewList[i]);
            }
		}

        //切换场景的时候调用，正常的关闭会通过TMViewman
        //cacheListViewIds:列表中的UI会调用InternalOnSwitchScene不销毁UI
        //		cacheListViewIds：UILayer /public/1001/cachelist_view.xml
        //		noCloseListViewIds：(Faction_Chat_MainPanel)作为单UI存在，不离开当前模块，点击其他页签不关闭UI；离开时调用客户端RemovePageAndCloseUI接口来关闭UI
        public void Clear(List<int> cacheListViewIds, List<int> noCloseListViewIds)
        {
            // The no-close list is checked first, so a view in both lists stays untouched.
            // FriendPublicUI is also kept when FriendMainUI is in that list and
            // CurrentOpenIsFrienMainUI returns true.
            for (int i = 0; i < mViewList.Count; ++i)
            {
                //不关闭列表中的UI
                int iUiViewId = mViewList[i].ViewID;
                if (noCloseListViewIds != null && noCloseListViewIds.Count > 0 &&
                    (noCloseListViewIds.Contains(iUiViewId)
                    || (noCloseListViewIds.Contains((int)UIViewID.FriendMainUI) && iUiViewId == (int)UIViewID.FriendPublicUI && FriendHotfixGameInterface.CurrentOpenIsFrienMainUI())
                    ))
                {
                    continue;
                }
                //调用UI的切换场景动画的响应
                else if (cacheListViewIds != null && cacheListViewIds.Count > 0 && cacheListViewIds.Contains(iUiViewId))
                {
                    // Cached views get the scene-switch call and are neither closed nor queued for
                    // removal.
                    mViewList[i].InternalOnSwitchScene(false);
                }
                else
                {
                    try
                    {
                        mViewList[i]._InternalClose();
                        ModuleManager.Instance.OpenUILogic<CommonBackModule>().RemoveBackList(iUiViewId);
                    }
                    catch (Exception ex)
                    {
                        Debug.LogError("UILayer.cs Clear ex:" + ex.Message + " uiView.ViewID:" + iUiViewId);
                    }
                    RecycleView(mViewList[i]);
                }
            }
        }

        public void CloseLayer ()
		{
            // Closing goes from the last view back to the first. This method does not queue views
            // itself.
            for (int i = mViewList.Count - 1; i >= 0; i--)
            {
                if (mViewList[i] != null)
                {
                    mViewList[i].CloseWindow();
                }
            }
            
        }

		/// <summary>
		/// When isNeedOpen is true, only an open view can match. Otherwise the first view with the
		/// ID is returned whether open or not. Returns null if nothing matches.
		/// </summary>
		public UIView GetView (int viewId, bool isNeedOpen=true)
		{
            if(isNeedOpen)
            {
                for (int i = 0; i < mViewList.Count; i++)
                {
                    
                    if (mViewList[i].IsOpend && mViewList[i].ViewID == viewId)
                    {
                        return mViewList[i];
                    }
                }
            }
            else
            {
                for (int i = 0; i < mViewList.Count; i++)
                {
                    if (mViewList[i].ViewID == viewId)
                    {
                        return mViewList[i];
                    }
                }
            }
			

			return null;
		}

		/// <summary>
		/// Returns one reused list, so the next call overwrites what an earlier caller received.
		/// </summary>
		public List<UIView> GetOpenedView ()
		{
			listOpend.Clear ();
			for (int i = 0; i < mViewList.Count; i++) {
				if (mViewList [i].IsOpend) {
					listOpend.Add (mViewList [i]);
				}
			}
			return listOpend;
		}

		/// <summary>
		/// With isforce the value goes to every view. Otherwise the two hit-test-invisible values
		/// skip views whose SwitchSceneIsCloseUI is true, and any other value applies to all.
		/// </summary>
		public void SetVisibility (UIVisibility visibility, bool isforce= false)
		{
			for (int i = 0; i < mViewList.Count; i++) {
				if (mViewList [i] != null) {
					if (isforce) {
						mViewList [i].Visibility = visibility;
					} else {
						if (visibility == UIVisibility.SelfHitTestInvisible || visibility == UIVisibility.HitTestInvisible) {
							if (!mViewList [i].SwitchSceneIsCloseUI) {
								mViewList [i].Visibility = visibility;
							}
						} else {
							mViewList [i].Visibility = visibility;
						}
					}
				}
			}
		}

        /// <summary>
        /// Behaves the same as SetVisibility with isforce false.
        /// </summary>
        public void SetVisibility1(UIVisibility visibility)
        {
            for (int i = 0; i < mViewList.Count; i++)
            {
                if (mViewList[i] != null)
                {
                    if (visibility == UIVisibility.SelfHitTestInvisible || visibility == UIVisibility.HitTestInvisible)
                    {
                        if (!mViewList[i].SwitchSceneIsCloseUI)
                        {
                            mViewList[i].Visibility = visibility;
                        }
                    }
                    else
                    {
                        mViewList[i].Visibility = visibility;
                    }
                }
            }
        }

        public void SetVisibility(UIVisibility visibility, int excludeUiviewId)
        {
            for (int i = 0; i < mViewList.Count; i++)
            {
                if (mViewList[i] != null && mViewList[i].ViewID != excludeUiviewId)
                {
                    mViewList[i].Visibility = visibility;
                }
            }
        }

        /// <summary>
        /// Builds a new list on each call, unlike GetOpenedView, so the result is safe to keep.
        /// </summary>
        public List<UIView> getCurrentVisibleAllUIView()
        {
            List<UIView> currentVisibleUiView = new List<UIView>();
            for (int i = 0; i < this.mViewList.Count; ++i)
            {
                UIView uiView = this.mViewList[i];
                if (uiView != null && uiView.IsOpend && uiView.IsVisible)
                {
                    currentVisibleUiView.Add(uiView);
                }
            }
            return currentVisibleUiView;
        }
        public void RecycleView (UIView uiView)
		{
			// Queues a view at most once, so closing it twice still leads to one removal in
			// Update.
			if (!mDelayDeleteViewList.Contains (uiView)) {
				mDelayDeleteViewList.Add (uiView);
			}
		}

        //获取层中是否有需要隐藏下面层的view
        public bool HasHideDownLayerView(LayerTypeEnum layerTypeEnum)
        {
            for (int i = 0; i < mViewList.Count; ++i)
            {
                if (mViewList[i] != null && mViewList[i].IsOpend && mViewList[i].HideLayerList != null && mViewList[i].HideLayerList.Contains(layerTypeEnum))
                {
                    return true;
                }
            }
            return false;
        }

        public void PlayStartShowTween()
        {
            for (int i = 0; i < mViewList.Count; i++)
            {
                if (mViewList[i] != null)
                {
                    mViewList[i].PlayStartShowTween();
                }
            }
        }

        public void PlayHideShowTween()
        {
            for (int i = 0; i < mViewList.Count; i++)
            {
                if (mViewList[i] != null)
                {
                    mViewList[i].PlayHideShowTween();
                }
            }
        }

        public void LogLayerStats(System.Text.StringBuilder sb)
        {
            for (int i = 0; i < mViewList.Count; i++)
            {
                // Writes one line per view in list order, as the view ID and ZOrder separated by "
                // | ".
                sb.AppendLine(mViewList[i].ViewID + " | " + mViewList[i].ZOrder);
            }
        }
        //测试...
        public void PrintInfor()
        {
            if (mViewList.Count == 0)
            {
                return;
            }
            for (int i = 0; i < mViewList.Count; i++)
            {
                if (mViewList[i] != null && mViewList[i].IsOpend)
                {
                    Debug.LogError("layer"+LayerIndex+"="+(LayerTypeEnum)LayerIndex+" viewID:" + mViewList[i].ViewID+ "="+ mViewList[i].ViewID);
                }
            }
        }

        public void CloseTopUI()
        {
            if (mViewList.Count > 0)
            {
                // The last view in the list is treated as the top one. It is closed only if it is
                // open.
                UIView uiView = mViewList[mViewList.Count - 1];
                if (uiView != null && uiView.IsOpend)
                {
                    // The role selection and creation views are never closed here.
                    if (uiView.ViewID == (int)UIViewID.SelectRole || uiView.ViewID == (int)UIViewID.CreateRole)
                    {
                        return;
                    }
                    // This view ID is closed and then MenuBox is set to SelfHitTestInvisible.
                    if (uiView.ViewID == 10900)
                    {
                        uiView.CloseWindow();
                        UIViewManager.Instance.SetViewVisibility((int)UIViewID.MenuBox, PELLAREX.UIVisibility.SelfHitTestInvisible);
                        return;
                    }
                    if (uiView.ViewID == (int)UIViewID.SystemUI)
                    {
                        //师傅排行界面一般在分享时点击后会使关闭仙师列表界面，点击返回建，不使师傅排行关闭并重新打开师傅列表
                        uiView.CloseWindow(true, false, false);
                        return;
                    }

                    uiView.CloseWindow();
                }
            }
            
        }
        
        /// <summary>
        /// Used as the ZOrder of every view opened through Add.
        /// </summary>
        public int						mLayerIndex = 0;

		public List<UIView> mViewList = new List<UIView> ();

		/// <summary>
		/// Holds views closed this frame until Update removes them from mViewList.
		/// </summary>
		public List<UIView> mDelayDeleteViewList = new List<UIView> ();
		private List<UIView> listOpend = new List<UIView> ();

		public const int LAYER_STEP = 100;
	}
}
