/*
 * Loads one list-entry prefab and binds its three rich text children once in the constructor, so
 * Initialize can fill name, value and description in one call; each `as` cast yields null if the
 * named child is not a RichTextBlock.
 */
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class AttributeItem
    {
        public PELLAREX.PrefabWidget widget = null;

        public PELLAREX.PrefabWidget MainWidget
        {
            get { return widget; }
        }

        public PELLAREX.RichTextBlock mTMTextBlock_Name;
        public PELLAREX.RichTextBlock mTMTextBlock_Value;
        public PELLAREX.RichTextBlock mTMTextBlock_Des;

        public AttributeItem()
        {
            widget = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/ShuXing_Item", false, false);
            mTMTextBlock_Name = widget.GetWidgetByName("ShuXing_Txt") as PELLAREX.RichTextBlock;
            mTMTextBlock_Value = widget.GetWidgetByName("ShuXing_Txt_1") as PELLAREX.RichTextBlock;
            mTMTextBlock_Des = widget.GetWidgetByName("NeiRong_Txt") as PELLAREX.RichTextBlock;
        }

        public void Initialize(string name, string value, string des)
        {
            // The name is wrapped in 【】 brackets, so "Speed" shows as 【Speed】; value and
            // description are shown unchanged.
            mTMTextBlock_Name.text = string.Format("【{0}】", name);
            mTMTextBlock_Value.text = value;
            mTMTextBlock_Des.text = des;
        }
    }
}
