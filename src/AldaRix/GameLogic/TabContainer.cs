/*
 * Manages a group of numbered tabs found under one parent widget by the name plus an index, and
 * wires each tab's button click to SelectTab. One of three init methods fills the lists: Init and
 * InitRedPoint look up buttons directly, while InitPrefabWidget looks up one prefab per tab and
 * then its inner button, red dot and sprites. SelectTab can enforce a cooldown, then calls
 * OnTabRefresh to deselect the old tab and select the new one, which forwards to OnClickTab and
 * OnWidgetClickTab. The lists are only appended to, so ClearList is needed before initializing
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
	public class TabContainer
	{
		public List<TMButton> mWidgetList = new List<TMButton>();
		public List<PrefabWidget> mPrefabWidgetList = new List<PrefabWidget>();
		public List<TMImage> mRedList = new List<TMImage>();
        public Action<int, PrefabWidget, bool> OnClickClickTab;
        public Action<int, bool> OnClickTab;
        public Action<int, PrefabWidget, bool> OnWidgetClickTab;
        public Action<int, PrefabWidget> OnView;
		public int mSize;
		/// <summary>
		/// -1 means no tab is selected yet, and SelectTab skips the deselect call while it is -1.
		/// </summary>
		public int mSelectIndex = -1;
		public PrefabWidget mWidget;
		public string mName;

        /// <summary>
        /// 按钮组控件
        /// </summary>
        public List<TMButton> WidgetList
        {
            get { return mWidgetList; }
        }

        /// <summary>
        /// 选择的索引
        /// </summary>
        public int SelectIndex
        {
            get { return mSelectIndex; }
            set { mSelectIndex = value; }
        }

		public TabContainer(string name, PrefabWidget widget, int size)
		{
			mSize = size;
			mWidget = widget;
			mName = name;
		}
		public void Init()
		{
			for (int i = 0; i < mSize; ++i)
			{
				// Buttons are named mName plus a zero-based index (name "tab", size 3 gives
				// tab0..tab2), while guide params use one-based tab1..tab3.
				var button = mWidget.GetWidgetByName(mName + i) as TMButton;
                Global.SetGuideParams(button, string.Format("tab{0}", i + 1));
				mWidgetList.Add(button);
				button.tag = i;
				// The click handler reads button.tag when the click happens, and each loop pass
				// captures its own button, so every click reports that tab's index.
				button.OnClick = () => SelectTab(button.tag);
                if (OnView != null)
                    OnView(i, mWidget);
			}
		}

        public void ClearList()
        {
            if (mWidgetList != null)
                mWidgetList.Clear();

            if (mPrefabWidgetList != null)
                mPrefabWidgetList.Clear();

            if (mRedList != null)
                mRedList.Clear();
        }
		public void InitPrefabWidget(string buttonWidgetName, Action<int, PrefabWidget> action, string redWidgetName = null,
            string[] butLiangImage = null, string[] butAnImage = null)
		{
			for (int i = 0; i < mSize; ++i)
			{
				var prefabWidget = mWidget.GetWidgetByName(mName + i) as PrefabWidget;
				var button = prefabWidget.GetWidgetByName(buttonWidgetName) as TMButton;
                Global.SetGuideParams(button, "tab" + (i + 1));
				mWidgetList.Add(button);
				mPrefabWidgetList.Add(prefabWidget);

                // Filling mRedList in the same loop keeps it index-aligned with the tabs, which
                // SelectRed relies on.
                if (redWidgetName != null)
                {
                    var redWidget = prefabWidget.GetWidgetByName(redWidgetName) as TMImage;
                    mRedList.Add(redWidget);
                }

                // The sprite arrays may be shorter than mSize, and tabs past their end keep the
                // sprite already on _Liang or _An.
                if (butLiangImage != null && i < butLiangImage.Length)
                {
                    var image = prefabWidget.GetWidgetByName("_Liang") as TMImage;
                    if(image != null)
                        image.SetSprite(butLiangImage[i]);
                }

                if (butAnImage != null && i < butAnImage.Length)
                {
                    var image = prefabWidget.GetWidgetByName("_An") as TMImage;
                    if(image != null)
                        image.SetSprite(butAnImage[i]);
                }

				button.tag = i;
				button.OnClick = () => SelectTab(button.tag);
				action(i, prefabWidget);
                if (OnView != null)
                    OnView(i, prefabWidget);
			}
		}

		public void InitRedPoint(string name)
		{
			for (int i = 0; i < mSize; ++i)
			{
				var button = mWidget.GetWidgetByName(mName + i) as TMButton;
                // Red dots are looked up as widgets under mWidget named name plus the same index.
                var redWidget = mWidget.GetWidgetByName(name + i) as TMImage;
				mWidgetList.Add(button);
                mRedList.Add(redWidget);
				button.tag = i;
				button.OnClick = () => SelectTab(button.tag);
                if (OnView != null)
                    OnView(i, mWidget);
			}
		}

		public void SelectRed(int index, bool isSelect)
		{
			var button = mRedList[index];
			button.SetVisibility(isSelect);
		}

        public bool IsAddCD = false;
        public float seconds = 0;
        public long nowTicks = 0;
        public DateTime dateTime = new DateTime();
        /// <summary>
        /// A positive value turns the cooldown on, and zero or a negative value turns it off.
        /// </summary>
        public void SetCDTime(float _seconds)
        {
            IsAddCD = _seconds > 0;
            seconds = _seconds;
        }
		public void SelectTab(int index,bool forceRefresh = false)
		{
            if (IsAddCD)
            {
                nowTicks = Global.GetCorrectDateTime().Ticks;
                // dateTime is the earliest time of the next allowed switch. The default DateTime
                // lets the first click pass. With seconds = 2, a click within 2 s of the last
                // accepted one shows a hint and is ignored. Clicking the current tab also restarts
                // the wait.
                if (!(dateTime.Ticks - nowTicks < 0))
                {
                    Super.HintMainText(Global.GetLang("STR_101543"));
                    return;
                }
                dateTime = Global.GetCorrectDateTime();
                dateTime = dateTime.AddSeconds(seconds);
            }
            
			// Computed before mSelectIndex is updated, so it is true only when the tab changes.
			bool isSelect = mSelectIndex != index;
			// Without forceRefresh, clicking the selected tab fires nothing. With it, that tab
			// gets a deselect and then a select.
			if (!forceRefresh)
			{
				if (mSelectIndex != index)
				{
					if (mSelectIndex != -1)
						OnTabRefresh(mSelectIndex, false);
					OnTabRefresh(index, true);
					mSelectIndex = index;
				}
			}
			else
			{
				if (mSelectIndex != -1)
					OnTabRefresh(mSelectIndex, false);
				OnTabRefresh(index, true);
				mSelectIndex = index;
			}
			// Fires only for tabs that have a prefab, so it applies after InitPrefabWidget. By
			// this point mSelectIndex already equals index.
			if (mPrefabWidgetList != null && mPrefabWidgetList.Count > 0 && index < mPrefabWidgetList.Count)
				Global.SafeRunAction(OnClickClickTab, mSelectIndex, mPrefabWidgetList[index], isSelect);
		}

		public void OnTabRefresh(int index, bool isSelect)
		{
			if (OnClickTab != null)
				OnClickTab(index, isSelect);
            // This indexes mPrefabWidgetList, so it depends on the prefab list filled by
            // InitPrefabWidget.
            if (OnWidgetClickTab != null)
                OnWidgetClickTab(index, mPrefabWidgetList[index], isSelect);
		}

		public void Refresh()
		{
			// Replays a deselect and then a select on the current tab, so listeners redraw it
			// without changing the selection.
			OnTabRefresh(mSelectIndex, false);
            OnTabRefresh(mSelectIndex, true);
		}
	}
}
