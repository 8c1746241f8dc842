/*
 * Holds one property's display name and value, both as text.
 */
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 威望属性数据
    /// </summary>
    public class PrestigePropertyData
    {
        public string propertyName;
        public string propertyValue;
    }
}
