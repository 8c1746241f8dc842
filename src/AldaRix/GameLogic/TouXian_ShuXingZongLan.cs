/*
 * Lists the combined attributes from TouXianModule.GetAllAttributeDict in a vertical box, or shows
 * an empty-state text when there are none. The constructor only binds the two widgets, so Refresh
 * must be called to fill them, and it can be called again to rebuild the list.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.Network;
using Server;

namespace AldaRix.GameLogic
{
    public class TouXian_ShuXingZongLan
    {
        public VerticalBox mVerticalBoxAtt;
        public TMTextBlock mTMTextBlock_Kong;
        public PrefabWidget mTouXian_ShuXingZongLan;

        public PrefabWidget PrefabWidget_TouXian_ShuXingZongLan
        {
            get
            {
                return this.mTouXian_ShuXingZongLan;
            }
            set
            {
                this.mTouXian_ShuXingZongLan = value;
            }
        }

        public TouXian_ShuXingZongLan(PrefabWidget ItemWidget)
        {
            mTouXian_ShuXingZongLan = ItemWidget;
            mVerticalBoxAtt = mTouXian_ShuXingZongLan.GetWidgetByName("_VerticalBoxAtt") as VerticalBox;
            mTMTextBlock_Kong = mTouXian_ShuXingZongLan.GetWidgetByName("TMTextBlock_Kong") as TMTextBlock;
        }

        public void Refresh()
        {
            // Clearing first means a repeat Refresh never duplicates rows. An empty dictionary
            // leaves the box cleared and hidden and shows TMTextBlock_Kong instead.
            mVerticalBoxAtt.ClearChildren();
            var dic = TouXianModule.GetAllAttributeDict();
            if (dic.Count > 0)
            {
                foreach (var kv in dic)
                {
                    // Rows here use the ShuXingItem3 layout rather than the default one.
                    TouXian_ShuXingItem item = new TouXian_ShuXingItem(kv.Key, kv.Value, "/Game/UI/TouXian/TouXian_ShuXingItem3");
                    mVerticalBoxAtt.AddChildToVerticalBox(item.PrefabWidget_TouXian_ShuXingItem);
                }
                mTMTextBlock_Kong.SetVisibility(false);
                mVerticalBoxAtt.SetVisibility(true);
            }
            else
            {
                mTMTextBlock_Kong.SetVisibility(true);
                mVerticalBoxAtt.SetVisibility(false);
            }
        }
    }
}
