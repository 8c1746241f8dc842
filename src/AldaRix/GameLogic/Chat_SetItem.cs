/*
 * Wraps one item widget, either loaded from its prefab or passed in, and caches a button, two
 * images and two text blocks found by name. Both text blocks hold the same name, and SetSelect
 * switches which one shows, so selection changes how the name looks but not what it says. OnClick
 * forwards to the cached button, so the constructor's lookups must all succeed before it or
 * SetSelect is used.
 */
using System;


using PELLAREX;

namespace AldaRix.GameLogic
{
    public class Chat_SetItem
    {
        public TMButton mSubTabButton;
        public TMImage mSelectImage;
        public TMImage mTMImage_Select;
        public TextBlock mNameTextBlock;
        public TextBlock mNameTextBlock1;
    
        /// <summary>
        /// 组件类
        /// </summary>
        public PELLAREX.PrefabWidget mChat_SetItem;
        /// 组件类
        public PELLAREX.PrefabWidget PrefabWidget_Chat_SetItem
        {
            get { return mChat_SetItem; }
            set { mChat_SetItem = value; }
        }

        /// <summary>
        /// Replaces rather than adds to mSubTabButton's handler, because the setter assigns
        /// directly.
        /// </summary>
        public System.Action OnClick
        {
            get { return mSubTabButton.OnClick; }
            set { mSubTabButton.OnClick = value; }
        }

        /// <summary>
        /// Stored only for callers; nothing in this class reads it.
        /// </summary>
        public int mIndex;


        public int Index
        {
            get { return mIndex; }
            set { mIndex = value; }
        }



        /// <summary>
        /// Name goes into both text blocks so either one can be shown without rewriting text when
        /// selection changes.
        /// </summary>
        public Chat_SetItem(string Name)
        {
            mChat_SetItem = PrefabWidget.LoadUI("/Game/UI/Chat/Chat_SetItem");
            mSubTabButton = mChat_SetItem.GetWidgetByName("_SubTabButton") as TMButton;
            mSelectImage = mChat_SetItem.GetWidgetByName("_SelectImage") as TMImage;
            mTMImage_Select = mChat_SetItem.GetWidgetByName("_TMImage_Select") as TMImage;
            mNameTextBlock = mChat_SetItem.GetWidgetByName("_NameTextBlock") as TextBlock;
            mNameTextBlock1 = mChat_SetItem.GetWidgetByName("_NameTextBlock1") as TextBlock;
            mNameTextBlock.text = Name;
            mNameTextBlock1.text = Name;
        }


        /// <summary>
        /// Unlike the widget-taking constructor of Chat_BiaoQingItem, this one also writes Name
        /// into both labels.
        /// </summary>
        public Chat_SetItem(PELLAREX.PrefabWidget ItemWidget,string Name)
        {
            mChat_SetItem = ItemWidget;
            mSubTabButton = mChat_SetItem.GetWidgetByName("_SubTabButton") as TMButton;
            mSelectImage = mChat_SetItem.GetWidgetByName("_SelectImage") as TMImage;
            mTMImage_Select = mChat_SetItem.GetWidgetByName("_TMImage_Select") as TMImage;
            mNameTextBlock = mChat_SetItem.GetWidgetByName("_NameTextBlock") as TextBlock;
            mNameTextBlock1 = mChat_SetItem.GetWidgetByName("_NameTextBlock1") as TextBlock;
            mNameTextBlock.text = Name;
            mNameTextBlock1.text = Name;
        }

        /// <summary>
        /// With Select true, mNameTextBlock1 shows and mNameTextBlock, mSelectImage and
        /// mTMImage_Select are collapsed. With false, mNameTextBlock1 is collapsed and the other
        /// three show.
        /// </summary>
        public void SetSelect(bool Select)
        {

            mNameTextBlock1.Visibility = Select ? UIVisibility.Visible : UIVisibility.Collapsed;
            mNameTextBlock.Visibility = Select ? UIVisibility.Collapsed: UIVisibility.Visible;
            mSelectImage.Visibility = Select ? UIVisibility.Collapsed : UIVisibility.Visible;
            mTMImage_Select.Visibility = Select ? UIVisibility.Collapsed : UIVisibility.Visible;

        }


    }



}
