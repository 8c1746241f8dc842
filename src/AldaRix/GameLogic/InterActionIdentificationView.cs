/*
 * Shows an identification interaction. OnOpen loads the layout, wires the close button to
 * FinishInterAction followed by CloseWindow, and fills the title and info text from the InterActVO
 * passed first. The class defines no OnClose, so it makes no OnInterActionCompleted call of its
 * own and ignores any parameter after the first.
 */
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.Audio;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic 
{
	public class InterActionIdentificationView : UIView
	{
		public TMButton mClose;
		public TMTextBlock mTitle;
		public TMTextBlock mName;
		public TMTextBlock mTMText_Info;
		public InterActionModule mLogic;

		protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI(this.GetUIPath());
			mLogic = ModuleManager.Instance.GetUILogic<InterActionModule>();
            AddToViewport();

			mClose = mMainWindow.GetWidgetByName("_Close") as TMButton;
			mClose.OnClick = ()=>
			{
				mLogic.FinishInterAction();
				CloseWindow();
			};
            mTitle = mMainWindow.GetWidgetByName("_Title") as TMTextBlock;
			mName = mMainWindow.GetWidgetByName("_Name") as TMTextBlock;
            mTMText_Info = mMainWindow.GetWidgetByName("_TMText_Info") as TMTextBlock;

			// paras[0] must be an InterActVO; the direct cast throws for any other type.
			if (paras.Length != 0) 
			{ 
				var config = (InterActVO)paras[0]; 
				string strBName = config.InteractTitle_Language;
 				mTitle.text = strBName; 
				string strText = config.GetInteractText();
 				mTMText_Info.text = strText;   
            }
        }

		public override string GetUIPath()
		{
			return "/Game/UI/InterAction/InterActionIdentification"; 
		}
	}
} 
