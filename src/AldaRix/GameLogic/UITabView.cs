using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// A window with pages: AddTab registers each page view with its content layout, Init loads
    /// the window and finds the panel that holds the page, and SwitchTab closes the page shown
    /// and opens the chosen one in that panel.
    /// </summary>
    public class UITabView : UIView
    {
        private List<Type> mTabTypes = new List<Type>();
        private List<string> mTabPaths = new List<string>();
        private UIView mCurTabView;
        public CanvasPanel mContentPanel;
        public int mCurTabIndex = -1;

        public void AddTab(Type viewType, string contentPath)
        {
            mTabTypes.Add(viewType);
            mTabPaths.Add(contentPath);
        }

        public void Init(string path, string contentName)
        {
            mMainWindow = LoadUI(path, true);
            mContentPanel = mMainWindow.GetWidgetByName(contentName) as CanvasPanel;
            AddToViewport();
        }

        public void SwitchTab(int index)
        {
            if (index == mCurTabIndex || index < 0 || index >= mTabTypes.Count)
            {
                return;
            }
            if (mCurTabView != null)
            {
                mCurTabView.CloseWindow();
            }
            mCurTabIndex = index;
            if (mContentPanel != null)
            {
                mContentPanel.ClearChildren();
                mContentPanel.AddChild(PrefabWidget.LoadUI(mTabPaths[index]));
            }
            mCurTabView = Activator.CreateInstance(mTabTypes[index]) as UIView;
            mCurTabView.OnOpen();
        }

        protected override void OnClose()
        {
            if (mCurTabView != null)
            {
                mCurTabView.CloseWindow();
                mCurTabView = null;
            }
            mCurTabIndex = -1;
        }
    }
}
