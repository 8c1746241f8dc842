/*
 * Holds the view to return to, and its parameters, when the player leaves a UI; ViewPathData
 * carries a view ID and custom data during a view jump. A previous view ID of 0 means no view was
 * open, so no return logic runs and no return button shows.
 */
namespace AldaRix.GameFramework
{
    public class PrevUIViewData
    {
        public int mPrevUIViewId = 0;
        public object [] mParameters;
        public bool mUIsNeedChangeReturn;

        public int PrevUIViewId 
        {
            get { return mPrevUIViewId; }
        }

        public object [] Parameters
        {
            get { return mParameters; }
        }

        public bool UIsNeedChangeReturn
        {
            get { return mUIsNeedChangeReturn; }
        }

        public PrevUIViewData(int prevUIViewId = 0, bool uiIsNeedChangeReturn = true, params object[] parameters)
        {
            mPrevUIViewId = prevUIViewId;
            mUIsNeedChangeReturn = uiIsNeedChangeReturn;
            mParameters = parameters;
        }

        //没有UI打开时，不需要返回
        public bool IsNeedRunReturnLogic()
        {
            return mPrevUIViewId != 0;

        }

        // 打开的UI要求不要触发返回
        public bool IsNeedShowReturnButton()
        {
            // The return button also needs mUIsNeedChangeReturn, which the constructor sets to
            // true by default.
            return mPrevUIViewId != 0 && mUIsNeedChangeReturn;
        }
    }

    //view界面跳转中转数据结构
    public class ViewPathData
    {
        public int uiViewId;
        public object customData = null;
    }

}
