/*
 * Builds one tab button from a prefab: the same label goes into both the selected and the normal
 * text, the Select setter toggles which of the two panels is visible, and a click passes this item
 * and its type number to the callback supplied by the owner.
 */
using AldaRix.GameFramework;
using System;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class AttributeTabItem
    {
        public PELLAREX.PrefabWidget widget = null;
        public PELLAREX.Widget selectWidget;
        public PELLAREX.Widget normalWidget;

        public PELLAREX.PrefabWidget MainWidget
        {
            get { return widget; }
        }

        /// <summary>
        /// Write-only: true shows Panel_Selected and hides Panel_Normal, false does the reverse, so
        /// one panel is visible after each set.
        /// </summary>
        public bool Select
        {
            set
            {
                selectWidget.SetVisibility(value, false, false);
                normalWidget.SetVisibility(!value, false, false);
            }
        }

        public AttributeTabItem(int type, string name, Action<AttributeTabItem, int> tabClick)
        {
            widget = PELLAREX.PrefabWidget.LoadUI("/Game/UI/BagUI/Item_LIst_ShuXing_2", false, false);
            selectWidget = widget.GetWidgetByName("Panel_Selected");
            normalWidget = widget.GetWidgetByName("Panel_Normal");


            PELLAREX.TMTextBlock selectedText = widget.GetWidgetByName("TMText_Selected") as PELLAREX.TMTextBlock;
            PELLAREX.TMTextBlock normalText = widget.GetWidgetByName("TMText_Normal") as PELLAREX.TMTextBlock;
            normalText.text = name;
            selectedText.text = name;
            PELLAREX.TMButton mTMButton_Sex = widget.GetWidgetByName("Button") as PELLAREX.TMButton;
            // The lambda captures type and tabClick, so every click reports the values given at
            // construction.
            mTMButton_Sex.OnClick = () =>
            {
                tabClick(this,type);
            };
        }
    }
}
