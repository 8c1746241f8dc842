/*
 * Resolves localisation keys to text, turns delimited server messages into localised sentences,
 * and stores the chosen language in files, alongside log e-mail, review-reward, gift-code and
 * language-change packets. LoadMultiLangConfig fills the source tables for the current language:
 * the GM table always, then either XML straight into the string caches or flat-buffer records into
 * LangDict and LangConfigDict. GetLang and GetLangConfig read through the static caches and fill
 * them on demand, and FormatServerInfoMsg and FormatSubString build their results from
 * GetLangConfig lookups. The current language is read from its cache file on every access, so it
 * must be saved before the load, because every load path is built from it. InternalOpen replaces
 * the delimiter characters with configured values, so messages parsed before it runs use the
 * defaults.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using AldaRix.Network;
    using Server;
    using Server.Data;
    using Server.Tools;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Mail;
    using System.Text;
    using ZalbeRia;
    using ZalbeRia.MSDK;

    /// <summary>
    /// A single shared instance is reached through Instance; InternalOpen and InternalClose attach
    /// and detach its event handlers, while the lookup tables are static and shared by all callers.
    /// </summary>
    public class MultiLangModule : LogicModuleBase
    {
        /// <summary>
        /// Backing field for Instance, created on first access.
        /// </summary>
        public static MultiLangModule _instance;
        /// <summary>
        /// Opens a nested message inside a server string; InternalOpen overwrites it from config
        /// and keeps this default when the config value is 0.
        /// </summary>
        public static char mMailSplitLeftChar = '\x0004';
        /// <summary>
        /// Closes a nested message; it is handled like the left delimiter, with its own config key
        /// and default.
        /// </summary>
        public static char mMailSplitRightChar = '\x0002';
        /// <summary>
        /// Separates a message key from its arguments and the arguments from each other; unlike the
        /// other two delimiters it is fixed.
        /// </summary>
        public const char mMailSplitChar = '\x007f';
        /// <summary>
        /// Prefix used only by GetLabelConfigPath; the other paths are passed on relative to the
        /// localisation folder.
        /// </summary>
        public string mFixLangPath = Paths.ContentPath;
        /// <summary>
        /// Plain-text file holding the selected language code; the CacheLanguage accessors read and
        /// write it.
        /// </summary>
        public static string mCacheLangPath = (Application.persistentDataPath + "/CacheLang/CacheLang.txt");
        /// <summary>
        /// Lookup cache for Lang keys: GetLang fills it from LangDict on a miss, and the XML path
        /// in LoadMultiLangConfig fills it directly.
        /// </summary>
        public static Dictionary<string, string> mMultiLangDic = new Dictionary<string, string>();
        /// <summary>
        /// Same cache role as mMultiLangDic, but for StrConfig_ keys served by GetLangConfig.
        /// </summary>
        public static Dictionary<string, string> mLangConfigDic = new Dictionary<string, string>();
        /// <summary>
        /// Text from GMLang.xml keyed by STR_ keys, read only by GetLang_GM.
        /// </summary>
        public static Dictionary<string, string> mMultiLangDic_GM = new Dictionary<string, string>();
        // Number of the atlas folder (Atlas/0_20) the UI paths point at.
        public static int ResourceVersion = 20;
        /// <summary>
        /// Inclusive numeric range of GM keys, taken from the first and last entries of the GM XML
        /// in file order, e.g. STR_100 first and STR_250 last gives 100..250.
        /// </summary>
        public static int GMStartIndex = 0;
        public static int GMEndIndex = 0;
        /// <summary>
        /// Flat-buffer records from Lang.flat keyed by their Key; InitLangDict clears and refills
        /// it.
        /// </summary>
        public static Dictionary<string, MultiLangFlatVO> LangDict = new Dictionary<string, MultiLangFlatVO>();
        public static Dictionary<string, LangConfigFlatVO> LangConfigDict = new Dictionary<string, LangConfigFlatVO>();
        public FuBenLeaveMenu CurrentFuBenLeaveMenu = null;
        /// <summary>
        /// Path of the flat file currently open for LangConfigDict, kept so the next
        /// InitLangConfigDic can release that stream before opening a new one.
        /// </summary>
        public string langConfigPath;
        /// <summary>
        /// Same role as langConfigPath, for the Lang.flat stream behind LangDict.
        /// </summary>
        public string langPath;

        public MultiLangModule()
        {
            // IsHaiwai has a private setter and is set here, so it becomes true once Instance is
            // first created.
            IsHaiwai = true;
        }

        public static Dictionary<string, string> MultiLangDic
        {
            get { return mMultiLangDic; }
        }
        public static Dictionary<string, string> LangConfigDic
        {
            get { return mLangConfigDic; }
        }

        /// <summary>
        /// When true, LoadMultiLangConfig reads the XML tables straight into the caches instead of
        /// loading the flat files.
        /// </summary>
        public static bool IsKorea { get; private set; }
        public static bool IsHaiwai { get; private set; }

        // 缓存语言集
        public static string mCacheGroupLangPath = (Application.persistentDataPath + "/CacheLang/CacheGroupLang.txt");
        public static string CacheSoundGroup = "zh-HK";


        //记录缓存的语言
        public static string CacheLanguage
        {
            // Each access reads the cache file again, and no copy is kept in memory; a missing
            // file yields the built-in default from GetCacheLanguage.
            get 
            {
                return GetCacheLanguage();
            }
            // Writes through to the file at once, creating its folder if needed.
            set
            {
                SaveCacheLanguage(value);
            }
        }

        public static string CacheGroupLanguage
        {
            // Returns an empty string when no group file exists, and SetAssetGroupCulture treats
            // that as not yet chosen.
            get
            {
                return GetCacheGroupLanguage();
            }
            set
            {
                SaveCacheGroupLanguage(value);
            }
        }

        /// <summary>
        /// 当前使用的语言
        /// </summary>
        public string CurrentLanguge
        {
            // Same value as CacheLanguage, so it survives restarts and matches the file contents.
            get
            {
                return CacheLanguage;
            }
            set
            {
                // The value is saved before the engine localisation is switched, so reads made
                // during the switch already see the new code.
                CacheLanguage = value;
                Application.Internal_SetLocalization(value);
            }
        }

        public void SetAssetGroupCulture(string CultureName = "")
        {
            // An empty argument means reuse the stored group culture; a non-empty one is saved
            // first. E.g. SetAssetGroupCulture("ja") writes "ja", and a later
            // SetAssetGroupCulture() reads it back.
            if (string.IsNullOrEmpty(CultureName))
            {
                CultureName = CacheGroupLanguage;
            }
            else
            {
                CacheGroupLanguage = CultureName;
            }
            // With no argument and no stored group, the current language is used and saved. E.g.
            // on a first run with current language "en", the group becomes "en" and is written to
            // the file.
            if (string.IsNullOrEmpty(CultureName))
            {
                CultureName = CurrentLanguge;
                CacheGroupLanguage = CultureName;
            }
            DebugLog("SetAssetGroupCulture  " + CultureName);
            // Only the "AtomSoundGroup" asset group is switched.
            Application.Internal_SetAssetGroupCulture("AtomSoundGroup", CultureName);
        }

        public static LanguageListVO curLangVO = null;
        public static LanguageListVO CurLangVO
        {
            get
            {
                // Fetched on first use and kept; this class never clears curLangVO, so it keeps
                // the first value it got.
                if (curLangVO== null)
                {
                    curLangVO = LanguageListVO.GetCurrentVO();
                }
                return curLangVO;
            }
        }

        /// <summary>
        /// Result codes returned by the server for gift-code redemption; CMD_SPR_GIFTDUIHUAN prints
        /// the member name next to the number, and codes with no member print as the bare number.
        /// </summary>
        public enum EGiftCodeState
        {
            /// <summary>
            /// 区服不匹配
            /// </summary>
            EZone = -18,
            /// <summary>
            /// 时间到期
            /// </summary>
            ETime = -17,
            /// <summary>
            /// 渠道不匹配
            /// </summary>
            EChannel = -16,
            /// <summary>
            /// 平台不匹配
            /// </summary>
            EPlatform = -15,
            /// <summary>
            /// 使用次数已达上限
            /// </summary>
            EUseCount = -14,
            /// <summary>
            /// 该礼包码已失效
            /// </summary>
            ECodeIsUsed = -12,
            /// <summary>
            /// 该礼包码不存在
            /// </summary>
            ECodeIsNull = -11,
            /// <summary>
            /// 该礼包码错误
            /// </summary>
            ECodeWrong = -10,
            ECodeNo = -5,
            EIsCheck = -4,
            EServer = -3,
            ENoOpen = -2,
            Fail = -1,
            Default = 0,
            Success = 1,
            Mail = 2,
        }


        protected internal override void InternalOpen(params object[] argument)
        {
            // A config value of 0 leaves the character at '\0', which the next line swaps for the
            // default.
            mMailSplitLeftChar = (char)UnifiedConfig.SpecialPara.GetIntData("LanguagesStrBegin");
            mMailSplitLeftChar = (mMailSplitLeftChar == '\0') ? '\x0004' : mMailSplitLeftChar;

            mMailSplitRightChar = (char)UnifiedConfig.SpecialPara.GetIntData("LanguagesStrEnd");
            mMailSplitRightChar = (mMailSplitRightChar == '\0') ? '\x0002' : mMailSplitRightChar;

            // InternalClose removes these same two event/handler pairs, so the two lists must stay
            // matched.
            UIEventCenter.Instance.RegisterObserver(EventType.OnHeroAttrChanged, OnLevelUp);
            UIEventCenter.Instance.RegisterObserver(EventType.CompleteTask, OnTaskComplete);
        }

        protected override void InternalClose()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.OnHeroAttrChanged, OnLevelUp);
            UIEventCenter.Instance.UnRegisterObserver(EventType.CompleteTask, OnTaskComplete);
        }


         // 取词接口 Begin <<<<<<<<<<<<<<<

        /// <summary>
        /// 取词
        /// </summary>
        /// <param name="key">词缀</param>
        /// <returns>本地词缀</returns>
        public static string GetLang(string key)
        {

            string value;

            // The cache is checked first; on a miss the flat record's Content is cached so the
            // next lookup skips LangDict. A key found in neither is returned unchanged, so
            // untranslated keys appear as their key text.
            if (mMultiLangDic.TryGetValue(key, out value))
            {
                return value;
            }
            else
            {
                MultiLangFlatVO vo;
                if (LangDict != null && LangDict.TryGetValue(key, out vo))
                {
                    // 缓存字符串
                    mMultiLangDic[key] = vo.Content;
                    return vo.Content;
                }
                return key;
            }
        }

        /// <summary>
        /// 取配置词
        /// </summary>
        /// <param name="key">词缀</param>
        /// <returns>本地词缀</returns>
        public static string GetLangConfig(string key)
        {
            // Only keys starting with "StrConfig_" are looked up; anything else, including null or
            // empty, comes back unchanged.
            if (!string.IsNullOrEmpty(key) && key.StartsWith("StrConfig_"))
            {
                string value;

                if (mLangConfigDic.TryGetValue(key, out value))
                {
                    return value;
                }

                LangConfigFlatVO vo;
                // On a cache miss the Content of the flat record is cached, as in GetLang.
                if (LangConfigDict != null && LangConfigDict.TryGetValue(key, out vo))
                {
                    // 缓存字符串
                    mLangConfigDic[key] = vo.Content;
                    return vo.Content;
                }
            }
            return key;
        }


        /// <summary>
        ///GM专用取词接口
        /// </summary>
        /// <param name="content">内容</param>
        /// <returns>本地词缀</returns>
        public static string GetLang_GM(string content)
        {
            string key = "";

            // Reverse lookup: the current text is mapped back to every Lang key that produced it,
            // and the first key whose number lies in the GM range picks the GM text.
            List<string> keys = GetLangKey(content);
            Debug.Log("GetLang_GM | "+ content +" | "+ keys.Count);
            for (int i = 0; i < keys.Count; i++)
            {
                // Strips the "STR_" prefix to get the number, e.g. "STR_120" gives 120, which is
                // then checked against GMStartIndex..GMEndIndex inclusive.
                int index = LibExt.SafeToInt32(keys[i].Replace("STR_", ""));
                if (index >= GMStartIndex && index <= GMEndIndex)
                {
                    key = keys[i];
                    break;
                }
            }

            string value;

            // Falls back to the text it was given when no qualifying key has a GM entry.
            if (mMultiLangDic_GM.TryGetValue(key, out value))
            {
                return value;
            }
            else
            {
                return content;
            }
        }


        /// <summary>
        ///根据内容取词
        /// </summary>
        /// <param name="content">内容</param>
        /// <returns>key集合</returns>
        public static List<string> GetLangKey(string content)
        {
            List<string> keys = new List<string>();
            // Scans only mMultiLangDic, so on the flat-buffer path only strings already resolved
            // through GetLang can be matched, in the dictionary's enumeration order.
            foreach (KeyValuePair<string, string> pair in mMultiLangDic)
            {
                if (pair.Value.Equals(content))
                {
                    keys.Add(pair.Key);
                }
            }

            return keys;
        }

        public static string DebugString(string source)
        {
            // Swaps the three delimiters for '(', ')' and ',' so parsed messages can be read in
            // logs.
            string newStr = source.Replace(MultiLangModule.mMailSplitLeftChar, '(');
            newStr = newStr.Replace(MultiLangModule.mMailSplitRightChar, ')');
            newStr = newStr.Replace('\x007f', ',');
            return newStr;
        }

        //客户端转换消息
        public static string FormatServerInfoMsg(string source)
        {
            // Null or empty input is returned as is.
            if (string.IsNullOrEmpty(source))
                return source;
            
            Debug.Log("FormatServerInfoMsg 0 | " + DebugString(source));
            try
            {
                // Without any left delimiter the whole string is handed to FormatSubString at the
                // end. Otherwise it is split into a main key and arguments, where an argument is
                // either a plain config key or a nested message wrapped in left/right delimiters
                // that is formatted recursively.
                int firstIndex = source.IndexOf(mMailSplitLeftChar);
                if (firstIndex >= 0)
                {
                    // A leading left delimiter means the whole message is wrapped, so the first
                    // and last characters are dropped. E.g. L K S A R becomes K S A, where L, R
                    // and S are the left, right and separator characters.
                    if (firstIndex == 0)
                    {
                        source = source.Remove(0, 1);
                        source = source.Remove(source.Length - 1, 1);
                    }

                    Debug.Log("FormatServerInfoMsg 1 | "+ DebugString(source));
                    int index = source.IndexOf(mMailSplitChar);
                    // With no separator left, the text is a single config key.
                    if (index < 0)
                    {
                        return GetLangConfig(source);
                    }
                    else if(source.IndexOf(mMailSplitLeftChar) < 0 && source.IndexOf(mMailSplitRightChar) < 0)
                    {
                        return FormatSubString(source);
                    }
                    else
                    {
                        // Everything before the first separator is the main key; the argument text
                        // starts after it.
                        string mainKey = source.Substring(0, index);
                        //获取额外的key
                        string data = source.Substring(index + 1);
                        Debug.Log("FormatServerInfoMsg 2 | " + DebugString(data));

                        List<string> param = new List<string>();

                        bool valid = false;
                        int start = 0;//起始下标
                        int cur = 0;//当前下标
                        int left = 0;
                        int right = 0;
                        bool empty = false;

                        // left and right count delimiters inside the current nested block. valid
                        // marks being inside one, so separators there are skipped until the block
                        // balances. E.g. data B S L C R yields the arguments [text of B, text of L
                        // C R].
                        for (int i = 0; i < data.Length; i++)
                        {
                            if (data[i] == mMailSplitLeftChar)
                            {
                                empty = false;
                                // start is recorded only for the outermost left delimiter, so
                                // inner blocks stay inside the substring passed down.
                                if (left == 0) start = i;

                                valid = true;
                                left++;
                            }
                            else if (data[i] == mMailSplitRightChar)
                            {
                                right++;
                                // When the counts balance, the block including both delimiters is
                                // passed back into FormatServerInfoMsg, which strips the wrapping
                                // and resolves it.
                                if (left == right)
                                {
                                    Debug.Log("FormatServerInfoMsg 3.0 | "+ data.Length +" | " + start +" | " + i);
                                    string nestedMsg = data.Substring(start, i - start + 1);// Unity要用i - start + 1
                                    Debug.Log("FormatServerInfoMsg 3 | " + DebugString(nestedMsg));
                                    string txt = FormatServerInfoMsg(nestedMsg);
                                    Debug.Log("FormatServerInfoMsg 4 | " + txt);
                                    param.Add(txt);

                                    // Parsing resumes right after the closing delimiter with the
                                    // counters zeroed.
                                    start = i + 1;
                                    cur = i + 1;
                                    valid = false;

                                    left = 0;
                                    right = 0;
                                }
                            }
                            else
                            {
                                // Plain characters are scanned until a separator or the last
                                // character closes an argument.
                                if (!valid)
                                {
                                    if (data[i] == mMailSplitChar || i == data.Length - 1)
                                    {
                                        // A separator at start has no text before it. The first
                                        // such case only sets empty and advances; each later one
                                        // adds "". E.g. A S S B gives [A, B], and A S S S B gives
                                        // [A, "", B]. empty is reset only when a left delimiter is
                                        // seen.
                                        if (start == i && data[i] == mMailSplitChar)//处理连续的0x7f
                                        {
                                            if (empty)
                                            {
                                                Debug.Log("FormatServerInfoMsg 4.5 | ");
                                                param.Add("");
                                                start++;
                                            }
                                            else
                                            {
                                                empty = true;
                                                start++;
                                            }
                                        }
                                        else
                                        {
                                            // At the last character the argument runs to the end
                                            // inclusive; at a separator it stops before it. E.g.
                                            // start 4 and a separator at i 9 gives length 5.
                                            int len = (i == data.Length - 1) ? i - start + 1 : i - start;
                                            string argKey = data.Substring(start, len);
                                            Debug.Log("FormatServerInfoMsg 5 | " + DebugString(argKey));
                                            param.Add(GetLangConfig(argKey));

                                            start = i + 1;
                                            cur = i + 1;
                                        }
                                    }
                                }
                            }                            
                        }

                        // string.Format takes an object array, so the list is copied into one.
                        string[] args = new string[param.Count];
                        for (int i = 0; i < param.Count; ++i)
                        {
                            args[i] = param[i];
                        }

                        // Arguments fill {0}, {1} and so on in the order they were parsed. A
                        // template with more placeholders than arguments throws FormatException,
                        // which the catch below turns into the raw source.
                        string msg = string.Format(GetLangConfig(mainKey), args);
                        Debug.Log("FormatServerInfoMsg 5 | " + DebugString(msg));
                        return msg;
                    }
                }
                // Reached only when no left delimiter was found at the start.
                return FormatSubString(source);
            }
            catch (Exception e)
            {
                // Any exception is logged and the original server string is returned unformatted.
                ZalbeRia.Debug.LogException(e);
                return source;
            }         
        }

        //客户端转换消息
        public static string FormatSubString(string source)
        {
            // E.g. K S A S B splits into [K, A, B]; A and B go through GetLangConfig and fill the
            // placeholders of K's text.
            string[] subStrs = source.Split(new char[] { mMailSplitChar });
            for (int j = 0; j < subStrs.Length; ++j)
            {
                // Each part is logged before conversion, together with its translation, through
                // DebugLog at error level.
                DebugLog(string.Format("ServerInfoMsg {0} | {1} | {2}",j, GetLangConfig(subStrs[j]), subStrs[j]));
            }
            // A single part has no arguments and is resolved as one key.
            if (subStrs.Length >= 2)
            {
                for (int i = 1; i < subStrs.Length; ++i)
                {
                    subStrs[i] = GetLangConfig(subStrs[i]);
                }

                string mainKey = subStrs[0];
                string[] args = new string[subStrs.Length - 1];
                Array.Copy(subStrs, 1, args, 0, args.Length);

                
                string result = string.Format(GetLangConfig(subStrs[0]), args);

                return result;
            }
            else {
                return GetLangConfig(source);
            }
        }

        public bool NeedOpenSelectLanguageView()
        {
            // The language tables are loaded for the current language before the check. Because
            // GetCacheLanguage returns a default when the file is missing, this returns true only
            // when the cache file exists but is empty.
            Instance.LoadMultiLangConfig();
            GallenexAdjustReportMgr.AdjustNormalReport("open");
            // 如果当前语言为空则选择语言
            if (string.IsNullOrEmpty(CacheLanguage))
            {
                return true;
            }
            return false;
        }

       //直接设置当前语言,string lang = "" 代表更改语言然后进入游戏登录界面。否则代表进入游戏直接用上次缓存的语言。
        public void SetCurrentLanguage(string lang = "")
        {
            // An explicit code takes priority; otherwise the cached code is applied again, which
            // rewrites the file and resets the engine localisation.
            if (!string.IsNullOrEmpty(lang))
            {
                Instance.CurrentLanguge = lang;
            }
            else if (!string.IsNullOrEmpty(CacheLanguage))
            {
                Instance.CurrentLanguge = CacheLanguage;
            }
        }

        //设置需要切换语言
        public void SetSelectLanguage(string language) 
        {
            //如果CacheLanguage为空,表示第一次启动游戏，需要选择语言。否则是更改语言并且重新进入游戏
            bool firstSelect = string.IsNullOrEmpty(CacheLanguage);
            // firstSelect is computed before saving, so the new value cannot hide a first-time
            // choice.
            CacheLanguage = language;
            Debug.LogError("alden2 SetSelectLanguage : " + CacheLanguage);
            // Only a change of language made after a language is already set shows the loading
            // view; a first choice leaves the flow to SelectLanguage.
            if (!firstSelect)
                ShowLoadingUI();
        }

        //如果服务器连接UI停留过久，测其在该界面通过选择语言会再次启动切换进入X上摧毁了当前界面 
        public void ShowLoadingUI()
        {
            // All windows are closed before the loading view opens. DownloadCompleted is cleared
            // before StartDownload, so any handler assigned earlier is dropped for this download.
            UIViewManager.Instance.CloseAllWindow(true);
            UIViewManager.Instance.OpenWindow(UIViewID.MultiLangLoadingUIView, true);
            AnnouncementDownloadManager.Instance.DownloadCompleted = null;
            AnnouncementDownloadManager.Instance.StartDownload();
        }

        //打开右上角那些界面
        public void ResetMainUI()
        {
            // Reopens the main HUD windows that CloseAllWindow removed when the language changed.
            UIViewManager.Instance.OpenWindow(UIViewID.Joystick, true);
            UIViewManager.Instance.OpenWindow(UIViewID.RealJoystick, true);
            UIViewManager.Instance.OpenWindow(UIViewID.FunctionIcon, true);
            UIViewManager.Instance.OpenWindow(UIViewID.MainUILeftTop, true);

            UIViewManager.Instance.OpenWindow(UIViewID.ChatPreviewPanal, true);
            //重置任务列表
            TaskModule.Instance.INIT(true);
            // The task list is requested only after TaskModule has been reset, so the reply fills
            // fresh data.
            UIEventCenter.Instance.Execute(EventType.GetTaskDataList);
            ChangeMapModule.SetMainUIForScene();
        }

        //重置界面
        public void PrepareLoad()
        {
            // Cached main UIs are released and XML data marked dirty before modules reconnect, so
            // the reconnect rebuilds them in the new language.
            UIView.ReleaseCachedMainUIs();

            // 切换多语言后服务器会发除所有数据
            XmlDataManager.SetDataDirty();

            ModuleManager.Instance.OnReconnect();
        }

        /// <summary>
        /// 加载本地语言配置
        /// </summary>
        public void LoadMultiLangConfig()
        {
            DebugLog("LoadMultiLangConfig  "+ CurrentLanguge);

            // All three caches are emptied first so no string from the previous language survives
            // the reload.
            mMultiLangDic.Clear();
            mLangConfigDic.Clear();
            mMultiLangDic_GM.Clear();

            Application.ForceGC();
            // 更新1.0.6 GM语言源
            string gmLangPath = GetLangPath().Replace(CurrentLanguge + "/", "GM");
            // The language folder is cut out of the Lang.xml path, e.g.
            // "Localization/Engine/en/Lang.xml" becomes "Localization/Engine/GMLang.xml", so the
            // GM file does not depend on the language.
            List<MultiLangXMLVO> LangListxml = TableUtil.ParseXMLToVOList<MultiLangXMLVO>(gmLangPath, "Lang");

            // Later duplicate keys overwrite earlier ones; the start and end indices come from the
            // first and last rows only.
            for (int i = 0; i < LangListxml.Count; ++i)
            {
                MultiLangModule.mMultiLangDic_GM[LangListxml[i].Key] = LangListxml[i].Content;
                if (i == 0)
                {
                    GMStartIndex = LibExt.SafeToInt32(LangListxml[i].Key.Replace("STR_", ""));
                }
                if (i == LangListxml.Count - 1)
                {
                    GMEndIndex = LibExt.SafeToInt32(LangListxml[i].Key.Replace("STR_", ""));
                }
            }


            Debug.Log("[TMLocal] " + GetLangflatPath());
            // XML branch: both caches are filled completely up front, and LangDict and
            // LangConfigDict are not reloaded here.
            if (IsKorea)
            {
                List<MultiLangXMLVO> vos = TableUtil.ParseXMLToVOList<MultiLangXMLVO>(GetLangPath(), "Lang");
                for (int i = 0; i < vos.Count; ++i)
                {
                    mMultiLangDic[vos[i].Key] = vos[i].Content;
                }

                List<LangConfigXMLVO> configVos = TableUtil.ParseXMLToVOList<LangConfigXMLVO>(GetConfigLangXMLPath(), "LangConfig");

                for (int i = 0; i < configVos.Count; ++i)
                {
                    mLangConfigDic[configVos[i].Key] = configVos[i].Content;
                }
            }
            else
            {
                // Flat branch: only the record tables are loaded, and the caches fill lazily
                // through GetLang and GetLangConfig.
                InitLangDict();

                InitLangConfigDic();
            }
        }

        public void InitLangConfigDic()
        {
            ByteArrayFileStream.Release(langConfigPath);	//由于缓存的ByteArrayFileStream内部的流尚未关闭因此要先关闭把缓存从容器中删除
            // The new path is stored after releasing the old stream, so the next call releases
            // this one.
            langConfigPath = GetConfigLangPath();
            if (LangConfigDict != null)
            {
                LangConfigDict.Clear();
            }
            FlatBuffers.Table root = default(FlatBuffers.Table);
            StringBuilder stringBuilder = new StringBuilder(langConfigPath);
            ByteArrayFileStream byteArrayFileStream = ByteArrayFileStream.Open(stringBuilder.ToString());
            // The file starts with a 32-bit offset to the root table; adding it to the current
            // position gives the table's absolute position.
            root.bb_pos = byteArrayFileStream.GetInt(byteArrayFileStream.Position) + byteArrayFileStream.Position;
            root.bb = byteArrayFileStream;
            // Slot 4 is the first field of the root table, the entry vector; an offset of 0 means
            // the field is absent and the count becomes 0.
            int vectorOffset = root.__offset(4);
            int entryCount = (vectorOffset != 0) ? root.__vector_len(vectorOffset) : 0;
            for (int i = 0; i < entryCount; i++)
            {
                LangConfigFlatVO langConfigFlatVO = new LangConfigFlatVO();
                // Each vector element is a 4-byte offset to an entry table; __indirect resolves
                // it, and the record is initialised with a position in the shared buffer, from
                // which its Key and Content are read.
                langConfigFlatVO.__init(root.__indirect(root.__vector(vectorOffset) + i * 4), root.bb);
                // Entries with the same Key overwrite one another, so the last one in the vector
                // wins.
                LangConfigDict[langConfigFlatVO.Key] = langConfigFlatVO;
            }
            Debug.Log("[tkoval][LangConfigDict] " + LangConfigDict.Count);
        }

        public void InitLangDict()
        {
            // Same loading steps as InitLangConfigDic, for Lang.flat into LangDict.
            ByteArrayFileStream.Release(langPath);	//由于缓存的ByteArrayFileStream内部的流尚未关闭因此要先关闭把缓存从容器中删除
            langPath = GetLangflatPath();
            if (LangDict != null)
            {
                LangDict.Clear();
            }
            FlatBuffers.Table root = default(FlatBuffers.Table);
            StringBuilder stringBuilder = new StringBuilder(langPath);
            ByteArrayFileStream byteArrayFileStream = ByteArrayFileStream.Open(stringBuilder.ToString());
            root.bb_pos = byteArrayFileStream.GetInt(byteArrayFileStream.Position) + byteArrayFileStream.Position;
            root.bb = byteArrayFileStream;
            int vectorOffset = root.__offset(4);
            int entryCount = (vectorOffset != 0) ? root.__vector_len(vectorOffset) : 0;
            for (int i = 0; i < entryCount; i++)
            {
                MultiLangFlatVO multiLangFlatVO = new MultiLangFlatVO();
                multiLangFlatVO.__init(root.__indirect(root.__vector(vectorOffset) + i * 4), root.bb);
                LangDict[multiLangFlatVO.Key] = multiLangFlatVO;
            }
            Debug.Log("[tkoval][mMultiLangDic] " + LangDict.Count);
        }

        public string GetLangPath()
        {
            // E.g. language "en" gives "Localization/Engine/en/Lang.xml"; the other path builders
            // follow the same pattern with different file names.
            return string.Format("Localization/Engine/{0}/Lang.xml", CurrentLanguge);
        }
        public string GetLangflatPath()
        {
            return string.Format("Localization/Engine/{0}/Lang.flat", CurrentLanguge);
        }

        public string GetConfigLangXMLPath()
        {
            return string.Format("Localization/Engine/{0}/LangConfig.xml", CurrentLanguge);
        }

        public string GetConfigLangPath()
        {
            return string.Format("Localization/Engine/{0}/LangConfig.flat", CurrentLanguge);
        }

        public string GetLabelConfigPath()
        {
            // Unlike the other paths, this one is prefixed with mFixLangPath.
            return string.Format(mFixLangPath + "Localization/Engine/{0}/LabelInfo.txt", CurrentLanguge);
        }

        public void SelectLanguage(string lang)
        {
            GallenexAdjustReportMgr.AdjustNormalReport("custom16");
            // First-time choice: the language is saved and the game start begins here instead of
            // through the loading view.
            if (string.IsNullOrEmpty(CacheLanguage))
            {
                Instance.SetSelectLanguage(lang);

                // On iOS the privacy step is skipped and UpdateGameModule starts directly.
                if (Application.platform == "iOS")
                {
                    var module = ModuleManager.Instance.OpenUILogic<UpdateGameModule>();
                    module.InitGame();
                }
                else
                {
                    string path = Application.persistentDataPath + "/PermissionAgreed";

                    // The PermissionAgreed file marks that the agreement was accepted; without it
                    // the agreement window opens instead of starting the game.
                    if (!File.Exists(path))
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.PrivacyAgreement, true);
                    }
                    else
                    {
                        var module = ModuleManager.Instance.OpenUILogic<UpdateGameModule>();
                        module.InitGame();
                    }
                }

            }
            else
            {
                // A language already exists, so SetSelectLanguage saves the new one and shows the
                // loading view.
                Instance.SetSelectLanguage(lang);
            }
        }

        /// <summary>
        /// 记录上次使用的语言
        /// </summary>
        public static void SaveCacheLanguage(string lang)
        {
            // The folder is created first because File.WriteAllText does not create missing
            // directories.
            string directoryName = new FileInfo(mCacheLangPath).DirectoryName;

            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }

            File.WriteAllText(mCacheLangPath, lang);
        }

        public static string GetCacheLanguage()
        {
            if (File.Exists(mCacheLangPath))
            {
                return File.ReadAllText(mCacheLangPath);
            }
            else
            {
                // Default when nothing was saved.
                return "zh-TW";
            }
        }


        /// <summary>
        /// 记录上次使用的语言集
        /// </summary>
        public static void SaveCacheGroupLanguage(string lang)
        {
            string directoryName = new FileInfo(mCacheGroupLangPath).DirectoryName;

            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }

            File.WriteAllText(mCacheGroupLangPath, lang);
        }

        public static string GetCacheGroupLanguage()
        {
            if (File.Exists(mCacheGroupLangPath))
            {
                return File.ReadAllText(mCacheGroupLangPath);
            }
            else
            {
                // An empty string tells SetAssetGroupCulture that no group culture was saved.
                return "";
            }
        }

        public static void DeleteCacheLanguage()
        {
            // After deletion, GetCacheLanguage returns its default again.
            if (File.Exists(mCacheLangPath))
            {
                File.Delete(mCacheLangPath);
            }
        }

        public static void DebugLog(string strLog)
        {
            // Logged at error level with a fixed prefix.
            Debug.LogError(" Haiwai MultiLangLOG:  " + strLog);
        }

        //是否可以更改语言
        public bool CanChangeLanguage() 
        {
            // The editor can always switch; otherwise either config switch set to 1 allows it.
            if (Application.cachedIsEditor)
                return true;

            int iSwitch = UnifiedConfig.SpecialPara.GetIntData("EA_Language_Switch");
            if (iSwitch == 1)
                return true;

            return UnifiedConfig.SpecialPara.GetIntData("EA_Language") == 1;

        }

        //当第一次进入游戏时候根据ios或者windows选择默认语言显示
        public void SetInitializeLanguage()
        {
            Debug.LogError("alden2 SetInitializeLanguage CacheLanguage : " +  CacheLanguage);
            // Runs only when the cached language is empty, so a saved choice is never overwritten.
            if (!string.IsNullOrEmpty(CacheLanguage))
                return;
            if (Application.cachedIsEditor)
            {
                SetCurrentLanguage("en");
            }
            else
            {
                string lng = Application.GetDefaultLocaleLanguage(0);
                // Only the part before the first '-' is kept, e.g. "pt-BR" gives "pt".
                string[] words = lng.Split('-');
                Debug.LogError("alden2 SetInitializeLanguage : " + lng);
                SetCurrentLanguage(words[0]);
                //根据当前地区默认选择货币类型
                int currencyIndex = MultiCurrencyModule.Instance.CurrentCurrencyTypeID;
            }
        }

        //发送邮件功能
        public static void SendEmial()
        {
            // The subject starts with the current language, e.g. "en_MU3.log".
            string title = string.Format("{0}_MU3.log", Instance.CurrentLanguge);
            string total_path = Application.persistentDataPath + "/../Saved/Logs/MU3.log";

            // Android keeps the log under persistentDataPath/Log; other platforms look in a
            // Saved/Logs folder beside it.
            if (Application.platformID == EPlatformID.Android)
            {
                total_path = Application.persistentDataPath + "/Log/MU3.log";
            }
            string filecontent = string.Empty;

            bool fileExis = File.Exists(total_path);
            Debug.LogError("title:" + title + " fileExis:" + fileExis.ToString());
            if (fileExis)
            {
                //找出文件的路径
                string dir = Path.GetDirectoryName(total_path);
                //找出文件的名称
                string filename = Path.GetFileName(total_path);
                string[] words = filename.Split('.');
                string name = words[0];
                string end = words[1];
                // The copy gets "_Game" added before the extension, so MU3.log becomes
                // MU3_Game.log in the same folder, overwritten each time; that copy is read and
                // attached.
                string fileCopyname = string.Format("{0}_{1}.{2}", name, "Game", end);
                string fileCopyPath = dir + "/" + fileCopyname;

                File.Copy(total_path, fileCopyPath, true);

                filecontent = File.ReadAllText(fileCopyPath);

                var result = Instance.SendEmail(title, filecontent, fileCopyPath);
                // SendEmail returns "1" on success and the exception text otherwise, which is
                // shown to the player.
                if (result.Equals("1"))
                {
                    Super.HintMainText(Global.GetLang("STR_117868"), false);
                }
                else
                {
                    Debug.LogError("邮件发送失败： " + result);
                    Super.HintMainText("result1: " + result + "  ");
                }
            }
        }

        public string SendEmail(string title, string content,
            string filename = "",
            string sendEmailAddress = "",
            string sendEmailPwd = "",
            string msgToEmail = "",
            List<string> msgCcEmail = null,
            string host = "")
        {
            // With no sender given, built-in values fill sender, password, recipient, host and, if
            // none was passed, the CC list; a caller who passes a sender must supply the rest.
            if (string.IsNullOrEmpty(sendEmailAddress))
            {
                sendEmailAddress = "logsender@mail.example";
                sendEmailPwd = "YOUR_SMTP_PASSWORD";
                msgToEmail = "logs@studio.example";
                host = "smtp.163.com";

                if (msgCcEmail == null)
                {
                    msgCcEmail = new List<string>();
                    msgCcEmail.Add("dev1@studio.example");
                    msgCcEmail.Add("dev2@studio.example");
                    msgCcEmail.Add("dev3@studio.example");
                    msgCcEmail.Add("dev4@studio.example");
                    msgCcEmail.Add("dev5@studio.example");
                    msgCcEmail.Add("dev6@studio.example");
                }
            }

            //发送人的邮件帐号
            string pwdSend = sendEmailAddress;
            string pwdSendPassword = sendEmailPwd;
            //邮件标题
            string msgSubject = title + "-" + Global.GetCorrectDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            //邮件内容
            string msgBody = content;
            // Only the part before '@' is used as the SMTP user name below.
            string[] rsgs = pwdSend.Split('@');

            // 将发件人邮箱的SMTP地址加入Smtp对象
            SmtpClient client = new SmtpClient(host);

            // 设置发件人身份的票据
            client.UseDefaultCredentials = false;
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            client.EnableSsl = true;
            client.Credentials = new System.Net.NetworkCredential(rsgs[0].ToString(), pwdSendPassword);

            //发送邮件设置       
            MailMessage mailMessage = new MailMessage(pwdSend, msgToEmail); // 发送人和收件人
            mailMessage.Subject = msgSubject;//主题
            mailMessage.Body = msgBody;//内容
            mailMessage.SubjectEncoding = Encoding.UTF8;//设置邮件标题的编码
            mailMessage.BodyEncoding = Encoding.UTF8;//设置邮件内容的编码
            mailMessage.IsBodyHtml = false;//是否是HTML邮件
            mailMessage.Priority = MailPriority.Normal;//邮件优先级

            // Each CC address is parsed by MailAddress, which throws on a malformed one; that
            // happens before the try, so it reaches the caller.
            if (msgCcEmail != null)
            {
                for (int i = 0; i < msgCcEmail.Count; i++)
                {
                    mailMessage.CC.Add(new MailAddress(msgCcEmail[i]));
                }
            }

            // The attachment carries the file's creation, write and access times.
            if (!string.IsNullOrEmpty(filename))
            {

                //添加附件
                Attachment attachment = new Attachment(filename); //创建附件对象
                System.Net.Mime.ContentDisposition disposition = attachment.ContentDisposition;
                disposition.CreationDate = File.GetCreationTime(filename);
                disposition.ModificationDate = File.GetLastWriteTime(filename);
                disposition.ReadDate = File.GetLastAccessTime(filename);
                mailMessage.Attachments.Add(attachment);
            }

            //发送
            try
            {
                // Only sending is inside the try; building the message or attachment can throw to
                // the caller.
                client.Send(mailMessage);
                return "1";
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }
        
        //好评活动
        public static void ToGooglePlayOrAppStore()//按钮点击回调
        {
            OpenGoodGameView();
        }

        public void OnLevelUp(EventObject eventObject) //监听升级
        {
            int goodGameLV = 0;
            // Runs on every hero attribute change and fires only when the level equals the
            // configured GoodGameLV exactly; 0 or less turns it off.
            if (UnifiedConfig.SpecialPara.GetIntData("GoodGameLV") > 0)
            {
                goodGameLV = UnifiedConfig.SpecialPara.GetIntData("GoodGameLV");//好评活动
            }

            if (goodGameLV > 0 && Global.Data.roleData.Level == goodGameLV)
            {
                OpenGoodGameView();
                Debug.LogError("log:角色升级到:  "+ goodGameLV);
            }
        }

        public void OnTaskComplete(EventObject eventObj)//监听任务完成
        {
            if (eventObj != null)
            {
                // Only a DefaultEventObject with at least one parameter is checked.
                var defaultEventObject = (object)eventObj as DefaultEventObject;
                if (defaultEventObject != null && defaultEventObject.Param != null && defaultEventObject.Param.Length > 0)
                {
                    int goodGameTaskID = 0;//好评任务ID
                    // Param[0] must be a boxed int for this cast to work.
                    int taskID = (int)defaultEventObject.Param[0];
                    if (UnifiedConfig.SpecialPara.GetIntData("GoodGameTaskID") > 0)
                    {
                        goodGameTaskID = UnifiedConfig.SpecialPara.GetIntData("GoodGameTaskID");//好评活动
                    }

                    // A configured task ID of 0 or less turns this trigger off.
                    if (goodGameTaskID > 0 && taskID == goodGameTaskID)
                    {
                        OpenGoodGameView();
                        Debug.LogError("log：任务完成xx  ID:  " + taskID);
                    }
                }
            }
        }

        public static void OpenGoodGameView()//打开好评活动界面
        {
            UIViewManager.Instance.OpenWindow(UIViewID.GoodGameView, true);
        }

        public static void OnRegisterCmd(GamePlayZone playZone)//注册协议
        {
            // Binds the good-game reply to CMD_SPR_GoodGame for this play zone.
            playZone.RegisterGameCommandCallback((int)TCPGameServerCmds.CMD_SPR_GoodGame, CMD_SPR_GoodGame);
        }

        public static void OnRegisterData() 
        {
        }

        public void SendLanguage(string language)
        {
            // Tells the server the chosen language; the reply is handled by
            // GET_CHANGE_LANGUAGELISTRespond.
            CSChangeLanguage task = new CSChangeLanguage();
            task.language = language;

            byte[] bytes = DataHelperEx.ObjectToBytes<CSChangeLanguage>(task);
            TCPOutPacket tcpoutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_SPR_GET_CHANGE_LANGUAGELIST);
            GameInstance.Game.GameClient.SendData(tcpoutPacket);
        }

        /// <summary>
        /// The reply is only logged.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GET_CHANGE_LANGUAGELIST)]
        public static void GET_CHANGE_LANGUAGELISTRespond(SocketConnectEventArgs e)
        {
            Debug.Log("xxx 切换语言RES：");
        }

        public static void CMD_SPR_GoodGame(SocketConnectEventArgs e)
        {
            // The whole payload is read as one Int32 reward, shown through the HW_Text26 template
            // and raised as GoodGameState.
            int reward = DataHelperEx.BytesToObject<Int32>(e.bytesData, 0, e.bytesData.Length);
            Super.HintMainText(string.Format(Global.GetLang("HW_Text26"), reward));
            UIEventCenter.Instance.Execute(EventType.GoodGameState, reward);
        }

        public void Request_CMD_SPR_GoodGame(long roleid)//领取奖励
        {
            // Nothing is sent unless the player is in the game.
            if (Global.Data.PlayGame == false)
                return;

            // The packet carries Global.Data.RoleID; roleid appears only in the log line.
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<long>(Global.Data.RoleID);
            TCPOutPacket tcpoutpacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_SPR_GoodGame);
            GameInstance.Game.GameClient.SendData(tcpoutpacket);
            Debug.LogError("log：向服务器发送协议，TCPGameServerCmds.CMD_SPR_GoodGame，好评领奖  roleID:  "+roleid);
        }


        //礼包兑换码
        /// <summary>
        /// 兑换礼包码
        /// </summary>
        /// <param name="liPinMa"></param>
        public void SpriteDuiHuanGift(string liPinMa)
        {
            // Nothing is sent outside the game or for an empty code.
            if (Global.Data.PlayGame == false)
            {
                return;
            }

            if (string.IsNullOrEmpty(liPinMa))
            {
                return;
            }

            // The code is sent as a plain string packet, and the reply arrives in
            // CMD_SPR_GIFTDUIHUAN.
            TCPOutPacket tcpoutpacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, liPinMa, (int)TCPGameServerCmds.CMD_SPR_GIFTDUIHUAN);
            GameInstance.Game.GameClient.SendData(tcpoutpacket);
        }


        /// <summary>
        /// The reply is a single Int32 code shown together with its EGiftCodeState name.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GIFTDUIHUAN)]
        public static void CMD_SPR_GIFTDUIHUAN(SocketConnectEventArgs e)
        {
            int ret = DataHelperEx.BytesToObject<Int32>(e.bytesData, 0, e.bytesData.Length);
            Super.HintMainText(string.Format("礼包兑换码返回码：{0},信息:{1}", ret, (EGiftCodeState)ret));
        }

        // 调用礼包码兑换接口
        public void GiftExchangeGallenex(string giftCode)
        {
            // Does nothing in the editor; a null giftCode would throw at StartsWith below.
            if (ZalbeRia.Application.cachedIsEditor)
                return;

            // "http" codes open a web page, "banner" codes show the banner, and anything else is
            // redeemed as a gift code.
            if (giftCode.StartsWith("http"))
            {
                ZalbeRia.SDKInterface.Instance.GallenexSpecifyWebPage(giftCode);
            }
            else if (giftCode.StartsWith("banner"))
            {
                ZalbeRia.SDKInterface.Instance.GallenexShowBanner();
            }
            else
            {
                string giftCodeUrl = AldaRix.SDKManagement.PlatformConfigs.GetGiftExchangeUrl;
                // Pipe-joined request, e.g. code "ABC" gives "ABC|<exchange
                // url>|GiftCodeExchange".
                string param = giftCode + "|" + giftCodeUrl + "|GiftCodeExchange";

                ZalbeRia.SDKInterface.Instance.GiftCodeExchangeNew(null, param);

                DebugLog("GiftExchangeGallenex url: " + giftCodeUrl + "| giftCode: " + giftCode);
            }
        }

        private static string FindLangKey(string langText)
        {
            // Linear reverse lookup over LangDict: returns the key of the first record whose
            // Content matches, in enumeration order, or null.
            var enumrator = LangDict.GetEnumerator();
            while (enumrator.MoveNext())
            {
                if (enumrator.Current.Value.Content == langText) return enumrator.Current.Value.Key;
            }

            return null;
        }

        private static string FindLangConfigKey(string langText)
        {
            // Same reverse lookup over LangConfigDict.
            var enumrator = LangConfigDict.GetEnumerator();
            while (enumrator.MoveNext())
            {
                if (enumrator.Current.Value.Content == langText) return enumrator.Current.Value.Key;
            }

            return null;
        }

        public static MultiLangModule Instance
        {
            get
            {
                // Created on first access; the constructor sets IsHaiwai at that point.
                if (_instance == null)
                {
                    _instance = new MultiLangModule();
                }
                return _instance;
            }
        }
    }
}
