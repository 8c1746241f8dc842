/// <summary>
/// Builds relative paths under Local/ for a language's text, config-text and label-info files by
/// inserting the given language name into each.
/// </summary>
public static class TMLocalizationPath
    {
        public static string GetLangPath(string languge)
        {
            return string.Format("Local/{0}/Lang.flat", languge);
        }
        public static string GetConfigLangPath(string languge)
        {
            return string.Format("Local/{0}/LangConfig.flat", languge);
        }
		public static string GetLabelConfigPath(string languge)
		{
			return string.Format("Local/{0}/LabelInfo.txt", languge);
		}
    }
