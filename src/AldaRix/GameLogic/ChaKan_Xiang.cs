/*
 * Wraps one name/value row prefab: the constructor loads it once and finds its Name and Value text
 * blocks, and Init writes both strings into them.
 */
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class ChaKan_Xiang
    {
        public TextBlock mName;
        public TextBlock mValue;
        public PrefabWidget mMainWidget;

        public PrefabWidget MainWidget
        {
            get { return mMainWidget; }
        }
        public ChaKan_Xiang()
        {
            mMainWidget = PELLAREX.PrefabWidget.LoadUI("/Game/UI/CommonUI/ChaKanXinXi/ChaKan_Xiang");
            mName = mMainWidget.GetWidgetByName("Name") as TextBlock;
            mValue = mMainWidget.GetWidgetByName("Value") as TextBlock;
        }

        public void Init(string name,string value)
        {
            mName.text = name;
            mValue.text = value;
        }
    }
}
