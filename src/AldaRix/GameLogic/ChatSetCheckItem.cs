/*
 * Builds one checkbox row in the chat settings. The first constructor loads the prefab and labels
 * it with the name for the channel and operation pair. It sets the toggle from the chat module's
 * stored value and writes every later toggle change back through the module. The second
 * constructor only binds the widgets of an existing prefab, leaving text, state and callback
 * unset.
 */
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
	public class ChatSetCheckItem
	{
		public Toggle mSelect_Toggle;
		public TextBlock mText_Name;
		public PrefabWidget mChatSetCheckItem;
		public PrefabWidget PrefabWidget_ChatSetCheckItem
		{
			get { return mChatSetCheckItem; }
			set { mChatSetCheckItem = value; }
		}

		public ChatSetCheckItem(ENUM_ChatChannel eNUM_ChatChannel, ChatConfigOperate chatConfigOperate)
		{
            mChatSetCheckItem = PrefabWidget.LoadUI("/Game/UI/Chat/ChatSetCheckItem", false, false);

            mSelect_Toggle = mChatSetCheckItem.GetWidgetByName("_Select_Toggle") as Toggle;
			mText_Name = mChatSetCheckItem.GetWidgetByName("_Text_Name") as TextBlock;

			//设置文本内容
			mText_Name.text = ChatChannelVO.GetSettingChannelName(eNUM_ChatChannel, chatConfigOperate);

			//设置current值			
			mSelect_Toggle.isChecked = ModuleManager.Instance.GetUILogic<ChatModule>().GetboolSetting(eNUM_ChatChannel, chatConfigOperate);

			//设置回调
			mSelect_Toggle.OnCheckStateChanged = delegate(Toggle owner, bool value)
			{
				// The captured channel and operation pick the setting to write, and ChatModule is
				// fetched again on each change rather than held.
				ModuleManager.Instance.GetUILogic<ChatModule>().SetboolSetting(eNUM_ChatChannel, chatConfigOperate, value );
			};
		}
		public ChatSetCheckItem(PrefabWidget ItemWidget)
		{
			mChatSetCheckItem = ItemWidget;
			mSelect_Toggle = mChatSetCheckItem.GetWidgetByName("_Select_Toggle") as Toggle;
			mText_Name = mChatSetCheckItem.GetWidgetByName("_Text_Name") as TextBlock;
		}
	}
}
