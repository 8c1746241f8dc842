namespace AldaRix.GameLogic.Properties
{
    /// <summary>
    /// Per extended-property index (ExtPropIndex numbering): the language key of its name, and 1
    /// where its value is a percent, 0 where it is a whole number.
    /// </summary>
    public static class ExtPropIndexes
    {
        public static string[] ExtPropIndexChineseNames = new string[0];
        public static int[] ExtPropIndexPercents = new int[0];
    }
}
