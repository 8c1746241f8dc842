using System;
using System.Xml.Serialization;
using AldaRix.GameCore;
using ZalbeRia;
using AldaRix.GameData;
using System.IO.Compression;

namespace AldaRix.GameFramework
{
	public enum GameConnectionState
	{
		Disconnected,
		Connecting,
		Connected,
		Reconnecting,
		ReconnectFailed,
	}

	public enum GameStates
	{
		CLIENT_READY = 0,
		CLIENT_CONNECTING,
		CLIENT_CONNECTED,
		CLIENT_LOGON
	}

    public enum NetErrorType
    {
		Protocol,
		Socket,
		Timeout,
		Platform,
    }

    public enum GameStage
    {
        PreLogin,
        PreGame,
        InGame
    }

	public enum LoginPhase
	{
		None,
		HttpDNSResolve,
		PlatformVerify,
		ConnectServer1,
		WaitLoginOn2,
		UserLoginVerified,
		GameLogined
	}

	/// <summary>
	/// Max equals the number of layers (35), so new layers go before it.
	/// </summary>
	public enum LayerTypeEnum
	{
		SceneHUD,           //场景HUD
		GameHUD,            //游戏界面
		GameHUDMenu,        //游戏界面上的menu
		GameSkillBar,       // skill bar over the HUD, never closed by CloseAllLayerExcept
		GameHUDTip,         // tips over the HUD, never closed by CloseAllLayerExcept
		UISystemBG,         //菜单背景
		UISystem,           //菜单UI
		Store,              //商城
		JieSuan,            //结算页
		Login,              //登陆界面
		UISystemSub,
		Menu,               //菜单UI
		StoreMenu,          //商城菜单
		Photo,				//拍片菜单
		Dialog,             //弹窗
		AwardDialog,        //奖励弹窗
		HintTip,            //提示信息
		FullGame,           //使用全屏显示的游戏界面
		Pandora,			//潘多拉魔盒
		TeamConfirmDialog,  //组队确认弹窗
		SequenceTriggerUI,  //对话触发界面（技能学习、亲密度界面等）
		TopDialog,			//顶级弹窗
		TopMessageTip,      //顶级消息提示
		TopMessageTipOnFullGame,//全屏游戏内的顶级消息提示
		TopMessageTipOnFullGameUp,  //全屏游戏内的顶级消息提示, 位置偏上的
		SequenceSkip,       //对话跳过层, 正常关闭层在当前场景内
		FullGameLoadingTest,  //预加载全屏界面，在所有层级最后
		NoviceGuide,        //新手指引
		NoviceGuideDialog, 	//新手指引弹框，在新手指引之上
		FullGameLoading,     //全屏场景加载界面
		LoadingTopShowUI,	//加载至顶部层的界面（随其他界面一起出栈）
		NetworkDialog,		//网断提示界面
		AddictionWarnDialog,	//防沉迷提示界面
		ShiPeiTiao,			//试配条
		QuitGameDialog,		//退出游戏提示界面
		Max
	}

	//界面显示到背景层时的附加处理
	public enum LayerExclusiveEnum
	{
		/// <summary>
		/// An unset field defaults to 0, which means no extra handling.
		/// </summary>
		none = 0, 				//无处理
		hideDownLayer = 1,		//隐藏下方的层（如果有的话）
		clearSystemMenuLayer,	//清理系统菜单层（如果是二级菜单的话）。这意味当底层是一级菜单层，二级菜单被关闭。
		closephotoLayer,		//拍照相关菜单
	}
	public enum EImagePosition3DID
	{
		None = 0,
		ShiLi = 1,        //3D父战力          
		WingZhuLingTips,  //主宰令提示
		/// <summary>
		/// Values 3 to 6, 8 and 9 have no name.
		/// </summary>
		LuoLanChengZhanNPC = 7,
		Pet = 10,         //宠物图鉴
	}

    public enum AppUpdateStage
    {
        None = 0,
        DownloadApkVersion,
        CheckLocalApk,
        DownloadApk,
        DownloadMergeDiffApk,
        DownloadVersion,
        DownloadIndex,
        DownloadPak,
        /// <summary>
        /// Finish is 8 and follows the APK stages and the version, index and pak downloads.
        /// </summary>
        Finish
    }

    public enum OrderPopUIPriority
    {
        /// <summary>
        /// 0 marks a view that needs no queue. Queued priorities start at 1.
        /// </summary>
        None,           //无需排队界面
        Upgrade = 1,    //升级界面
        MissionAccomplished,      //任务完成界面
        SystemOpenFlyView,      //系统开放界面
    }

	/// <summary>
	/// Both members are keyed by the same view id.
	/// </summary>
	public interface IUIViewFactory
	{
		UIView CreateWindow(int viewID);
		UIViewConfig GetViewConfig(int viewID);
	}

	public enum BackgroundTypeEnum
	{
		none,
		blur,
		black,
		blackBlur
	}

	/// <summary>
	/// Same shape as EventHandler but a distinct delegate type, so an EventHandler instance cannot
	/// be passed where this is expected.
	/// </summary>
	public delegate void DispatcherTimerEventHandler(System.Object sender, EventArgs args);
}
