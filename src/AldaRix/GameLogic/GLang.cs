/*
 * Holds language table keys as string constants whose values equal their names, so code names a
 * key through the compiler instead of typing the string.
 */
namespace AldaRix.GameLogic
{
    /// <summary>
    /// Keys of the language table (read through Global.GetLang).
    /// </summary>
    public class GLang
    {
        /// <summary>
        /// These are const fields, so their values are copied into the code that uses them; a
        /// changed value reaches other assemblies only when those are rebuilt.
        /// </summary>
        public const string STR_101441 = "STR_101441";
        public const string STR_101442 = "STR_101442";
        public const string STR_101443 = "STR_101443";
        public const string STR_101444 = "STR_101444";
        public const string STR_101445 = "STR_101445";
        public const string STR_101446 = "STR_101446";
        public const string STR_101447 = "STR_101447";
        public const string STR_101448 = "STR_101448";
        public const string STR_101243 = "STR_101243";
        public const string STR_101244 = "STR_101244";
        public const string STR_101326 = "STR_101326";
        public const string STR_101327 = "STR_101327";
        public const string STR_101328 = "STR_101328";
        public const string STR_101329 = "STR_101329";
        public const string STR_MAP_DOWNLOAD_INFO = "STR_MAP_DOWNLOAD_INFO";
        public const string HW_Text21 = "HW_Text21";
    }
}
