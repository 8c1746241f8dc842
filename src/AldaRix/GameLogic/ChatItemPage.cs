/*
 * Wraps a chat page prefab and the grid panel inside it, either loading the prefab itself or
 * adopting a widget that is passed in. Both constructors look up the grid by name, and AddItems
 * and SetHeight forward their arguments to that grid.
 */
using PELLAREX;

namespace AldaRix.GameLogic
{
	public class ChatItemPage 
	{
		public TMGridCanvasPanel mTMGridCanvasPanel;
		public PrefabWidget mChatItemPage;

		public PrefabWidget PrefabWidget_ChatItemPage
		{
			get { return mChatItemPage; }
			set { mChatItemPage = value; }
		}
		
		public ChatItemPage()
		{
            mChatItemPage = PrefabWidget.LoadUI("/Game/UI/Chat/ChatItemPage", false, false);

            mTMGridCanvasPanel = mChatItemPage.GetWidgetByName("_TMGridCanvasPanel") as TMGridCanvasPanel;
		}
		public ChatItemPage(PrefabWidget ItemWidget)
		{
			mChatItemPage = ItemWidget;
			mTMGridCanvasPanel = mChatItemPage.GetWidgetByName("_TMGridCanvasPanel") as TMGridCanvasPanel;
		}

		public void AddItems(PrefabWidget prefabWidget)
		{
			mTMGridCanvasPanel.AddChildToReposition(prefabWidget, true);
		}
		/// <summary>
		/// Count sets how many items go on one line. H goes to the grid's per-item height and W to
		/// its per-item width, applied in that order.
		/// </summary>
		public void SetHeight(int Count, float W,float H)
		{
			mTMGridCanvasPanel.OneLineCountAutoRePosition(Count);
			mTMGridCanvasPanel.OneHeightAutoRePosition(H);
			mTMGridCanvasPanel.OneWidthAutoRePosition(W);
		}

	}
}
