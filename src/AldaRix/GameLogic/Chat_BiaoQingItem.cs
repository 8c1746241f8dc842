/*
 * Wraps one item widget, either freshly loaded from its prefab or handed in already built, and
 * caches four named child widgets from it. The name lookups are done once in the constructor, so
 * later calls such as OnClick and SetSelect depend on every lookup having found a widget of the
 * expected type.
 */
using System;


using PELLAREX;

namespace AldaRix.GameLogic
{
    public class Chat_BiaoQingItem
    {
        public PELLAREX.TMImage mTMImage_Icon;
        public PELLAREX.TMTextBlock mTMTextBlock_name;
        public PELLAREX.TMImage mTMImage_XuanZhong;
        public PELLAREX.TMButton mTMButton_Di;


        public PELLAREX.PrefabWidget mChat_BiaoQingItem;
        public PELLAREX.PrefabWidget PrefabWidget_Chat_BiaoQingItem
        {
            get { return mChat_BiaoQingItem; }
            set { mChat_BiaoQingItem = value; }
        }


        public int mIndex;

        public int Index
        {
            get { return mIndex; }
            set { mIndex = value; }
        }



        /// <summary>
        /// Reads and writes straight through to mTMButton_Di's handler, so assigning here replaces
        /// any handler already on the button rather than adding to it.
        /// </summary>
        public System.Action OnClick
        {
            get { return mTMButton_Di.OnClick; }
            set { mTMButton_Di.OnClick = value; }
        }




        /// <summary>
        /// Each lookup uses "as", so a child that is missing or of another type leaves its field
        /// null and the next use of it throws. Path becomes the icon's sprite name and Name becomes
        /// the label text.
        /// </summary>
        public Chat_BiaoQingItem(string Name, string Path)
        {
            mChat_BiaoQingItem = PrefabWidget.LoadUI("/Game/UI/Chat/Chat_BiaoQingItem");
            mTMImage_Icon = mChat_BiaoQingItem.GetWidgetByName("_TMImage_Icon") as PELLAREX.TMImage;
            mTMTextBlock_name = mChat_BiaoQingItem.GetWidgetByName("_TMTextBlock_name") as PELLAREX.TMTextBlock;
            mTMImage_XuanZhong = mChat_BiaoQingItem.GetWidgetByName("_TMImage_XuanZhong") as PELLAREX.TMImage;
            mTMButton_Di = mChat_BiaoQingItem.GetWidgetByName("_TMButton_Di") as PELLAREX.TMButton;
            mTMImage_Icon.spriteName = Path;
            mTMTextBlock_name.text = Name;
        }


        /// <summary>
        /// Only the lookups are done here; icon and label keep whatever the passed widget already
        /// shows.
        /// </summary>
        public Chat_BiaoQingItem(PELLAREX.PrefabWidget ItemWidget)
        {
            mChat_BiaoQingItem = ItemWidget;
            mTMImage_Icon = mChat_BiaoQingItem.GetWidgetByName("_TMImage_Icon") as PELLAREX.TMImage;
            mTMTextBlock_name = mChat_BiaoQingItem.GetWidgetByName("_TMTextBlock_name") as PELLAREX.TMTextBlock;
            mTMImage_XuanZhong = mChat_BiaoQingItem.GetWidgetByName("_TMImage_XuanZhong") as PELLAREX.TMImage;
            mTMButton_Di = mChat_BiaoQingItem.GetWidgetByName("_TMButton_Di") as PELLAREX.TMButton;
        }


        /// <summary>
        /// True makes mTMImage_XuanZhong Visible; false sets it to Collapsed.
        /// </summary>
        public void SetSelect(bool Select)
        {
            mTMImage_XuanZhong.Visibility = Select ? UIVisibility.Visible : UIVisibility.Collapsed;
        }




    }



}
