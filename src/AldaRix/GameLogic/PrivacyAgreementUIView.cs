/*
 * Shows a privacy agreement window whose layout depends on the platform, and fills its description
 * with three hyperlinks. A clicked link's text is looked up in PrivacyURL, and a web view opens
 * for a non-empty result. The confirm button writes a marker file and then closes the window,
 * while cancel only closes it. OnClose opens UpdateGameModule and calls InitGame.
 */
using System.IO;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX; 

namespace AldaRix.GameLogic
{
    public class PrivacyAgreementUIView : UIView
    {
        public int mLastClickLinkTime = 0; //上次点击超链接的时间，暂时没用
        private PrivacyURL _PrivacyURL;

        protected internal override void OnOpen(params object[] parameters)
        {
            string uiPath = "/Game/UI/CommonUI/UserPrivacy_Android";
            // Only the exact platform string "iOS" switches the layout; every other platform keeps
            // the Android layout.
            if (ZalbeRia.Application.platform == "iOS")
            {
                uiPath = "/Game/UI/CommonUI/UserPrivacy_IOS";
            }
            mMainWindow = LoadUI(uiPath);
            AddToViewport();
            // Created before InitComponent assigns the click handler, so link clicks find the
            // lookup non-null.
            _PrivacyURL = new PrivacyURL();
            InitComponent();
        }

        public void InitComponent()
        {
            var _QueDingButton = mMainWindow.GetWidgetByName("_QueDing_Btn") as TMButton;
            _QueDingButton.OnClick = () => {
                RecordPermissionAgreed();
                CloseWindow();
            };

            var _QuXiaoButton = mMainWindow.GetWidgetByName("_QuXiao_Btn") as TMButton;
            _QuXiaoButton.OnClick = () => { CloseWindow(); };

            var _MiaoShu_Text = mMainWindow.GetWidgetByName("_MiaoShu_Text") as TMRichTextBlock;
            _MiaoShu_Text.text = string.Format(Global.GetLang("Privacy_Agreement_Des"),
                ChatModule.GetHyperlinkStr("Contract", "Green", "Green", Global.GetLang("TX_Contract")),
                ChatModule.GetHyperlinkStr("Privacy_guide", "Green", "Green", Global.GetLang("TX_Privacy_Guide")),
                ChatModule.GetHyperlinkStr("Privacy_guide_children", "Green", "Green", Global.GetLang("TX_Privacy_Guide_Children")));
            _MiaoShu_Text.OnTextClick = OnClickPrivacyLinkText;
        }

        public void OnClickPrivacyLinkText(string text)
        {
            string url = "";
            if (_PrivacyURL != null)
            {
                // The clicked link text serves as the lookup key; if there is no lookup object,
                // url stays empty.
                url = _PrivacyURL.GetStringData(text);
            }
            Debug.LogError("devuser | OnClickPrivacyLinkText " + url);
            // An empty lookup result opens nothing.
            if (!string.IsNullOrEmpty(url))
            {
                ZalbeRia.SDKInterface.Instance.OpenWebView(url,
                    (int) ZalbeRia.SDKDefine.MLWebviewMLOpenType.MLWMOT_URL, false, true, "",
                    false);
            }
        }

        protected override void OnClose()
        {
            UpdateGameModule updateGameModule = ModuleManager.Instance.OpenUILogic<UpdateGameModule>();
            updateGameModule.InitGame();
        }

        public void RecordPermissionAgreed()
        {
            // Creating the directory first keeps FileMode.Create from failing on a missing folder.
            if (!Directory.Exists(ZalbeRia.Application.persistentDataPath))
                Directory.CreateDirectory(ZalbeRia.Application.persistentDataPath);
            string path = ZalbeRia.Application.persistentDataPath + "/PermissionAgreed";
            // An existing file counts as already agreed, so it is left untouched and its content
            // is not checked.
            if (!File.Exists(path))
            {
                using (var fileToSave = new StreamWriter(new FileStream(path, FileMode.Create)))
                {
                    fileToSave.Write("1");
                    fileToSave.Flush();
                }
            }
        }
    }
}
