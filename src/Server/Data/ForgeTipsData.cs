/*
 * Holds what a forge tip view shows: the equipment after advancing, its attribute maps before and
 * after, an animation flag and the title text.
 */
using System.Collections.Generic;
using AldaRix.GameLogic;


namespace Server.Data
{
    public class ForgeTipsData
    {
        /// <summary>
        /// Stores the given references as they are; null arguments stay null.
        /// </summary>
        public ForgeTipsData(GoodsData vEquipGoodsData, Dictionary<int, AttributeDataForUIShow> vFrontAttributeDic, Dictionary<int, AttributeDataForUIShow> vBackAttributeDic)
        {
            this.EquipGoodsData = vEquipGoodsData;
            this.FrontAttributeDic = vFrontAttributeDic;
            this.BackAttributeDic = vBackAttributeDic;
        }

        /// <summary>
        /// Leaves the item and both attribute maps null.
        /// </summary>
        public ForgeTipsData() { }

        /// <summary>
        /// 表示进阶后的装备
        /// </summary>
        public GoodsData EquipGoodsData ;

        /// <summary>
        /// 表示原始的装备属性列表
        /// </summary>
        public Dictionary<int, AttributeDataForUIShow> FrontAttributeDic;

        /// <summary>
        /// 表示进阶后，装备的属性列表
        /// </summary>
        public Dictionary<int, AttributeDataForUIShow> BackAttributeDic;
        /// <summary>
        /// 是否显示提示界面的动画效果
        /// </summary>
        public bool IsShowStarAnimation = false;
        /// <summary>
        /// 提示界面的标题显示内容
        /// </summary>
        public string TitleContent = string.Empty;
    }
}
