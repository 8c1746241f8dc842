/*
 * Shows a hint window for one wardrobe page chosen by level. OnOpen loads the layout, binds the
 * widgets and click handlers, and then calls Init, which fills the icon and the message from that
 * page's WardrobeVO.
 */
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
	public class WardrobeUnlockHint : UIView
	{
		private TMButton btnClose;
		private RichTextBlock txtInfo;
		private TMImage imgIcon;
		private TMButton btnGo;
		public int level = 1;

		protected internal override void OnOpen(params object[] parameters)
		{
			// The level is read only when exactly one argument is passed; with any other count it
			// keeps its current value, which starts at 1.
			if (parameters.Length == 1) level = (int)parameters[0];
			mMainWindow = LoadUI(GetUIPath());

			btnClose = mMainWindow.GetWidgetByName ("TMButton_BG") as TMButton;
			imgIcon = mMainWindow.GetWidgetByName ("TMImage_122") as TMImage;
			txtInfo = mMainWindow.GetWidgetByName ("TMTextBlock_415") as RichTextBlock;
			btnGo = mMainWindow.GetWidgetByName ("TMButton_Go") as TMButton;

			AddToViewport();

			btnClose.OnClick = ()=>{
				CloseWindow();
			};
			btnGo.OnClick = ()=>{
				UIViewManager.Instance.OpenWindow(UIViewID.Wardrobe);
				CloseWindow();
			};

			// Init must run after the widget lookups above, because it writes to imgIcon and
			// txtInfo.
			Init();
		}

		public override string GetUIPath()
		{
			return "/Game/UI/YiChu/Tip_JieSuo";
		}

		public void Init()
		{
			WardrobeVO vo = ConfigVO<WardrobeVO>.Instance.GetData(level);
			imgIcon.textureName = string.Format("/Game/UI/Atlas/0_20/TaoZhuangTu/{0}.{0}", vo.PageImage);
			txtInfo.text = string.Format(Global.GetLang("Wardrobe_PageUnLockMessage"), vo.Name);
		}
	}
}
