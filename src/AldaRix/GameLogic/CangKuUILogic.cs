/*
 * Tracks the selected storage tab in a static index shared by every instance, and opens, switches
 * or closes the storage window. ChangeCangKuTab records the tab, then either notifies the open
 * window through an event or opens the window with the tab as its argument; OperateCangKu toggles
 * the window.
 */
using AldaRix.GameLogic;
using ZalbeRia;
using AldaRix.GameFramework;
namespace AldaRix.GameLogic {
    public class CangKuUILogic : LogicModuleBase {
        #region //字段

        /// <summary>
        /// Static, so the selected tab persists across instances and across reopenings of the
        /// window.
        /// </summary>
        public static int mCurTabIndex = 1000;

        public static int CurTabIndex
        {
            get { return mCurTabIndex; }
            set { mCurTabIndex = value; }
        }
        #endregion

        protected internal override void InternalOpen(params object[] argument)
        {
          
        }

        public void UpdateGoodsData(int tabIndex = 1000)
        {
            UIEventCenter.Instance.Execute(EventType.AddGoodsDataToCangKu);
        }

        public void ChangeCangKuTab(int tabIndex = 1000)
        {
            Debug.LogError("ChangeCangKuTab  |" + tabIndex);
            mCurTabIndex = tabIndex;
            if (UIViewManager.Instance.IsWindowOpen(UIViewID.CangKu))
            {
                UIEventCenter.Instance.Execute(EventType.ChangeCangKuTab, tabIndex);
            }
            else
                UIViewManager.Instance.OpenWindow(UIViewID.CangKu, true, tabIndex);
        }


        /// <summary>
        /// Returns true only when it opened the window, which needs the feature to be unlocked;
        /// closing the window or a locked feature returns false.
        /// </summary>
        public bool OperateCangKu()
        {
            if (!BagCangKuManager.IsOpenCangKu)
            {
                if (SystemOpen.IsGongNengOpend(SystemOpenID.CangKu))
                {
                    this.ChangeCangKuTab(1000);
                    return true;
                }
            }
            else
            {
                UIViewManager.Instance.CloseWindow(UIViewID.CangKu);
                return false;
            }
            return false;
        }

     
    }
}
