/*
 * Binds four share buttons found by name in an existing window and sends each click to the
 * supplied callback as a channel string and a number; when MultiLangModule.IsHaiwai is true, only
 * mTMButton stays visible. The static helpers build a QR-code resource path from
 * MultiLangModule.ResourceVersion and a share file name that contains the corrected local time.
 */
using AldaRix.GameFramework;
using System;

namespace AldaRix.GameLogic
{
    public class ShareItem
    {
        public PELLAREX.TMButton mTMButton_qq = null;
        public PELLAREX.TMButton mTMButton_fb = null;
        public PELLAREX.TMButton mTMButton_3;
        public PELLAREX.TMButton mTMButton;
        Action<string, int> ClickAction;

        public ShareItem(PELLAREX.PrefabWidget mMainWindow, Action<string, int> InClickAction)
        {
            mTMButton_qq = mMainWindow.GetWidgetByName("_TMButton_qq") as PELLAREX.TMButton;
            mTMButton_fb = mMainWindow.GetWidgetByName("_TMButton_fb") as PELLAREX.TMButton;
            mTMButton_3 = mMainWindow.GetWidgetByName("_TMButton_3") as PELLAREX.TMButton;
            mTMButton = mMainWindow.GetWidgetByName("_TMButton") as PELLAREX.TMButton;
            mTMButton_qq.OnClick = mTMButton_qqOnClick;
            mTMButton_fb.OnClick = mTMButton_PYQOnClick;
            mTMButton_3.OnClick = mTMButton_KJOnClick;
            mTMButton.OnClick = mTMButton_WXnClick;
            if (MultiLangModule.IsHaiwai)
            {
                this.mTMButton.SetVisibility(true, false, true);
                this.mTMButton_qq.SetVisibility(false, false, true);
                this.mTMButton_fb.SetVisibility(false, false, true);
                this.mTMButton_3.SetVisibility(false, false, true);
            }

            // The handlers call ClickAction directly, so InClickAction must not be null.
            this.ClickAction = InClickAction;
        }

        /// <summary>
        /// All four handlers pass the same channel string and differ only in the number: 2 for
        /// mTMButton and mTMButton_qq, 1 for mTMButton_3 and mTMButton_fb.
        /// </summary>
        public void mTMButton_WXnClick()
        {
            ClickAction("Facebook", 2);
        }

        public void mTMButton_KJOnClick()
        {
            ClickAction("Facebook", 1);
        }

        public void mTMButton_PYQOnClick()
        {
            ClickAction("Facebook", 1);
        }

        public void mTMButton_qqOnClick()
        {
            ClickAction("Facebook", 2);
        }

        public static string GetQRcodePath()
        {
            return "/Game/L10N/zh-TW/UI/Atlas/0_" + MultiLangModule.ResourceVersion + "/Feature_Image/ErWeiMa";
        }

        public static string GetSharePath(string Channel)
        {
            // For channel "X", this gives "Share/X", then the time value as a string, then ".jpg",
            // with no separator between channel and time.
            return "Share/" + Channel + AldaRix.GameFramework.TimeManager.GetCorrectLocalTime() + ".jpg";
        }
    }
}
