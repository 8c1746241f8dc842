/*
 * Drives the client side of a layered gold dungeon: it reads tuning values from config, sends
 * progress, enter, sweep and double-award requests, and applies the server replies to one shared
 * module instance fetched through ModuleManager. Each static reply handler looks that instance up,
 * writes the reply fields into its public cache, then opens a window, raises a UI event or calls
 * the SetGoldCastleData_Dgt delegate. The enter reply must fill BattleDungeonId, BattleStartTime,
 * StageValue and CurrencyQuantityForEnterDungeon before it opens the battle window, because
 * GoldCastleBattleInfoUIView.OnOpen copies them at that moment. After that the view keeps the
 * module's StageValue and GetGoldCoinQuantity up to date from stage and currency events. It also
 * runs a once-per-second countdown against the server start time and shows the failure tip when
 * that time runs out.
 */
using Server;
using ProtoBuf;
using ProtoBuf.Serializers;
using System;
using System.Collections.Generic;
using AldaRix.Network;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using PELLAREX;
using Server.Tools;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 聚宝堂模块
    /// </summary>
    public class GoldCastleModule : LogicModuleBase
    {
        /// <summary>
        /// 聚宝堂主界面显示数据更新的通知
        /// </summary>
        public Action SetGoldCastleData_Dgt;


        #region 逻辑数据


        /// <summary>
        /// 聚宝堂NPCid用于寻路
        /// </summary>
        public int GoldCastleNpcId
        {
            // Loads lazily: any cached value of zero or less makes the getter read config again,
            // so writing 0 or a negative number through the setter forces a reload on the next
            // read.
            get
            {
                if (m_GoldCastleNpcId <= 0)
                {
                    m_GoldCastleNpcId = UnifiedConfig.SpecialPara.GetIntData("GoldCastleNpcId");
                }

                // A second check catches a config entry that is missing or not positive and stores
                // the fixed fallback id, so the getter never returns a value of zero or less.
                if (m_GoldCastleNpcId <= 0)
                {
                    m_GoldCastleNpcId = 766;
                }

                return m_GoldCastleNpcId;
            }
            set { m_GoldCastleNpcId = value; }
        }
        //用于缓存的值
        public int m_GoldCastleNpcId = -1;

        /// <summary>
        /// 挑战消耗的物品Id
        /// </summary>
        public static int GoldCastleCostGoodsId
        {
            // The cost item is the EnterGoods of the dungeon record for the module's current
            // BattleDungeonId. Once a positive value is cached it stays, even if BattleDungeonId
            // changes later, unless the field is set back to zero or less.
            get
            {
                if (m_GoldCastleCostGoodsId <= 0)
                {
                    // If the module or the dungeon record cannot be found, nothing is assigned
                    // here and the fixed fallback below is cached instead. Example:
                    // BattleDungeonId still 0 with no matching record gives the fallback, which is
                    // then kept.
                    GoldCastleModule mSysModule = ModuleManager.Instance.GetUILogic<GoldCastleModule>();
                    if (mSysModule != null)
                    {
                        FuBenVO mVoForBattleDungeon = FuBenVO.GetFuBenVOById(mSysModule.BattleDungeonId);
                        if (mVoForBattleDungeon != null)
                        {
                            m_GoldCastleCostGoodsId = mVoForBattleDungeon.EnterGoods;
                        }
                    }
                }
                if (m_GoldCastleCostGoodsId <= 0)
                {
                    m_GoldCastleCostGoodsId = 800158;
                }
                return m_GoldCastleCostGoodsId;
            }
            set { m_GoldCastleCostGoodsId = value; }
        }
        //用于缓存的值
        public static int m_GoldCastleCostGoodsId = -1;


        /// <summary>
        /// 聚宝堂货币类型
        /// </summary>
        public static int GoldCastCurrencyType
        {
            // Uses the same lazy pattern as the other settings. The result is cast to MoneyTypes
            // when the battle view opens and is compared with the money type carried by
            // currency-change events in UpdateCurrency.
            get
            {
                if (m_GoldCastCurrencyType <= 0)
                {
                    m_GoldCastCurrencyType = UnifiedConfig.SpecialPara.GetIntData("GoldMapCopyMoneyType");
                }
                if (m_GoldCastCurrencyType <= 0)
                {
                    m_GoldCastCurrencyType = 800158;
                }
                return m_GoldCastCurrencyType;
            }
            set { m_GoldCastCurrencyType = value; }
        }
        //用于缓存的值
        public static int m_GoldCastCurrencyType = -1;


        /// <summary>
        /// 每日免费时间
        /// </summary>
        public int FreeTimes
        {
            // The daily free count comes from config. If config gives zero or less, 1 is used, so
            // the property never returns less than 1.
            get
            {
                if (m_FreeTimes <= 0)
                {
                    m_FreeTimes = UnifiedConfig.SpecialPara.GetIntData("GoldMapFreeTimes");
                }

                if (m_FreeTimes <= 0)
                {
                    m_FreeTimes = 1;
                }
                return m_FreeTimes;
            }
            set { m_FreeTimes = value; }
        }
        //用于缓存的值
        public int m_FreeTimes = -1;


        /// <summary>
        /// 聚宝堂抬头偏移位置
        /// </summary>
        public static string GoldCastleNpcOffset
        {
            // Besides returning the offset string, the getter parses it into mNpcOffsetX and
            // mNpcOffsetY as a side effect. Parsing only happens when the cached string was empty
            // on entry, so a non-empty value written through the setter is not re-parsed.
            get
            {
                if (string.IsNullOrEmpty(mGoldCastleNpcOffset))
                {
                    mGoldCastleNpcOffset = UnifiedConfig.SpecialPara.GetStringData("GoldCastleNpcOffset");
                    // RemoveEmptyEntries drops blank pieces, so "10,,20" still yields two parts.
                    // Only exactly two parts update the offsets: "10,20" gives X=10 and Y=20,
                    // while "10" leaves both at their previous values (initially 0). A non-empty
                    // string always skips the default block below.
                    string[] offsetListStr = mGoldCastleNpcOffset.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    if (offsetListStr != null && offsetListStr.Length == 2)
                    {
                        mNpcOffsetX = Global.SafeConvertToInt32(offsetListStr[0]);
                        mNpcOffsetY = Global.SafeConvertToInt32(offsetListStr[1]);
                    }
                }

                // Runs only when config gave an empty string. It stores the built-in default and
                // parses it the same way, so "-126,160" sets X to -126 and Y to 160.
                if (string.IsNullOrEmpty(mGoldCastleNpcOffset))
                {
                    mGoldCastleNpcOffset = "-126,160";//客户端默认值

                    string[] offsetListStr = mGoldCastleNpcOffset.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    if (offsetListStr != null && offsetListStr.Length == 2)
                    {
                        mNpcOffsetX = Global.SafeConvertToInt32(offsetListStr[0]);
                        mNpcOffsetY = Global.SafeConvertToInt32(offsetListStr[1]);
                    }
                }

                return mGoldCastleNpcOffset;
            }
            set { mGoldCastleNpcOffset = value; }
        }
        /// <summary>
        /// These static fields are shared by every reader and hold 0 until the GoldCastleNpcOffset
        /// getter has parsed a string.
        /// </summary>
        public static string mGoldCastleNpcOffset = string.Empty;
        public static int mNpcOffsetX = 0;
        public static int mNpcOffsetY = 0;


        #endregion 逻辑数据


        #region 基础功能
        /// <summary>
        /// 被UI打开的处理
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            // The property is read only for its side effect, which loads and parses the NPC
            // offsets before the UI opens. The local variable itself is never used.
            string GoldCastleNpcOffsetT = GoldCastleNpcOffset;
            base.InternalOpen(argument);
        }
        /// <summary>
        /// 被UI关闭的处理
        /// </summary>
        protected override void InternalClose()
        {
            base.InternalClose();
        }
        /// <summary>
        /// 每帧更新
        /// </summary>
        public override void Update()
        {

        }
        #endregion 基础功能


        #region 协议交互


        /// <summary>
        /// 寻路到聚宝堂NPC
        /// </summary>
        public static void NavigateGoldCastleNpc()
        {
            // Closes item tips and the bag first so they are not left on screen while navigation
            // starts or a message box appears.
            UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
            UIViewManager.Instance.CloseWindow(UIViewID.GoodFunctionTip);
            UIViewManager.Instance.CloseWindow(UIViewID.Bag);
            // On a cross-server map, navigation is not attempted. Instead a message box offers to
            // return to the source server's birth map, and its other button simply closes the box.
            if (Global.IsKuaFuMap())
            {
                MessageBoxView.ShowMessageBox(
                    Global.GetLang("GoldCastle_GoToLocalServer"),
                    Global.GetLang("STR_101243"),
                    (messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                    },
                    Global.GetLang("STR_101803"),
                    (messageBoxView) =>
                    {
                        Global.ChangeToSrcServerBirthMap();
                        messageBoxView.CloseWindow();
                    });//返回本服
            }
            else
            {
                // A non-zero scene UI class is treated as being inside an instanced dungeon. The
                // player gets a tip and the method returns without pathfinding.
                if (MapGameModeUtil.GetMapSceneUIClass() != 0)
                {
                    //副本地图内，不能寻路
                    Super.ShowTextTipMessage(Global.GetLang("GoldCastle_InInstanceDungeon"));
                    return;
                }

                GoldCastleModule mSysModule = ModuleManager.Instance.GetUILogic<GoldCastleModule>();
                if (mSysModule != null)
                {
                    // The NPC record supplies the map code for the NPC id. AutoFindRoad then
                    // receives that map code, the NPC id and the two fixed arguments shown.
                    NPCInfoVO tNPCInfoVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(mSysModule.GoldCastleNpcId);
                    Super.AutoFindRoad(tNPCInfoVO.MapCode, 3, mSysModule.GoldCastleNpcId, 1);//自动寻路
                }
            }
        }


        /// <summary>
        /// 打开聚宝堂NPC面板
        /// </summary>
        public static void OpenGoldCastleNpcDialog()
        {
            GoldCastleModule mSysModule = ModuleManager.Instance.GetUILogic<GoldCastleModule>();
            if (mSysModule != null)
            {
                // Opens the dialog by simulating a left click on the NPC sprite with ShowDlg set.
                // RoleID is the NPC id plus the fixed offset shown, and ExtensionID carries the
                // plain NPC id.
                GameInstance.Game.GameScene.LeftButtonClickOnSprite(null, new SpriteNotifyEventArgs
                {
                    RoleID = mSysModule.GoldCastleNpcId + 2130706432L,
                    SpriteType = GSpriteTypes.NPC,
                    ShowDlg = true,
                    ExtensionID = mSysModule.GoldCastleNpcId
                });
            }
        }


        /// <summary>
        /// 打开聚宝堂主界面
        /// </summary>
        public static void OpenGoldCastleMainUI()
        {
            // In both branches the guide UI is closed. The main window opens only when the feature
            // check reports the system as open.
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.GoldCastle, true, false, false))
            {
                GameGuideModule tLogic = ModuleManager.Instance.GetUILogic<GameGuideModule>();
                tLogic.CloseUI(true);
            }
            else
            {
                GameGuideModule.Instance.CloseUI(true);
                UIViewManager.Instance.OpenWindow(UIViewID.GoldCastle, true);
            }
        }


        /// <summary>
        /// Send the query request for dungeon progress data.
        /// 发送查询副本进度数据请求
        /// </summary>
        public void RequestDungeonProgress_UpMsg()
        {
            // The request is sent only while the game is in play. Its single field carries the
            // role id cast to int.
            if (!Global.Data.PlayGame)
                return;

            //CSGoldMapCopyInfos
            var tmpMsgObj = new Server.Data.CSGoldMapCopyInfos();
            tmpMsgObj.temp = (int)Global.Data.roleData.RoleID;

            var msgData = DataHelper.ObjectToBytes<Server.Data.CSGoldMapCopyInfos>(tmpMsgObj);

            //Send network data.
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, msgData, 0, msgData.Length, (ushort)TCPGameServerCmds.CMD_GOLD_MAPCOPY_INFOS);
            // The reply arrives on the same command id and is handled by
            // RequestDungeonProgress_DownMsg.
            GameInstance.Game.GameClient.SendData(packet);
        }
        /// <summary>
        /// Handle the response data for the query request of dungeon progress data from the game server.
        /// 处理查询副本进度数据请求的响应数据
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_GOLD_MAPCOPY_INFOS)]
        public static void RequestDungeonProgress_DownMsg(SocketConnectEventArgs e)
        {
            //Get the response data for dungeon list.
            Server.Data.SCGoldMapCopyInfos tData = DataHelperEx.BytesToObject<Server.Data.SCGoldMapCopyInfos>(e.bytesData, 0, e.bytesData.Length);

            // A reply that fails to deserialize is replaced with a freshly constructed object,
            // whose errorCode then decides the branch like any other reply.
            if (tData == null)
                tData = new Server.Data.SCGoldMapCopyInfos();

            if (tData.errorCode == 0)
            {
                GoldCastleModule mSysModule = ModuleManager.Instance.GetUILogic<GoldCastleModule>();
                if (mSysModule != null)
                {
                    // The reply must be stored before GetRecommendDungeonId runs, because that
                    // method reads passLayer from GoldCastleServerData. The main UI is notified
                    // only after the recommendation has been recomputed.
                    mSysModule.GoldCastleServerData = tData;
                    mSysModule.GetRecommendDungeonId();
                    if (mSysModule.SetGoldCastleData_Dgt != null)
                    {
                        mSysModule.SetGoldCastleData_Dgt();
                    }
                }
            }
            else
            {
                //出错信息框
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_GOLD_MAPCOPY_INFOS, tData.errorCode);
            }
        }
        /// <summary>
        /// 获取副本推荐Id
        /// </summary>
        public void GetRecommendDungeonId()
        {
            // Fetches the dungeons with use type 5 in the order they are returned. Index i stands
            // for layer i+1 of the progress counted by passLayer.
            List<FuBenVO> tVoList = FuBenVO.GetFuBenVOLstByFuBenUse(5);
            if (tVoList == null || tVoList.Count == 0)
                return;

            GoldCastleModule mSysModule = ModuleManager.Instance.GetUILogic<GoldCastleModule>();
            if (mSysModule == null)
                return;

            // Example with 5 dungeons and passLayer 3: i=2 picks list[2], the last cleared layer.
            // At i=3, list[3] replaces it only if CombatForce is at least that dungeon's ZhanLi.
            // With passLayer 0 the first dungeon is chosen. If passLayer is larger than the list
            // count, nothing is assigned and the previous value stays.
            for (int i = 0; i < tVoList.Count; i++)
            {
                // Requires GoldCastleServerData to be set. The only call shown happens right after
                // the progress reply assigns it.
                if (mSysModule.GoldCastleServerData.passLayer > 0)
                {
                    if (i == (mSysModule.GoldCastleServerData.passLayer - 1))
                    {
                        RecommendDungeonId = tVoList[i].ID;
                    }
                    else if (i == mSysModule.GoldCastleServerData.passLayer)
                    {
                        if (Global.Data.roleData.CombatForce >= tVoList[i].ZhanLi)
                        {
                            RecommendDungeonId = tVoList[i].ID;
                            return;
                        }
                    }
                }
                else
                {
                    RecommendDungeonId = tVoList[0].ID;
                    return;
                }
            }
        }
        /// <summary>
        /// 进入指定副本请求
        /// </summary>
        /// <param name="nDungeonId"></param>
        public void EnterDungeon_UpMsg(int nDungeonId)
        {
            if (!Global.Data.PlayGame)
                return;


            // Records the chosen dungeon before sending, so that code reading BattleDungeonId sees
            // it before the reply comes back. EnterDungeon_DownMsg later overwrites it with the
            // DungeonId returned by the server.
            BattleDungeonId = nDungeonId;
            Server.Data.CSEnterGoldMapCopy tEnterDungeonDataObj = new Server.Data.CSEnterGoldMapCopy();
            tEnterDungeonDataObj.fubenID = nDungeonId;

            //Convert the data to binary data.
            var msgData = DataHelper.ObjectToBytes<Server.Data.CSEnterGoldMapCopy>(tEnterDungeonDataObj);

            //Send the network data
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, msgData, 0, msgData.Length, (ushort)TCPGameServerCmds.CMD_GOLD_MAPCOPY_ENTER);
            GameInstance.Game.GameClient.SendData(packet);
        }

        /// <summary>
        /// 扫荡指定副本请求
        /// </summary>
        /// <param name="nDungeonId"></param>
        public void SaoDangDungeon_UpMsg(int nDungeonId,int isDouble = 0)
        {
            // A sweep reuses the enter payload type with IsDouble added, but it goes out on the
            // clean-out command and its reply is handled by SaoDangDungeon_DownMsg.
            BattleDungeonId = nDungeonId;
            Server.Data.CSEnterGoldMapCopy tSweepDungeonDataObj = new Server.Data.CSEnterGoldMapCopy();
            tSweepDungeonDataObj.fubenID = nDungeonId;
            tSweepDungeonDataObj.IsDouble = isDouble;

            //Convert the data to binary data.
            var msgData = DataHelper.ObjectToBytes<Server.Data.CSEnterGoldMapCopy>(tSweepDungeonDataObj);

            //Send the network data
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, msgData, 0, msgData.Length, (ushort)TCPGameServerCmds.CMD_GOLD_MAPCOPY_CLEANOUT);
            GameInstance.Game.GameClient.SendData(packet);
        }
        /// <summary>
        /// 双倍领取
        /// </summary>
        public void ReqDoubleAwardInDungeon(int nDungeonId, int isDouble){
            // The double-award request also reuses the enter payload. It is sent on the
            // CSDOUBLEAWARD command, while its reply arrives on the DOUBLEAWARD command handled
            // below.
            Server.Data.CSEnterGoldMapCopy reqDoubleAwardInDungeonDataObj = new Server.Data.CSEnterGoldMapCopy();
            reqDoubleAwardInDungeonDataObj.fubenID = nDungeonId;
            reqDoubleAwardInDungeonDataObj.IsDouble = isDouble;

            var msgData = DataHelper.ObjectToBytes<Server.Data.CSEnterGoldMapCopy>(reqDoubleAwardInDungeonDataObj);

            //Send network data.
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, msgData, 0, msgData.Length, (ushort)TCPGameServerCmds.CMD_SPR_GOLD_MAPCOPY_CSDOUBLEAWARD);
            GameInstance.Game.GameClient.SendData(packet);
        }
        /// <summary>
        /// 处理双倍领取请求的响应数据
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GOLD_MAPCOPY_DOUBLEAWARD)]
        public static void DoubleAwardInDungeonRsp(SocketConnectEventArgs e)
        {
            Server.Data.SCGetDoubleGoldAward tData = DataHelperEx.BytesToObject<Server.Data.SCGetDoubleGoldAward>(e.bytesData, 0, e.bytesData.Length);
            if (null != tData)
            {
                // Only a negative ErrorCode produces a hint. A zero or positive code, or a null
                // reply, does nothing here.
                if (tData.ErrorCode < 0)
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_GOLD_MAPCOPY_ENTER, tData.ErrorCode);
                    return;
                }
            }
        }
        /// <summary>
        /// 处理进入指定副本请求的响应数据
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_GOLD_MAPCOPY_ENTER)]
        public static void EnterDungeon_DownMsg(SocketConnectEventArgs e)
        {
            //Get the response of Successfully enter the dungeon or not.
            Server.Data.SCEnterGoldMapCopy tData = DataHelperEx.BytesToObject<Server.Data.SCEnterGoldMapCopy>(e.bytesData, 0, e.bytesData.Length);

            if (tData == null)
                tData = new Server.Data.SCEnterGoldMapCopy();

            if (tData.errorCode == 0)
            {
                GoldCastleModule mSysModule = ModuleManager.Instance.GetUILogic<GoldCastleModule>();
                if (mSysModule != null)
                {
                    // These values must be copied before the battle window opens, because its
                    // OnOpen reads BattleStartTime, CurrencyQuantityForEnterDungeon and
                    // BattleDungeonId from the module immediately.
                    mSysModule.BattleDungeonId = tData.DungeonId;
                    mSysModule.BattleStartTime = tData.startTime;
                    mSysModule.StageValue = tData.StageValue;
                    mSysModule.CurrencyQuantityForEnterDungeon = tData.CurrencyQuantityForEnterDungeon;
                    // Writes into the cached progress data, so GoldCastleServerData must already
                    // hold an earlier progress reply.
                    mSysModule.GoldCastleServerData.lastFreeTimes = tData.lastFreeTimes;

                    UIViewManager.Instance.OpenWindow(UIViewID.GoldCastleBattleInfo, true);
                }
            }
            else
            {
                //出错信息框
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_GOLD_MAPCOPY_ENTER, tData.errorCode);
            }
        }


        /// <summary>
        /// 处理结算副本信息的响应数据
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_GOLD_MAPCOPY_RESULT)]
        public static void SettleAccountsOfDungeon_DownMsg(SocketConnectEventArgs e)
        {
            Server.Data.SCGoldMapResult tSettleAccounts = DataHelperEx.BytesToObject<Server.Data.SCGoldMapResult>(e.bytesData, 0, e.bytesData.Length);
            if (tSettleAccounts == null)
                tSettleAccounts = new Server.Data.SCGoldMapResult();

            // Every open window is closed before the result is shown, whether the run was won or
            // lost.
            UIViewManager.Instance.CloseAllWindow();

            if (tSettleAccounts.isWin)
            {
                // On a win, the settlement sequence plays first. The success view is then filled
                // with the result, but only if the opened view has the expected type and reports
                // itself open.
                FuBenJieSuanView.PlayJieSuanSequence(() =>
                {
                    Action<UIView> tOnViewOpenedAct = (UIView view) =>
                    {
                        GoldCastleSettleAccountSucceed tView = view as GoldCastleSettleAccountSucceed;
                        if (null != tView && tView.IsOpend)
                        {
                            tView.InitUIDatas(tSettleAccounts);
                        }
                    };
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.GoldCastleSettleAccountSuccessful, tOnViewOpenedAct, true);
                });
            }
            else
            {
                // On a loss, the failure tip shows the gold gained and the rounds passed against
                // the dungeon's MonsterStageNum. Nothing is shown if the module or the dungeon
                // record is missing.
                GoldCastleModule tGoldCastleModule = ModuleManager.Instance.GetUILogic<GoldCastleModule>();
                if (tGoldCastleModule != null)
                {
                    FuBenVO tVoForBattleDungeon = FuBenVO.GetFuBenVOById(tGoldCastleModule.BattleDungeonId);
                    if (tVoForBattleDungeon != null)
                    {
                        UIViewManager.Instance.SafeOpenWindow(UIViewID.ChallengeFaildTip, (UIView viewT) =>
                        {
                            ChallangeFaildView tViewT = viewT as ChallangeFaildView;
                            tViewT.SetGoldCastleInfo(
                                Global.ToString_Region(tGoldCastleModule.GetGoldCoinQuantity),
                                string.Format(Global.GetLang("GoldCastle_RedStageDesc"),
                                Global.ToString_Region(tSettleAccounts.passRound),
                                Global.ToString_Region(tVoForBattleDungeon.MonsterStageNum)));
                        }, true);
                    }
                }
            }
        }

        /// <summary>
        /// 处理扫荡副本请求的响应数据
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_GOLD_MAPCOPY_CLEANOUT)]
        public static void SaoDangDungeon_DownMsg(SocketConnectEventArgs e)
        {
            Server.Data.SCCleanOutGoldMapCopy tData = DataHelperEx.BytesToObject<Server.Data.SCCleanOutGoldMapCopy>(e.bytesData, 0, e.bytesData.Length);

            if (tData == null)
                tData = new Server.Data.SCCleanOutGoldMapCopy();

            if (tData.errorCode == 0)
            {
                GoldCastleModule tGoldCastleModule = ModuleManager.Instance.GetUILogic<GoldCastleModule>();
                if (tGoldCastleModule != null)
                {
                    // Updates remaining free times and attendable times on the cached progress
                    // data. The GoldCastleSaoDang event is raised on success even when the module
                    // lookup returns null.
                    tGoldCastleModule.GoldCastleServerData.lastFreeTimes = tData.lastFreeTimes;
                    tGoldCastleModule.GoldCastleServerData.canAttendTimes = tData.canAttendTimes;
                }
                UIEventCenter.Instance.Execute(EventType.GoldCastleSaoDang);
            }
            else
            {
                //出错信息框
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_GOLD_MAPCOPY_CLEANOUT, tData.errorCode);
            }
        }
        #endregion 


        #region 逻辑缓存


        /// <summary>
        /// 推荐副本Id
        /// </summary>
        public int RecommendDungeonId = 0;


        /// <summary>
        /// 副本进度数据
        /// </summary>
        public Server.Data.SCGoldMapCopyInfos GoldCastleServerData = null;


        /// <summary>
        /// 挑战开始时间
        /// </summary>
        public long BattleStartTime = 0;


        /// <summary>
        /// 挑战对应的副本Id
        /// </summary>
        public int BattleDungeonId = 0;


        /// <summary>
        /// 获得的金币总量
        /// </summary>
        public Int64 GetGoldCoinQuantity = 0;


        /// <summary>
        /// 挑战达成的关卡数
        /// </summary>
        public int StageValue = 0;


        /// <summary>
        /// 进入聚宝堂副本时的金币消耗数量
        /// </summary>
        public Int64 CurrencyQuantityForEnterDungeon = 0;


        #endregion 逻辑缓存
    }

    /// <summary>
    /// 战斗界面组件
    /// </summary>
    public class GoldCastleBattleInfoUIView : UIView
    {
        #region 组件变量


        /// <summary>
        /// 聚宝堂系统逻辑对象
        /// </summary>
        public GoldCastleModule mSysModule = null;


        /// <summary>
        /// 进入界面的时刻
        /// </summary>
        public float mUIInitTime = 0;


        /// <summary>
        /// 副本时长
        /// </summary>
        public int mDurationTime = 0;


        /// <summary>
        /// 开始挑战时间戳
        /// </summary>
        public long mBattleStartTime = 0;


        /// <summary>
        /// 已挑战的副本数据VO
        /// </summary>
        public FuBenVO mVoForBattleDungeon = null;


        /// <summary>
        /// 阶段倒计时时长
        /// </summary>
        public int mStageCountDownTime = 0;


        /// <summary>
        /// 进入副本时的金币数量
        /// </summary>
        public Int64 mInitGoldCoin = 0;


        /// <summary>
        /// 满包时拥有的金币数量（最大）
        /// </summary>
        public Int64 nMaxGoldCoin = 0;


        /// <summary>
        /// 目标要达成的文本显示
        /// </summary>
        public RichTextBlock mAchieveGoal_Text = null;


        /// <summary>
        /// 货币数值
        /// </summary>
        public TMTextBlock mCurrencyQuantity_Text = null;


        /// <summary>
        /// 货币类型图标
        /// </summary>
        public TMImage mCurrencyIcon_Image = null;


        /// <summary>
        /// 副本提示界面
        /// </summary>
        public PrefabWidget mDungeonPrompt_Prefab = null;


        /// <summary>
        /// 货币数值（滚动数字界面）
        /// </summary>
        public TMGridCanvasPanel mCurrencyQuantity_Grid = null;


        /// <summary>
        /// 提示文本
        /// </summary>
        public TMTextBlock mContentPrompt_Text = null;

        /// <summary>
        /// 金币获得的特效
        /// </summary>
        public CanvasPanel mGoldEffect_CanvasPanel = null;


        /// <summary>
        /// 滚动数字UI对象
        /// </summary>
        private RollNumberView mRollNumberView = null;


        /// <summary>
        /// 副本离开菜单
        /// </summary>
        private FuBenLeaveMenu mFuBenLeaveMenu = null;


        #endregion 组件变量


        #region 基础方法


        /// <summary>
        /// The order of steps matters here. The UI loads first, then the module is fetched and
        /// observers are registered. Module values are copied next, and InitUIComponents must run
        /// before the icon is set. InitUIDatas comes last because it needs both the grid widget and
        /// mVoForBattleDungeon.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);


            mMainWindow = LoadUI("/Game/UI/GoldChengBao/GoldChengBaoView", true, false);//获取资源文件
            AddToViewport();


            mSysModule = ModuleManager.Instance.GetUILogic<GoldCastleModule>();
            // Three observers are registered through UIEventCenter and removed in OnClose.
            // FuBenEnd is registered through the view's own RegisterUIEvent, so OnClose does not
            // unregister it.
            UIEventCenter.Instance.RegisterObserver(EventType.DungeonStageUpdate, SetGoalValue);
            UIEventCenter.Instance.RegisterObserver(EventType.DungeonStageStartCountDown, SetStageStartCountDown);
            UIEventCenter.Instance.RegisterObserver(EventType.UpdateMoneyWithEMoneyGateWay, UpdateCurrency);
            RegisterUIEvent(EventType.FuBenEnd, OnHandleFuBenEnd);


            mBattleStartTime = mSysModule.BattleStartTime;
            mInitGoldCoin = mSysModule.CurrencyQuantityForEnterDungeon;
            // This local shadows the field of the same name and is copied into it below. Gain is
            // the current balance minus the balance at entry: entering with 10,000 and now holding
            // 12,500 gives 2,500. For a currency type other than JinBi or BindJinBi, the balance
            // stays 0, so entering with 10,000 gives -10,000.
            Int64 nMaxGoldCoin = 0;
            MoneyTypes tMoneyType = (MoneyTypes)GoldCastleModule.GoldCastCurrencyType;
            if (tMoneyType == MoneyTypes.JinBi)
            {
                nMaxGoldCoin = Global.Data.roleData.JinBi;
            }
            else if (tMoneyType == MoneyTypes.BindJinBi)
            {
                nMaxGoldCoin = Global.Data.roleData.BindJinBi;
            }
            this.nMaxGoldCoin = nMaxGoldCoin;
            mSysModule.GetGoldCoinQuantity = nMaxGoldCoin - this.mInitGoldCoin;
            InitUIComponents();
            mCurrencyIcon_Image.SetSprite(Global.GetMoneyIconPathByType(tMoneyType));


            // The config value is in minutes. A value of zero or less becomes 10, and multiplying
            // by 60 turns 10 into 600 seconds.
            mDurationTime = UnifiedConfig.SpecialPara.GetIntData("GoldCopyEffectTime");
            if (mDurationTime <= 0)
            {
                mDurationTime = 10;
            }
            mDurationTime *= 60;//秒为单位
            // Starts the tick anchor that OnUpdate compares against and moves forward by 1000 ms
            // on every tick.
            mUIInitTime = ZalbeRia.Time.milliseconds;
            mVoForBattleDungeon = FuBenVO.GetFuBenVOById(mSysModule.BattleDungeonId);
            InitUIDatas();
        }


        protected override void OnClose()
        {
            // Clears the module's main-UI delegate and removes the three UIEventCenter observers
            // added in OnOpen.
            mSysModule.SetGoldCastleData_Dgt = null;
            UIEventCenter.Instance.UnRegisterObserver(EventType.DungeonStageUpdate, SetGoalValue);
            UIEventCenter.Instance.UnRegisterObserver(EventType.DungeonStageStartCountDown, SetStageStartCountDown);
            UIEventCenter.Instance.UnRegisterObserver(EventType.UpdateMoneyWithEMoneyGateWay, UpdateCurrency);
        }


        /// <summary>
        /// UI更新迭代
        /// </summary>
        protected override void OnUpdate()
        {
            // A tick fires when at least 1000 ms have passed since the anchor. The anchor advances
            // by exactly 1000 instead of being reset, so after a long frame several ticks fire on
            // the following frames until it catches up.
            float nElapsedTime = ZalbeRia.Time.milliseconds - mUIInitTime;
            if (nElapsedTime >= 1 * 1000)
            {
                Int64 nCurrentTimeT = Global.GetCorrectLocalTime();
                // The Int64 difference is divided as an integer, so it truncates to whole seconds
                // before becoming a double. Example: 125,900 ms since start gives 125, and 600 -
                // 125 leaves 475 seconds to show.
                double nUseTime = (nCurrentTimeT - mBattleStartTime) / 1000;
                double nUseTime2WinTime = mDurationTime - nUseTime;
                if (nUseTime2WinTime >= 0)
                {
                    SetCountDown((Int64)nUseTime2WinTime);
                }
                else if (nUseTime2WinTime < 0)
                {
                    //副本挑战失败处理
                    FuBenVO tVoForBattleDungeon = FuBenVO.GetFuBenVOById(mSysModule.BattleDungeonId);
                    if (tVoForBattleDungeon != null)
                    {
                        UIViewManager.Instance.SafeOpenWindow(UIViewID.ChallengeFaildTip, (UIView viewT) =>
                        {
                            ChallangeFaildView tViewT = viewT as ChallangeFaildView;
                            tViewT.SetGoldCastleInfo(
                                Global.ToString_Region(mSysModule.GetGoldCoinQuantity),
                                string.Format(Global.GetLang("GoldCastle_RedStageDesc"),
                                Global.ToString_Region(mSysModule.StageValue),
                                Global.ToString_Region(tVoForBattleDungeon.MonsterStageNum)));
                        }, true);
                    }
                }

                // Counts down the value set by SetStageStartCountDown once per tick. A value of 3
                // shows 3, 2 and 1 on successive ticks, and the prompt is hidden from then on.
                if (mStageCountDownTime > 0)
                {
                    SetStageCountDownInProgress(mStageCountDownTime);
                    --mStageCountDownTime;
                }
                else
                {
                    SetStageEndCountDown(null);
                }
                mUIInitTime = mUIInitTime + 1 * 1000;
            }


            // The rolling number advances every frame, not only on the one-second ticks.
            if (null != mRollNumberView)
                mRollNumberView.OnUpdate();
        }
        #endregion 基础方法


        #region 自定义方法
        /// <summary>
        /// 初始化UI组件
        /// </summary>
        public void InitUIComponents()
        {
            // Every widget is found by name in the window loaded in OnOpen, so this must run after
            // LoadUI. The content prompt text is looked up inside the prompt prefab rather than
            // the main window.
            mFuBenLeaveMenu = new FuBenLeaveMenu(mMainWindow.GetWidgetByName("TongYongLiKai") as PrefabWidget);

            mAchieveGoal_Text = mMainWindow.GetWidgetByName("_AchieveGoal_Text") as RichTextBlock;
            mCurrencyQuantity_Text = mMainWindow.GetWidgetByName("_CurrencyQuantity_Text") as TMTextBlock;
            mCurrencyIcon_Image = mMainWindow.GetWidgetByName("_CurrencyIcon_Image") as TMImage;
            mDungeonPrompt_Prefab = mMainWindow.GetWidgetByName("_DungeonPrompt_Prefab") as PrefabWidget;
            mCurrencyQuantity_Grid = mMainWindow.GetWidgetByName("_CurrencyQuantity_Grid") as TMGridCanvasPanel;
            mContentPrompt_Text = mDungeonPrompt_Prefab.GetWidgetByName("_ContentPrompt_Text") as TMTextBlock;
            mGoldEffect_CanvasPanel = mMainWindow.GetWidgetByName("JinBiTeXiao") as CanvasPanel;

            // The leave button opens the confirmation box in Leave_ClickEvt.
            mFuBenLeaveMenu.TMButton_Leave.OnClick = Leave_ClickEvt;

            EndOfPlayRollNumberAnimation();
            // The stage prompt starts hidden and appears only while a stage countdown is running.
            mDungeonPrompt_Prefab.SetVisibility(false, false, false);
        }


        /// <summary>
        /// 初始化UI数据
        /// </summary>
        public void InitUIDatas()
        {
            // The rolling number starts at the gold gained so far, cast to int.
            mRollNumberView = RollNumberView.AddRollNumber(mCurrencyQuantity_Grid, (int)mSysModule.GetGoldCoinQuantity, RollNumberView.ItemStyle.Normal);
            mRollNumberView.EndOfPlayAnimation = EndOfPlayRollNumberAnimation;

            if (mVoForBattleDungeon != null)
                mAchieveGoal_Text.text = string.Format(Global.GetLang("GoldCastle_StageDesc"), Global.ToString_Region(mSysModule.StageValue), Global.ToString_Region(mVoForBattleDungeon.MonsterStageNum));
        }


        /// <summary>
        /// 设置关卡进度值
        /// </summary>
        /// <param name="vArgs">关卡数据值</param>
        public void SetGoalValue(EventObject vArgs)
        {
            // The first parameter is the stage number. The (int) cast unboxes it, so it must
            // arrive as a boxed int. The value is written back to the module so that the failure
            // tip and the countdown prompt use it too.
            DefaultEventObject tVArgs = vArgs as DefaultEventObject;
            if (tVArgs != null && tVArgs.Param != null)
            {
                if (tVArgs.Param.Length < 1)
                    return;

                if (mVoForBattleDungeon == null)
                    return;

                mSysModule.StageValue = (int)tVArgs.Param[0];
                mAchieveGoal_Text.text = string.Format(Global.GetLang("GoldCastle_StageDesc"), Global.ToString_Region(mSysModule.StageValue), Global.ToString_Region(mVoForBattleDungeon.MonsterStageNum));
            }
        }


        /// <summary>
        /// 下一关卡通知可以开始倒计时显示
        /// </summary>
        public void SetStageStartCountDown(EventObject vArgs)
        {
            DefaultEventObject tVArgs = vArgs as DefaultEventObject;
            if (tVArgs != null && tVArgs.Param != null)
            {
                if (tVArgs.Param.Length < 1)
                    return;

                // Converting through ToString and SafeConvertToInt32 accepts whatever type the
                // first parameter arrives as.
                mStageCountDownTime = Global.SafeConvertToInt32(tVArgs.Param[0].ToString());
            }
        }


        /// <summary>
        /// 设置提示信息（进行中）
        /// </summary>
        /// <param name="nLeftSecond"></param>
        public void SetStageCountDownInProgress(int nLeftSecond)
        {
            // The prompt shows the seconds left before the next stage together with the current
            // stage value.
            mContentPrompt_Text.text = string.Format(Global.GetLang("GoldCastle_StageCountDownPrompt"), Global.ToString_Region(nLeftSecond), Global.ToString_Region(mSysModule.StageValue));
            mDungeonPrompt_Prefab.SetVisibility(true, false, false);
        }

        /// <summary>
        /// 设置提示信息（截止的警告信息）
        /// </summary>
        public void SetStageEndCountDown(EventObject vArgs)
        {
            mDungeonPrompt_Prefab.SetVisibility(false, false, false);
        }


        /// <summary>
        /// 货币数值更新
        /// </summary>
        /// <param name="vArgs"></param>
        public void UpdateCurrency(EventObject vArgs)
        {
            // Parameters are money type, change type and amount, in that order. Any that are
            // missing stay 0, which fails the check below. The casts unbox, so they need exactly
            // int, int and Int64.
            int nMoneyType = 0;
            int nChangeType = 0;
            Int64 nChangeMoney = 0;
            DefaultEventObject tVArgs = vArgs as DefaultEventObject;
            if (null != tVArgs && null != tVArgs.Param)
            {
                if (tVArgs.Param.Length > 0)
                    nMoneyType = (int)tVArgs.Param[0];
                if (tVArgs.Param.Length > 1)
                    nChangeType = (int)tVArgs.Param[1];
                if (tVArgs.Param.Length > 2)
                    nChangeMoney = (Int64)tVArgs.Param[2];
            }

            // Only the change type 618 with a positive amount, in the currency configured for this
            // dungeon, adds to the gain. Example: a gain of 2,500 plus an event of 300 rolls the
            // number to 2,800 and plays the coin animation.
            if (nMoneyType > 0 && nChangeType == 618 && nChangeMoney > 0)
            {
                if (nMoneyType == GoldCastleModule.GoldCastCurrencyType)
                {
                    mSysModule.GetGoldCoinQuantity += nChangeMoney;
                    if (null != mRollNumberView)
                    {
                        mRollNumberView.UpdataNumber((int)this.mSysModule.GetGoldCoinQuantity);
                    }
                    mMainWindow.PlayUMGAnimationByName("HuoDeJinBi");
                }
            }
        }


        /// <summary>
        /// 处理副本结算通知
        /// </summary>
        /// <param name="eventObject"></param>
        public void OnHandleFuBenEnd(EventObject eventObject)
        {
            // When the dungeon ends, the leave button is hidden and any open message box is
            // closed, including a pending leave confirmation.
            if (null != mFuBenLeaveMenu)
            {
                mFuBenLeaveMenu.SetLeaveBtnVisibility(false);
            }

            UIViewManager.Instance.CloseWindow(UIViewID.MessageBox);
        }


        /// <summary>
        /// 滚动数字及其特效播放结束
        /// </summary>
        public void EndOfPlayRollNumberAnimation()
        {
        }


        /// <summary>
        /// 设置提示信息
        /// </summary>
        /// <param name="nLeftSecond"></param>
        public void SetCountDown(Int64 nLeftSecond)
        {
            // The remaining seconds are formatted with "-" as the separator and shown in the leave
            // menu's time text.
            mFuBenLeaveMenu.SetTimeText(UIHelper.FormatSecsMS(nLeftSecond, "-"));
        }
        /// <summary>
        /// 挑战离开
        /// </summary>
        public void Leave_ClickEvt()
        {
            // Leaving needs confirmation. Only the confirm button runs the NPC script with the
            // fixed arguments shown; the other button just closes the box.
            MessageBoxView.ShowMessageBox(
                    Global.GetLang("GoldCastle_ConfirmLeave"),
                    Global.GetLang("STR_101243"),
                    (messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                    },
                    Global.GetLang("STR_101244"),
                    (messageBoxView) =>
                    {
                        GameInstance.Game.SpriteRunNPCScript(10 * 100 * 1000, 10);//离开副本
                        messageBoxView.CloseWindow();
                    });//离开
        }
        #endregion 自定义方法
    }
}
