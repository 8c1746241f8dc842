/*
 * Wraps a prefab widget that shows one name/value text pair; both setters do nothing when the
 * matching text block was not found.
 */
using ZalbeRia;
using AldaRix;
using AldaRix.GameFramework;
using TMDebug = ZalbeRia.Debug;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class YueLiAttributeValueView
    {
        public PELLAREX.TMTextBlock mNameTextBlock;
        public PELLAREX.TMTextBlock mValueTextBlock;
        /// <summary>
        /// Looks up the "_TMText_Name" and "_TMText_Value" children. A null prefab, or a child that
        /// is missing or not a TMTextBlock, leaves that field null.
        /// </summary>
        public YueLiAttributeValueView(PELLAREX.PrefabWidget prefabWidget)
        {
            if (prefabWidget != null)
            {
                mNameTextBlock = prefabWidget.GetWidgetByName("_TMText_Name") as PELLAREX.TMTextBlock;
                mValueTextBlock = prefabWidget.GetWidgetByName("_TMText_Value") as PELLAREX.TMTextBlock;
            }
        }

        public void SetNameText(string text)
        {
            if (mNameTextBlock != null)
            {
                mNameTextBlock.text = text;
            }
        }

        public void SetValueText(string text)
        {
            if (mValueTextBlock != null)
            {
                mValueTextBlock.text = text;
            }
        }
    }
}
