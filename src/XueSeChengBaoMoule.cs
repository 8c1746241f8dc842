/*
 * Client logic for the BloodCastle scene. Opening the module registers a loading-complete observer
 * and reads the rank config; closing removes the observer. Each static network handler
 * deserializes one server message. The scene-info handler stores its data on the module, then
 * opens the view with it or, if the view is open, raises a refresh event. The score and
 * random-event handlers forward their data as UI events, and the HUD score goes to
 * QueueInfoManager. The settlement handler disables input, closes all logic and windows, and plays
 * the result sequence before opening the result window.
 */
using System;
using AldaRix.GameLogic;
using ZalbeRia;
using AldaRix.Network;
using AldaRix.GameFramework;
using AldaRix.GameCore;

public class XueSeChengBaoMoule : LogicModuleBase
{
    //npc id
    public int NpcID = 996;

    public int ShowTime = 5;

    /// <summary>
    /// Replaced by each scene-info message with whatever deserialization returns, null included.
    /// </summary>
    public Server.Data.BloodCastUIInfo mCurrentData;

    protected internal override void InternalOpen(params object[] argument)
    {
        // InternalClose unregisters a delegate for the same handler method.
        UIEventCenter.Instance.RegisterObserver(EventType.LoadingBarComolete,
            new Action<EventObject>(LoadingBarComoleteEvent));
        ConfigVO<BloodCastleRankVO>.Instance.GetData();
    }

    protected override void InternalClose()
    {
        UIEventCenter.Instance.UnRegisterObserver(EventType.LoadingBarComolete,
            new Action<EventObject>(LoadingBarComoleteEvent));
    }

    public void LoadingBarComoleteEvent(EventObject obj)
    {
        // The saved playBrageAni value is reset only in Normal map mode; other modes keep it.
        if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.Normal)
        {
            //进分发完成后，清除广播重置显示动画开启状态
            RoleSaveData.SetInt("playBrageAni", 0);
        }
    }

    public bool IsInActivityOpenTime()
    {
        // Any positive enter-remaining time for activity 6 counts as open.
        ActivityVO mActivityVO = ActivityVO.GeActivityVOById(6);
        int curTime = mActivityVO.GetEnterRemainTime();
        return curTime > 0;
    }



    [NetworkCallback(TCPGameServerCmds.CMD_SPR_BLOODCASTLE_NOTIFY_SCENE_INFO)]
    public static void UpDateStateRecive(SocketConnectEventArgs e)
    {
        // The handler is static, so it reaches module state through ModuleManager.
        XueSeChengBaoMoule mModule = ModuleManager.Instance.GetUILogic<XueSeChengBaoMoule>();

        mModule.mCurrentData = e.bytesData.BytesToObject<Server.Data.BloodCastUIInfo>(0, e.bytesData.Length);

        if (mModule.mCurrentData != null)
        {
            if (UIViewManager.Instance.IsWindowOpen(UIViewID.XueSeChengBao) == false)
            {
                UIViewManager.Instance.SafeOpenWindow(UIViewID.XueSeChengBao,
                    (view) =>
                    {
                        XueSeChengBaoUIView mXsView = view as XueSeChengBaoUIView;
                        // Reads mModule.mCurrentData when the callback runs, so a message arriving
                        // in between is the one shown.
                        mXsView.RefreshSceneInfo(mModule.mCurrentData);
                    }
                    , true);
            }
            else
            {
                // An open view is updated through the XueSeRefreshSceneUI event instead of being
                // reopened.
                UIEventCenter.Instance.Execute(EventType.XueSeRefreshSceneUI, mModule.mCurrentData);
            }
        }
    }



    [NetworkCallback(TCPGameServerCmds.CMD_SPR_NOTIFY_SCORE_CHANGE)]
    public static void RefreshScoreChange(SocketConnectEventArgs e)
    {
        Server.Data.NotifyScoreChange mData = e.bytesData.BytesToObject<Server.Data.NotifyScoreChange>(0, e.bytesData.Length);

        if (mData == null)
        {
            // A message that deserializes to null is logged and dropped.
            Debug.LogError("NotifyScoreChange is Null");
            return;
        }

        UIEventCenter.Instance.Execute(EventType.XueSeRefreshScoreChange, mData);

    }

    [NetworkCallback(TCPGameServerCmds.CMD_SPR_BLOODCASTLE_HUD_SCORE)]
    public static void CMD_SPR_BLOODCASTLE_HUD_SCORE_Receive(SocketConnectEventArgs e)
    {
        Server.Data.SCHudScoreInfo mData = e.bytesData.BytesToObject<Server.Data.SCHudScoreInfo>(0, e.bytesData.Length);
        int jifen = mData.scoreChange; 
        int increase = mData.increaseP;
        // The score change and the increase value go straight to the HUD queue.
        QueueInfoManager.AddJiFenChange(jifen, increase); 
    }

    //随机事件广播
    [NetworkCallback(TCPGameServerCmds.CMD_SPR_BLOODCASTLE_RAND_EVENT)]
    public static void RandomEventRecive(SocketConnectEventArgs e)
    {
        Server.Data.RandEventItem mData = e.bytesData.BytesToObject<Server.Data.RandEventItem>(0, e.bytesData.Length);

        // Null messages are ignored.
        if (mData != null)
        {
            UIEventCenter.Instance.Execute(EventType.XueSeRefreshRandomEvent, mData);
        }
    }

    //随机事件结束广播
    [NetworkCallback(TCPGameServerCmds.CMD_SPR_BLOODCASTLE_RAND_EVENT_END)]
    public static void RandomEventRndRecive(SocketConnectEventArgs e)
    {
        Server.Data.BloodCastleRandEventEnd mData =
            e.bytesData.BytesToObject<Server.Data.BloodCastleRandEventEnd>(0, e.bytesData.Length);

        // Null messages are ignored.
        if (mData != null)
        {
            UIEventCenter.Instance.Execute(EventType.XueSeRefreshRandomEndEvent, mData);
        }
    }

    //血色城堡结算
    [NetworkCallback(TCPGameServerCmds.CMD_SPR_BLOODCASTLE_JIESUAN)]
    public static void HandleJieSuanRespond(SocketConnectEventArgs e)
    {
        Server.Data.BloodCastleJiesuan data = e.bytesData.BytesToObject<Server.Data.BloodCastleJiesuan>(0, e.bytesData.Length);
        if (data != null)
        {
            // The work is passed as a delegate to Global.CopyResultSlowAction together with the
            // role's map code.
            Global.CopyResultSlowAction(delegate
            {
                // Skipped while the loading-map window is open.
                if (UIViewManager.Instance.IsWindowOpen(UIViewID.LoadingMap) == false)
                {
                    // Input is disabled and every module and window is closed first; the result
                    // window opens with data only inside the callback given to
                    // PlayJieSuanSequence.
                    GameInstance.Game.GameScene.DisableInput = true;

                    ModuleManager.Instance.CloseAllUILogic();
                    UIViewManager.Instance.CloseAllWindow(false);

                    FuBenJieSuanView.PlayJieSuanSequence(delegate
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.XSCBJieSuanView, true, data);
                    });
                }
            },
               Global.Data.roleData.MapCode);
        }
    }
}
