/*
 * Wraps the tip widget in two ways. One constructor loads the TouXian_Tip layout itself and adds a
 * row for each attribute of a FightTitleVO. The other binds an existing widget and leaves its grid
 * as it is. Both find the close button and the list grid by name, and neither gives the close
 * button a click handler.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.Network;

namespace AldaRix.GameLogic
{
    public class TouXian_Tip
    {
        public TMButton mTMButton_Close;
        public TMGridCanvasPanel mTMGridCanvasPanel_List;
        public PrefabWidget mTouXian_Tip;

        public PrefabWidget PrefabWidget_TouXian_Tip
        {
            get
            {
                return this.mTouXian_Tip;
            }
            set
            {
                this.mTouXian_Tip = value;
            }
        }

        public TouXian_Tip(FightTitleVO fightTitleVO)
        {
            this.mTouXian_Tip = PELLAREX.PrefabWidget.LoadUI("/Game/UI/TouXian/TouXian_Tip");

            this.mTMButton_Close = mTouXian_Tip.GetWidgetByName("_TMButton_Close") as TMButton;
            this.mTMGridCanvasPanel_List = mTouXian_Tip.GetWidgetByName("_TMGridCanvasPanel_List") as TMGridCanvasPanel;

            // Clearing removes any rows the layout already holds before the attribute rows go in,
            // using the default item layout.
            this.mTMGridCanvasPanel_List.ClearChildren();
            foreach (var kv in fightTitleVO.GetAttributeDict())
            {
                TouXian_ShuXingItem item = new TouXian_ShuXingItem(kv.Key, kv.Value);
                mTMGridCanvasPanel_List.AddChildToReposition(item.PrefabWidget_TouXian_ShuXingItem);
            }
        }

        public TouXian_Tip(PrefabWidget ItemWidget)
        {
            this.mTouXian_Tip = ItemWidget;
            this.mTMButton_Close = mTouXian_Tip.GetWidgetByName("_TMButton_Close") as TMButton;
            this.mTMGridCanvasPanel_List = mTouXian_Tip.GetWidgetByName("_TMGridCanvasPanel_List") as TMGridCanvasPanel;
        }
    }
}
