/*
 * Builds one attribute row. The constructor loads a row prefab from Path and writes the
 * attribute's config name and its formatted value into the Text_Name and Text_Value blocks.
 * Callers pass different Path layouts for the same data.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.Network;

namespace AldaRix.GameLogic
{
    public class TouXian_ShuXingItem
    {
        public TMTextBlock mTMTextBlock_91;

        public TMTextBlock mTMTextBlock_92;

        public PrefabWidget mTouXian_ShuXingItem;

        public PrefabWidget PrefabWidget_TouXian_ShuXingItem
        {
            get
            {
                return this.mTouXian_ShuXingItem;
            }
            set
            {
                this.mTouXian_ShuXingItem = value;
            }
        }

        /// <summary>
        /// type is the RoleTipVO key; it is used both for the name lookup and for GetShowValue,
        /// which formats num for that type.
        /// </summary>
        public TouXian_ShuXingItem(int type,float num,string Path = "/Game/UI/TouXian/TouXian_ShuXingItem")
        {
            this.mTouXian_ShuXingItem = PELLAREX.PrefabWidget.LoadUI(Path);

            this.mTMTextBlock_91 = mTouXian_ShuXingItem.GetWidgetByName("Text_Name") as TMTextBlock;
            this.mTMTextBlock_92 = mTouXian_ShuXingItem.GetWidgetByName("Text_Value") as TMTextBlock;

            var data = ConfigVO<RoleTipVO>.Instance.GetData(type);

            string name = data.Name;
            string strValue = RoleTipVO.GetShowValue(type, num);

            this.mTMTextBlock_91.text = name;
            this.mTMTextBlock_92.text = strValue;
        }
    }
}
