namespace AldaRix.GameFramework
{
    /// <summary>
    /// Text of a language key; a text that is no key comes back as it is.
    /// </summary>
    public static class Localization
    {
        public static string Get(string key)
        {
            return AldaRix.GameLogic.MultiLangModule.GetLang(key);
        }
    }
}
