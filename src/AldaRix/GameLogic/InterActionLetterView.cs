/*
 * Shows a letter interaction. The InterActVO passed first supplies the name and body text, and the
 * close button calls FinishInterAction and then closes. OnClose reports mID and mGoodsID to the
 * InterActionModule; both stay 0 unless they are passed.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic 
{
	// 图书5界面
	public class InterActionLetterView : UIView
	{
		private InterActionModule mLogic;
		public TMButton mCloseBtn;
		public TMTextBlock mTMText_Name;
		public TMTextBlock mTMText_Info;
		public int mGoodsID = 0;
		public long mID = 0; 

		protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI("/Game/UI/InterAction/InterActionLetter");
			mLogic = ModuleManager.Instance.GetUILogic<InterActionModule>();
            AddToViewport();

			mCloseBtn = mMainWindow.GetWidgetByName("_CloseBtn") as TMButton;

			
			mCloseBtn.OnClick = ()=>
			{
				mLogic.FinishInterAction();
				CloseWindow();
			};

			mTMText_Name = mMainWindow.GetWidgetByName("_TMText_Name") as TMTextBlock;
			mTMText_Info = mMainWindow.GetWidgetByName("_TMText_Info") as TMTextBlock;

			if (paras.Length != 0) 
			{ 
				var config = (InterActVO)paras[0]; 
				string strBName = config.InteractTitle_Language;
 				mTMText_Name.text = strBName; 
				string strText = config.GetInteractText();
 				mTMText_Info.text = strText;   
			}

			// Once more than one parameter is passed, a third must follow: a boxed long id at
			// index 1 and a boxed int goods id at index 2.
			if (paras.Length > 1)
			{
				mID = (long)paras[1];
				mGoodsID = (int)paras[2];
			}
        }

		protected override void OnClose() 
		{
			mLogic.OnInterActionCompleted(mID, mGoodsID);
		}
	}
}
