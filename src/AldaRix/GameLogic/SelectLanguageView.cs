/*
 * Opens a language picker, hides most of its language buttons, and wires each button to set the
 * asset group culture through MultiLangModule and close the window. Only the zh_tw, zh_hk and
 * close buttons stay visible. The en button is moved to the zh_tw button's slot and hidden, and
 * its handler sets the same zh-TW culture. Whether the close button works depends on the first
 * open parameter. GetLanguageList walks the engine localization folders to read each folder's
 * name.
 */
using System;
using PELLAREX;
using Server.Data;
using System.IO;
using AldaRix.GameFramework;
using ZalbeRia;
namespace AldaRix.GameLogic
{
    public class SelectLanguageView : UIView
    {
        public TMButton TMButton_zh_cn;
        public TMButton TMButton_zh_tw;
        public TMButton TMButton_zh_hk;
        public TMButton TMButton_ko;
        public TMButton TMButton_ja;
        public TMButton TMButton_vi;
        public TMButton TMButton_ru;
        public TMButton TMButton_en;
        public TMButton TMButton_th;
        public TMButton CloseButton;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/GameSetting/" + "SelectLanguageView", true, false);
            AddToViewport();

            // Defaults to false, so with no parameters the close button does nothing. When a
            // parameter is given, the first one is cast to bool.
            bool bClickOtherRegionClose = false;
            #region 参数解析
            if (parameters != null && parameters.Length > 0)
            {
                bClickOtherRegionClose = (bool)parameters[0];
            }
            #endregion
            TMButton_zh_cn = mMainWindow.GetWidgetByName("TMButton_zh_cn") as TMButton;
            TMButton_zh_cn.SetVisibility(false);
            TMButton_zh_tw = mMainWindow.GetWidgetByName("TMButton_zh_tw") as TMButton;
            TMButton_zh_hk = mMainWindow.GetWidgetByName("TMButton_zh_hk") as TMButton;
            TMButton_ko = mMainWindow.GetWidgetByName("TMButton_ko") as TMButton;
            TMButton_ko.SetVisibility(false);
            TMButton_ja = mMainWindow.GetWidgetByName("TMButton_ja") as TMButton;
            TMButton_ja.SetVisibility(false);
            TMButton_vi = mMainWindow.GetWidgetByName("TMButton_vi") as TMButton;
            TMButton_vi.SetVisibility(false);
            TMButton_ru = mMainWindow.GetWidgetByName("TMButton_ru") as TMButton;
            TMButton_ru.SetVisibility(false);
            TMButton_en = mMainWindow.GetWidgetByName("TMButton_en") as TMButton;
            // The en button takes the zh_tw button's slot position, so if it is made visible it
            // sits where zh_tw is.
            TMButton_en.slotPosition = TMButton_zh_tw.slotPosition;
            TMButton_en.SetVisibility(false);
            TMButton_th = mMainWindow.GetWidgetByName("TMButton_th") as TMButton;
            TMButton_th.SetVisibility(false);
            CloseButton = mMainWindow.GetWidgetByName("CloseButton") as TMButton;

            // Each handler passes a fixed culture code to SetAssetGroupCulture before closing, so
            // the culture has already changed when the window closes.
            TMButton_zh_cn.OnClick = () =>
            {
                MultiLangModule.Instance.SetAssetGroupCulture("zh");
                CloseWindow();
            };
            TMButton_zh_tw.OnClick = () =>
            {
                MultiLangModule.Instance.SetAssetGroupCulture("zh-TW");
                CloseWindow();
            };
            TMButton_zh_hk.OnClick = () =>
            {
                MultiLangModule.Instance.SetAssetGroupCulture("zh-HK");
                CloseWindow();
            };
            TMButton_ko.OnClick = () =>
            {
                MultiLangModule.Instance.SetAssetGroupCulture("ko");
                CloseWindow();
            };
            TMButton_ja.OnClick = () =>
            {
                MultiLangModule.Instance.SetAssetGroupCulture("ja");
                CloseWindow();
            };
            TMButton_vi.OnClick = () =>
            {
                MultiLangModule.Instance.SetAssetGroupCulture("vi");
                CloseWindow();
            };
            TMButton_en.OnClick = () =>
            {
                MultiLangModule.Instance.SetAssetGroupCulture("zh-TW");
                CloseWindow();
            };
            TMButton_ru.OnClick = () =>
            {
                MultiLangModule.Instance.SetAssetGroupCulture("ru");
                CloseWindow();
            };
            TMButton_th.OnClick = () =>
            {
                MultiLangModule.Instance.SetAssetGroupCulture("th");
                CloseWindow();
            };
            // The closure reads bClickOtherRegionClose as set at open time. When it is false, the
            // click is ignored and the window stays open.
            CloseButton.OnClick = () =>
            {
                if (bClickOtherRegionClose == true)
                {
                    CloseWindow();
                }
            };

        }
        /// <summary>
        /// Lists the subfolders of Localization/Engine under the content path. Each folder name is
        /// the text after the last backslash. For example, "C:\Content\Localization\Engine\ja"
        /// gives startIndex at the last backslash plus one, so folderName is "ja".
        /// </summary>
        public void GetLanguageList()
        { 
            string directoryName = Paths.ContentPath + "Localization/Engine/";
            // GetDirectories throws if the Localization/Engine folder does not exist under the
            // content path.
            DirectoryInfo TheFolder = new DirectoryInfo(directoryName);
            //遍历文件夹
            DirectoryInfo[] Folders = TheFolder.GetDirectories();
            foreach (DirectoryInfo NextFolder in Folders)
            {
                // If a full name holds no backslash, LastIndexOf returns -1, so startIndex becomes
                // 0 and folderName is the whole path. This happens with paths that use only
                // forward slashes.
                int startIndex = NextFolder.FullName.LastIndexOf("\\") + 1;
                int strIndex = NextFolder.FullName.Length - startIndex;
                string folderName = NextFolder.FullName.Substring(startIndex, strIndex);
            }
        }
    }
}
