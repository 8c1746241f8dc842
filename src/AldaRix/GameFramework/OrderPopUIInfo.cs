/*
 * Describes one queued pop-up with a priority and parameters. The pop-up is either a prefab widget
 * loaded by path or a UI view opened by ID. OpenUI shows it and returns through duration how long
 * it is expected to last; closeUI removes it early by the same route. The constructor does not set
 * mPath, mAnimationName or mLayer, so the prefab case relies on them being assigned before OpenUI.
 */
using PELLAREX;

namespace AldaRix.GameFramework
{
    public class OrderPopUIInfo
    {
        //ture : 加载prefab，false : 加载ui类 
        public bool mIsPrefabWidgt;
        public string mPath;
        public string mAnimationName;
        public UIViewID mUIViewID;
        public int mLayer;
        private PrefabWidget particalWindow;
        public OrderPopUIPriority mPriority;
        public bool mSingleton;
        public object[] mParameters;

        public OrderPopUIInfo(bool isPrefab, bool isSingleton, UIViewID uiviewId, object[] parms, OrderPopUIPriority p = OrderPopUIPriority.None)
        {
            mIsPrefabWidgt = isPrefab;
            mSingleton = isSingleton;
            mUIViewID = uiviewId;
            mPriority = p;
            mParameters = parms;
        }

        public OrderPopUIPriority Priority
        {
            get
            {
                return mPriority;
            }
        }

        // 返回是否打开成功和延时时间
        public bool OpenUI(ref float duration) 
        {
            //打开前再检测一次
            if (GameInstance.LocalData.IsOpenNpcDialog || NamedTask.IsInNameTaskState())
            {
                // Returning false here leaves duration unchanged and tells the caller the pop-up
                // was not shown.
                return false;
            }

            if (mIsPrefabWidgt)
            {
                particalWindow = PrefabWidget.LoadUI(mPath, mSingleton, false);
                // The layer is scaled by 100, so layer 2 is passed as 200.
                particalWindow.AddToViewport(mLayer * 100);
                
                duration = particalWindow.GetUMGAnimationDurationByName(mAnimationName);
            }
            else
            {
                // Two seconds remains the duration when the view can't be fetched after opening.
                duration = 2f;
                UIViewManager.Instance.OpenWindow(mUIViewID, mSingleton, mParameters);
                UIView uiView = UIViewManager.Instance.GetView(mUIViewID);
                if (uiView != null)
                {
                    duration = uiView.GetCloseDuration();
                    
                }
            }

            return true;

        }

        //关闭ui，提前
        public void closeUI()
        {
            if (mIsPrefabWidgt)
            {
                // The widget is assigned only by a prefab OpenUI, so closing before that removes
                // nothing.
                if (particalWindow)
                {
                    particalWindow.RemoveFromViewport();
                }
            }
            else
            {
                UIViewManager.Instance.CloseWindow(mUIViewID);
            }
        }

    }
}
