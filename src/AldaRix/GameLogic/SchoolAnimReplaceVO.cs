/*
 * Builds a static map from each SchoolupID to its original-to-replacement animation names as rows
 * load, and answers lookups from that map.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Mellalia.Xml;


namespace AldaRix.GameLogic
{
    public class SchoolAnimReplaceVO : TableVO
    {
        /// <summary>
        /// Filled only by CopyFrom and never cleared here, so rows from repeated loads merge into
        /// it.
        /// </summary>
        public static Dictionary<int, Dictionary<string, string>> AnimReplaceVODict = new Dictionary<int, Dictionary<string, string>>();

        public int SchoolupID;
        public string OriginalAnim;
        public string ReplaceAnim;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            SchoolupID = xml.GetAttributeInt("SchoolupID", -1);
            OriginalAnim = xml.GetAttributeStr("OriginalAnim");
            ReplaceAnim = xml.GetAttributeStr("ReplaceAnim");

            Dictionary<string, string> value = null;
            AnimReplaceVODict.TryGetValue(SchoolupID, out value);
            if (value == null)
            {
                value = new Dictionary<string, string>();
                AnimReplaceVODict[SchoolupID] = value;
            }
            // For a repeated SchoolupID and OriginalAnim pair, the first row loaded wins.
            if (!value.ContainsKey(OriginalAnim))
            {
                value[OriginalAnim] = ReplaceAnim;
            }
        }

        /// <summary>
        /// Uses school % 100 as the key, so 1203 looks up SchoolupID 3. Returns the input animation
        /// unchanged when no replacement exists.
        /// </summary>
        public static string GetRelaceAnimName(string animation, int school)
        {
            Dictionary<string, string> value = null;
            if (AnimReplaceVODict.TryGetValue(school % 100, out value))
            {
                string replaceAnim = null;
                if (value != null && value.TryGetValue(animation, out replaceAnim))
                {
                    return replaceAnim;
                }
            }
            return animation;
        }
    }
}
