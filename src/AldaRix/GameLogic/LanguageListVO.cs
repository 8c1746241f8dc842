/*
 * Describes each supported language from an XML row: its ID, package name, privacy and contract
 * text, privacy popup switches and CDN image list. The static methods match the current language
 * to a row, list the language packages that can be used, and choose a default package.
 */
using System.Collections.Generic;
using System.Text;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class LanguageListVO : TableVO
    {
        /// <summary>
        /// The source XML is kept so GetLangStr can read any attribute later by name.
        /// </summary>
        public XElement xml;
        public string LanguageID;
        public string LanguageShow;
        public string Pak;
        public string Privacy_guide;
        public string Contract;
        /// <summary>
        /// The three switches default to true and only change when Switch has exactly three "|"
        /// parts.
        /// </summary>
        public bool ShowPrivacyView = true;
        public bool ShowPrivacyDisagreeButton = true;
        public bool ShowPrivacyCloseButton = true;
        public string[] CDNimages;

        public override void CopyFrom(XElement xml)
        {
            this.xml = xml;
            base.CopyFrom(xml);
            LanguageID = xml.GetAttributeStr("LanguageID");
            LanguageShow = xml.GetAttributeStr("LanguageShow");
            Pak = xml.GetAttributeStr("Pak");
            Privacy_guide = xml.GetAttributeStr("Privacy_guide");
            Contract = xml.GetAttributeStr("Contract");

            string[] switchSplit = xml.GetAttributeStr("Switch").Split('|');
            if (switchSplit.Length == 3)
            {
                // Only "1" turns a switch on. For example, "1|0|1" shows the popup and the close
                // button but hides the disagree button.
                ShowPrivacyView = switchSplit[0] == "1";//-是否显示隐私弹窗界面
                ShowPrivacyDisagreeButton = switchSplit[1] == "1";//-是否显示不同意隐私协议按钮
                ShowPrivacyCloseButton = switchSplit[2] == "1";//-是否显示关闭界面按钮
            }
            // Split on '|'; one image entry per part.
            CDNimages = xml.GetAttributeStr("CDNimage").Split('|');
        }

        public string GetLangStr(string key)
        {
            // Reads any attribute of the stored row by name.
            return xml.GetAttributeStr(key);
        }

        public static LanguageListVO GetCurrentVO()
        {
            string lang = MultiLangModule.Instance.CurrentLanguge;//区分为zh-cn繁体
            // Keeps the part before the first '_' and lowercases it. For example, "ZH_x" becomes
            // "zh", which is then compared with LanguageID.
            lang = lang.Split('_')[0].ToLower();//普通繁体区分判断
            return GetVO(lang);
        }

        public static LanguageListVO GetVO(string lang)
        {
            Debug.LogError("alex2 LanguageListVO : " + lang);
            List<LanguageListVO> voList = ConfigVO<LanguageListVO>.Instance.GetDataList();
            for (int i = 0; i < voList.Count; i++)
            {
                // The comparison is exact, so LanguageID values must be lowercase to ever match.
                if (voList[i].LanguageID == lang)
                {
                    return voList[i];
                }
            }

            // With no match, the first row is returned; the result is null only when the table is
            // empty.
            if (voList.Count > 0)
            {
                Debug.LogError("alex2 LanguageListVO NORESULT : " + voList[0].Pak);
                return voList[0];
            }
            return null;
        }

        //得到可用语言列表，Pak的名字
        public static List<string> GetUsableLanguages()
        {
            List<string> pakList = new List<string>();
            // In the editor, every configured Pak is listed and the remote index file is not read.
            if (Application.cachedIsEditor)
            {
                List<LanguageListVO> voList1 = ConfigVO<LanguageListVO>.Instance.GetDataList();
                for (int i = 0; i < voList1.Count; i++)
                {
                    pakList.Add(voList1[i].Pak);

                }
                return pakList;
            }

            // On devices, the list comes from Remoteindex.xml in the streaming assets folder. An
            // empty or missing file gives an empty list.
            StringBuilder indexPath = new StringBuilder(Application.streamingAssetsPath).Append("/Remoteindex.xml");
            string content = AssetManager.LoadTextFromFile(indexPath.ToString());

            if (!string.IsNullOrEmpty(content))
            {
                XElement xml = XmlParser.Parse(content);

                List<XElement> verList = xml.ElementsList("Version");
                for (int i = 0; i < verList.Count; i++)
                {
                    if (!verList[i].HasAttribute()) continue;
                    string att = verList[i].Attribute("Name").value;
                    // Only Version elements named "optional" add packages.
                    if (att == "optional")//除core外都是可选包
                    {
                        List<XElement> fileList = verList[i].ElementsList("File");
                        // A missing File list ends the whole scan, not just this Version.
                        if (fileList == null) break;
                        for (int k = 0; k < fileList.Count; k++)
                        {
                            if (!fileList[k].HasAttribute()) continue;
                            // Cuts the name at its first '.' and removes the platform suffixes.
                            // For example, "Opt_xx-IOS.pak" becomes "Opt_xx".
                            string name = fileList[k].GetAttributeStr("DownloadName").Split('.')[0].Replace("-IOS","").Replace("-Android_ASTC", "");

                            pakList.Add(name);

                        }
                    }
                }
            }
            return pakList;
        }

        //得到默认的Pak
        public static string GetDefaultLanguagePak()
        {
            List<string> pakList = GetUsableLanguages();
            // With no usable packages, the fixed fallback "Opt_en" is returned.
            if (pakList == null || pakList.Count == 0)
            {
                Debug.LogError("alex2 GetDefaultLanguagePak 0");
                return "Opt_en";
            }

            // A single available package is used regardless of the current language.
            if (pakList.Count == 1)
            {
                return pakList[0];
            }

            // Otherwise the current language row's Pak is returned if it is available, and
            // "Opt_en" if not.
            string lang = GetCurrentVO().Pak;
            for (int i = 0; i < pakList.Count; i++)
            {
                Debug.LogError("alex2 GetDefaultLanguagePak : " + pakList.Count + "|" + pakList[i]);
                if (pakList[i] == lang)
                {
                    return lang;
                }
            }
            return "Opt_en";
        }

        public static string[] GetCurCDNImages() {
            // Uses the row chosen by GetCurrentVO, which is the first row when the language has no
            // match.
            return GetCurrentVO().CDNimages;
        }


        /// <summary>
        /// Maps "en-001" to "en" and "zh-CN" to "zh"; any other value is returned unchanged.
        /// </summary>
        public static string GetInitialCulture(string val)
        {
            if (val == "en-001") return "en";
            else if (val == "zh-CN") return "zh"; //china cn
            else return val;
        }
    }
}
