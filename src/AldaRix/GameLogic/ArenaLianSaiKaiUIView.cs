/*
 * Shows a league-opening banner. ShowLianSaiKaiQi looks up the league config and opens the window.
 * OnOpen loads the layout, plays "JinChangAnim" and schedules a one-shot close for when that
 * animation ends. The open callback then calls Init to set both images from the config, and
 * OnClose disposes the pending timer.
 */
using ZalbeRia;

using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// 联赛开启
	/// </summary>
	public class ArenaLianSaiKaiUIView : UIView
	{
		public TMImage mImage_CompeteIcon;
		
		public TMImage mImage_WenZiUI;

		/// <summary>
		/// One-shot timer that calls CloseWindow after the entry animation's duration; OnClose
		/// disposes it and sets it to null.
		/// </summary>
		public DispatcherTimer AutoClose;


		protected internal override void OnOpen(params object[] parameters)
		{
			mMainWindow = LoadUI("/Game/UI/JingJiChang/LianSaiKai");
			AddToViewport();

			mImage_CompeteIcon = mMainWindow.GetWidgetByName ("_CompeteIcon_Image") as TMImage;
			mImage_WenZiUI = mMainWindow.GetWidgetByName ("Z_WenZiUI") as TMImage;

			//播放动画
			mMainWindow.PlayUMGAnimationByName("JinChangAnim");
			float _time = mMainWindow.GetUMGAnimationDurationByName("JinChangAnim");

			AutoClose = UIHelper.DelayInvokeOnlyOnce(_time, delegate
				{
					CloseWindow();
				});
		}

		/// <summary>
		/// Relies on the two image fields that OnOpen looks up, so it must run after the window has
		/// opened.
		/// </summary>
		public void Init(ArenaLeagueVO leagueVO)
		{
			mImage_CompeteIcon.SetSprite(leagueVO.Icon, false, true, 1f);
			mImage_WenZiUI.SetSprite(leagueVO.LeagueImge, true, true, 1f);
		}

		protected override void OnClose()
		{
			base.OnClose();
			if (AutoClose != null)
			{
				AutoClose.Dispose();
				AutoClose = null;
			}
		}

		public static void ShowLianSaiKaiQi(int LeagueID)
		{
			// A LeagueID of 0, or one with no config entry, opens nothing.
			if (LeagueID == 0)
				return;

			ArenaLeagueVO tArenaLeagueVO = ConfigVO<ArenaLeagueVO>.Instance.GetData(LeagueID);

			if (tArenaLeagueVO == null)
				return;

			// The callback ignores a view that is not an ArenaLianSaiKaiUIView.
			UIViewManager.Instance.SafeOpenWindow(UIViewID.ArenaLianSaiKai,(UIView view)=>{
				ArenaLianSaiKaiUIView tArenaLianSaiKaiUIView = view as ArenaLianSaiKaiUIView;

				if (tArenaLianSaiKaiUIView != null)
					tArenaLianSaiKaiUIView.Init(tArenaLeagueVO);
			},true);
		}
	}
}
