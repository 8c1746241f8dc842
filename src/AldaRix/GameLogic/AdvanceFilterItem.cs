/*
 * Loads one dropdown item prefab and pulls its two name labels, button and selection image out by
 * widget name; each lookup uses as, so a missing or differently typed widget leaves its field
 * null.
 */
using System;
using PELLAREX;

namespace AldaRix.GameLogic
{

	public class AdvanceFilterItem
	{
		public PrefabWidget mSelfWidget;
	    public int id = -2;

		public TextBlock name;
		public TextBlock nameUnselect;
		public TMButton button;
		public TMImage imgSelect;
	    public Action<int> actChoose;

		public AdvanceFilterItem()
		{
			mSelfWidget = PrefabWidget.LoadUI("/Game/UI/Advance/Item_XiaLaDa");
			name = mSelfWidget.GetWidgetByName("TextBlock_8") as TextBlock;
			nameUnselect = mSelfWidget.GetWidgetByName("text") as TextBlock;
			button = mSelfWidget.GetWidgetByName("btn") as TMButton;
			imgSelect = mSelfWidget.GetWidgetByName("TMImage_Sel") as TMImage;
		}
	}
}
