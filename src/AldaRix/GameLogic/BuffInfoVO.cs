/*
 * Partial buff record whose three lookup methods each ask BufflibCacheProxy for a tooltip entry
 * keyed by this record's ID. When the cache returns null they fall back to the record's own
 * Tooltips, Icon or Name. Param, PileRule, Duration and ClearType can be read publicly but set
 * only from inside the assembly.
 */
namespace AldaRix.GameLogic
{
    //<type>
    //convert_from_bufflib
    //</type>
    //< namespace >
    //BuffLib
    //</namespace>

    //< description >
    //Buff类型表
    //</description>
    sealed public partial class BuffInfoVO
    {
        //<summary>
        //根据配置表的Tooltips多语言字段 GetBuffTooltipsInfoByID
        //</summary>
        public string GetBuffTooltips_language()
        {
            // The lookup is repeated on every call, and a null result means the cache has no entry
            // for this ID.
            var buffTooltipsInfo = BufflibCacheProxy.Instance.GetBuffTooltipsInfoByID(this.ID);
            return buffTooltipsInfo == null ? this.Tooltips : buffTooltipsInfo.Tooltips;
        }

        public string GetBuffIcon()
        {
            var buffTooltipsInfo = BufflibCacheProxy.Instance.GetBuffTooltipsInfoByID(this.ID);
            return buffTooltipsInfo == null ? this.Icon : buffTooltipsInfo.Icon;
        }

        public string GetName_language()
        {
            var buffTooltipsInfo = BufflibCacheProxy.Instance.GetBuffTooltipsInfoByID(this.ID);
            return buffTooltipsInfo == null ? this.Name : buffTooltipsInfo.Name;
        }
        //<summary>
        //参数
        //</summary>
        public string Param { get; internal set; }
        //<summary>
        //叠加规则
        //</summary>
        public int PileRule { get; internal set; }
        //<summary>
        //持续时间
        //</summary>
        public int Duration { get; internal set; }
        //<summary>
        //Buff清楚类型
        //</summary>
        public int[] ClearType { get; internal set; }
    };
}
