/*
 * Builds one clickable row of an item's get-way list. The constructor loads the prefab, looks up
 * its button, icon, name and separator widgets by name, and wires the button to OnClickEvent. The
 * owner assigns OnClickEvent, calls SetData and then UpdateView, which copies the record's Image
 * and Name into the icon and name widgets. A setter does nothing when its widget lookup failed.
 */
using System;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class GoodsGetWayItemWidget
    {
        public const string UI_PATH_FILENAME = "/Game/UI/BagUI/GetWayTipsItem";

        /// <summary>
        /// Invoked by the button with the current data and false as the second argument; while it
        /// is null, a click does nothing.
        /// </summary>
        public Action<GoodsGetWayItemData, bool> OnClickEvent;
        /// <summary>
        /// Read when the button is clicked rather than when the handler is wired, so a later
        /// SetData changes what a click reports.
        /// </summary>
        public GoodsGetWayItemData mGoodsGetWayItemData;

        public TMButton mClickButton = null;
        public TMImage mIconImage = null;
        public TMTextBlock mNameTextBlock = null;
        public TMImage mSeparatorImage = null;
        public PrefabWidget mMainWindow = null;
        public PrefabWidget MainWindow
        {
            get
            {
                return mMainWindow;
            }
        }

        public GoodsGetWayItemWidget()
        {
            // If loading fails, every widget field stays null and the setters below become no-ops.
            mMainWindow = PrefabWidget.LoadUI(UI_PATH_FILENAME);
            if (mMainWindow != null)
            {
                mClickButton = mMainWindow.GetWidgetByName("_TMButton_Click") as TMButton;
                if (mClickButton != null)
                {
                    mClickButton.OnClick = () =>
                    {
                        if (OnClickEvent != null)
                        {
                            OnClickEvent(mGoodsGetWayItemData,false);
                        }
                    };
                }
                mIconImage = mMainWindow.GetWidgetByName("_TMImage_Icon") as TMImage;
                mNameTextBlock = mMainWindow.GetWidgetByName("_TMTextBlock_Name") as TMTextBlock;
                // This lookup name has no leading underscore, unlike the other three; each name
                // must match the prefab exactly or its field stays null.
                mSeparatorImage = mMainWindow.GetWidgetByName("TMImage_Separator") as TMImage;
            }
        }

        //设置数据
        public void SetData(GoodsGetWayItemData goodsGetWayItemData)
        {
            mGoodsGetWayItemData = goodsGetWayItemData;
        }

        //更新视图
        public void UpdateView()
        {
            // Without data nothing is refreshed, so the widgets keep whatever they showed before.
            if (mGoodsGetWayItemData != null)
            {
                SetIconImage(mGoodsGetWayItemData.goodsGetWayVO.Image);
                SetNameText(mGoodsGetWayItemData.goodsGetWayVO.Name);
            }
        }
        //////Image////////////////////////////
        public void SetIconImage(string path)
        {
            if (mIconImage != null)
            {
                mIconImage.SetSprite(path);
            }
        }
        //设置名字
        public void SetNameText(string name)
        {
            if (mNameTextBlock != null)
            {
                Global.SetText(mNameTextBlock, name);
            }
        }
        //设置分割线
        public void SetSeparatorImageActive(bool active)
        {
            if (mSeparatorImage != null)
            {
                mSeparatorImage.SetVisibility(active);
            }
        }
    }
}
