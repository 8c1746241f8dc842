/*
 * Pairs one equipment goods entry with its selection state.
 */
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 战甲类型道具数据
    /// </summary>
    public class PrestigeEquipItemData
    {
        public GoodsData equipGoodsData;

        //可借鉴道具是否被选择
        public bool selected;
    }
}
