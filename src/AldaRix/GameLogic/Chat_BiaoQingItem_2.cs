/*
 * Wraps one item widget of a chat UI prefab, either by loading the prefab from its path or by
 * adopting a widget the caller already has, and caches four child widgets found by name. Callers
 * attach a click handler through OnClick and mark selection with SetSelect, which shows or hides
 * the highlight image and retints the icon.
 */
using System;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class Chat_BiaoQingItem_2
    {
        public TMButton mTMButton_Di;
        public TMImage mTMImage_Icon;
        public TMTextBlock mTMTextBlock_name;
        public TMImage mTMImage_XuanZhong;
        public PrefabWidget mChat_BiaoQingItem_2;
        public bool IsSmall = false;
        public int mIndex = 0;
        public int mTag = 0;

        public PrefabWidget PrefabWidget_Chat_BiaoQingItem_2
        {
            get { return mChat_BiaoQingItem_2; }
            set { mChat_BiaoQingItem_2 = value; }
        }
        /// <summary>
        /// Holds no delegate of its own: reads and writes go straight to the button, so they throw
        /// if its lookup or cast returned null.
        /// </summary>
        public Action OnClick
        {
            get { return mTMButton_Di.OnClick; }
            set { mTMButton_Di.OnClick = value; }
        }
        public int Index
        {
            get { return mIndex; }
            set { mIndex = value; }
        }
        public int Tag
        {
            get { return mTag; }
            set { mTag = value; }
        }
        #region 初始化
        public Chat_BiaoQingItem_2()
        {
            mChat_BiaoQingItem_2 = PrefabWidget.LoadUI("/Game/UI/Chat/Chat_BiaoQingItem_2", false, false);
            mTMButton_Di = mChat_BiaoQingItem_2.GetWidgetByName("_TMButton_Di") as TMButton;
            mTMImage_Icon = mChat_BiaoQingItem_2.GetWidgetByName("_TMImage_Icon") as TMImage;
            mTMTextBlock_name = mChat_BiaoQingItem_2.GetWidgetByName("_TMTextBlock_name") as TMTextBlock;
            mTMImage_XuanZhong = mChat_BiaoQingItem_2.GetWidgetByName("_TMImage_XuanZhong") as TMImage;
        }
        /// <summary>
        /// Runs the same lookups on a caller-supplied widget, so that widget must contain children
        /// with these exact names.
        /// </summary>
        public Chat_BiaoQingItem_2(PrefabWidget ItemWidget)
        {
            mChat_BiaoQingItem_2 = ItemWidget;
            mTMButton_Di = mChat_BiaoQingItem_2.GetWidgetByName("_TMButton_Di") as TMButton;
            mTMImage_Icon = mChat_BiaoQingItem_2.GetWidgetByName("_TMImage_Icon") as TMImage;
            mTMTextBlock_name = mChat_BiaoQingItem_2.GetWidgetByName("_TMTextBlock_name") as TMTextBlock;
            mTMImage_XuanZhong = mChat_BiaoQingItem_2.GetWidgetByName("_TMImage_XuanZhong") as TMImage;
        }
        public void SetSelect(bool Select)
        {
            mTMImage_XuanZhong.Visibility = Select == false ? UIVisibility.Hidden : UIVisibility.Visible;
            if (Select)
            {
                mTMImage_Icon.color = new Color(1f, 1f, 1f, 1f);
            }
            else
            {
                // Unselected icons get a fixed tint below full brightness with alpha kept at 1,
                // while selected ones go back to plain white.
                mTMImage_Icon.color = new Color(0.4980392f, 0.5686275f, 0.6470588f, 1);
            }
        }
        public void SetLable(string Lable)
        {
            // Changes only the icon's sprite name; the name text block is left as it is.
            mTMImage_Icon.spriteName = Lable;
        }
        #endregion
    }
}
