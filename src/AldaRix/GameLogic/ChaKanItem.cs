/*
 * Loads a reusable row prefab with an icon, a name label and a value label, binding each by child
 * name; Init then sets the icon sprite from a path and both texts.
 */
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class ChaKanItem
    {
        public TMImage mIcon;
        public TextBlock mName;
        public TextBlock mValue;
        public PrefabWidget mMainWidget;
        public PrefabWidget MainWidget { get => mMainWidget; }

        public ChaKanItem()
        {
            mMainWidget = PrefabWidget.LoadUI("/Game/UI/CommonUI/ChaKanXinXi/ChaKanItem");
            mIcon = mMainWidget.GetWidgetByName("Icon") as TMImage;
            mName = mMainWidget.GetWidgetByName("Name") as TextBlock;
            mValue = mMainWidget.GetWidgetByName("Value") as TextBlock;

        }

        /// <summary>
        /// Each call overwrites all three parts, so one item can be refilled for a different entry.
        /// </summary>
        public void Init(string path, string name, string value)
        {
            mIcon.SetSprite(path);
            mName.text = name;
            mValue.text = value;
        }
    }
}
