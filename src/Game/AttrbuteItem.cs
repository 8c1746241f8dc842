/*
 * Builds one name/value attribute row. The constructor loads the AttributeItem prefab and caches
 * its Text_Name and Text_Value blocks, so Init only writes two strings and can be called again to
 * reuse the row.
 */
using ZalbeRia;
using PELLAREX;

namespace Game
{
	/// <summary>
	/// 属性Item
	/// </summary>
    public class AttrbuteItem
    {
		public TextBlock mNameText;
		public TextBlock mValueText;
		public PrefabWidget mMainWidget;
		public PrefabWidget MainWidget
        {
			get => mMainWidget;
         }
        public AttrbuteItem()
        {
            mMainWidget = PrefabWidget.LoadUI("/Game/UI/CommonUI/ChaKanXinXi/AttributeItem");
			mNameText = mMainWidget.GetWidgetByName("Text_Name") as TextBlock;
			mValueText = mMainWidget.GetWidgetByName("Text_Value") as TextBlock;
        }
		public void Init(string name, string value)
        {
			mNameText.text = name;
			mValueText.text = value;
		}
 	}
}
