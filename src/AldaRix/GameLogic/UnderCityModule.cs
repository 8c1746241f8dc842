/*
 * Client-side logic for an under-city activity. Static Request_ methods serialize a message object
 * with DataHelperEx and send it as a TCP packet under one command code. Static handlers tagged
 * with NetworkCallback deserialize the server's reply for the matching command. Each handler then
 * raises a UIEventCenter event, opens a window or message box, or stores the message on the
 * UnderCityModule instance returned by ModuleManager so views can read it later. Some handlers
 * call back into requests: JiJieRespond always asks for the end time, and message-box buttons can
 * call Request_EnterHouChang or Request_LeaveScene.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Network;
using Server.Data;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Instance fields hold the latest server message of each kind. The static handlers reach them
    /// through ModuleManager.Instance.GetUILogic&lt;UnderCityModule&gt;(), so every write lands on
    /// whatever instance that call returns.
    /// </summary>
    public class UnderCityModule : LogicModuleBase
    {
        /// <summary>
        /// Written only by the accept button in ZhanJiJieRespond, and only when the player is
        /// already in a map mode from UnderCityEntrance to UnderCity4. It is set to rsp.index just
        /// before the NPC script opens the view.
        /// </summary>
        public static int JiJieIndex = 0;

        public static bool IsInSafeTime = false;

        public static bool ActivityOpenRed = false;

        /// <summary>
        /// Replaced on every right-pane notify. After the first notify it is never null, because
        /// ReceiveUnderCityInfo turns a failed parse into an empty object.
        /// </summary>
        public SCTLSLRightPane UnderCityInfoData = null;

        /// <summary>
        /// Filled only when a state 5 settlement arrives outside the entrance scene, so the result
        /// can be shown later. Nothing in this file clears it.
        /// </summary>
        public SCTLSLJieSuan UnderCityLeaveData = null;

        /// <summary>
        /// Replaced by ReceiveDaoJiShi. A failed parse logs an error and keeps the previous value.
        /// </summary>
        public SCTLSLNotifySceneTime UnderCityDaoJiShiData = null;

        /// <summary>
        /// Holds the last poison-move message, with local start and end times and the map code
        /// stamped onto it on arrival.
        /// </summary>
        public SCTLSLNotifyScenePoison UnderCityPoisonData = null;

        /// <summary>
        /// Listeners of UnderCitySafeAreaOver read this field, because that event is raised with no
        /// payload.
        /// </summary>
        public SCCommonLongData UnderCitySafeAreaOverData = null;

        /// <summary>
        /// Listeners of UnderCityFourFloorBossInfo read this field, because that event carries no
        /// data.
        /// </summary>
        public FourFloorBossInfo UnderCityFourFloorBossInfo = null;

        /// <summary>
        /// The latest scene-side sync. GetMapName is fed from it on arrival.
        /// </summary>
        public SCUnderSceneIndex UnderCitySCUnderSceneIndex = null;

        /// <summary>
        /// Copied from the right-pane message each time one arrives, so it follows
        /// UnderCityInfoData.HasFourFloor.
        /// </summary>
        public int HasFourFloor = 0;

        public bool AutoFight = false;

        public int UnderCityBossID = 0;

        public long UnderCityBossState = 0;

        /// <summary>
        /// Keys have the form "mapCode-bossId"; map 1001 with boss 5 gives "1001-5". Entries are
        /// never removed here, and a lookup that finds no config row caches Point.zero as well.
        /// </summary>
        public static Dictionary<String, Point> BossPositonDic = new Dictionary<string, Point>();

        /// <summary>
        /// When true, GetUnderCityBossPositon skips the cache and config entirely and returns
        /// TestPos.
        /// </summary>
        public static bool IsPoisonTest = false;

        /// <summary>
        /// Point.zero marks TestPos as not yet captured.
        /// </summary>
        public static Point TestPos = Point.zero;

        /// <summary>
        /// Returns a boss's spawn point on the current map. Test mode comes first, then the cache,
        /// then a linear scan of the DXCActivityConfigVO rows. The first row matching both MapID
        /// and MonsterID wins. If no row matches, the result is Point.zero and that value is cached
        /// too.
        /// </summary>
        public static Point GetUnderCityBossPositon(int bossId)
        {
            if (UnderCityModule.IsPoisonTest) 
            {
                if (TestPos != Point.zero)
                {
                    return TestPos;
                }
                else 
                {
                    // The leader's position is captured on the first call and reused after that.
                    // If the leader stands exactly at Point.zero, the capture repeats on each
                    // call.
                    TestPos = GameInstance.Game.GameScene.Leader.Coordinate;
                    return TestPos;
                }
            }

            // The key includes the current map code, so the same boss ID on two maps gets two
            // cache entries.
            String key = Global.Data.roleData.MapCode + "-" + bossId;
            if (BossPositonDic.ContainsKey(key))
            {
                return BossPositonDic[key];
            }
            else
            {
                Point pos = Point.zero;

                //优先从临时配置内据去数据
                ConfigVO<DXCActivityConfigVO>.Instance.Init();
                // Init runs on every cache miss before the list is read. Later calls for the same
                // key never reach this code.
                List<DXCActivityConfigVO> boss_ls = ConfigVO<DXCActivityConfigVO>.Instance.GetDataList();

                var curMapID = Global.Data.roleData.MapCode;
                for (int i = 0; i < boss_ls.Count; i++)
                {
                    if (curMapID == boss_ls[i].MapID && bossId == boss_ls[i].MonsterID)
                    {
                        pos.X = boss_ls[i].MonsterBirthPosX;
                        pos.Y = boss_ls[i].MonsterBirthPosY;
                        break;
                    }
                }

                // The result is cached even when the scan found nothing, so a missing boss returns
                // Point.zero from the cache on later calls.
                BossPositonDic[key] = pos;
                return pos;
            }
        }

        /// <summary>
        /// Picks the highest score-award row whose ScoreNum the score reaches and shows its icon
        /// over the local player. This relies on the list being sorted by ascending ScoreNum. With
        /// rows at 100, 300 and 600, a score of 350 keeps the 300 row and stops at 600. A score of
        /// 50 keeps nothing and shows no icon.
        /// </summary>
        public void CheckUnderCityLeaderChengHao(int score)
        {
            // A score of zero returns at once, leaving any icon already shown in place.
            if (score == 0)
            {
                return;
            }

            DXCScoreAwardVO chengHaoVO = null;

            List<DXCScoreAwardVO> list = ConfigVO<DXCScoreAwardVO>.Instance.GetDataList();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // The break stops at the first row above the score, so rows after it are never
                    // checked, even if they are out of order.
                    if (score < list[i].ScoreNum)
                    {
                        break;
                    }
                    else
                    {
                        chengHaoVO = list[i];
                    }
                }
            }

            if (chengHaoVO != null)
            {
                // The icon always goes on Global.Data.RoleID. ReceiveRoleJiFen does the same for
                // other roles, but by stage ID.
                SpriteHeadInfoManager.ShowHeadIcon(Global.Data.RoleID, chengHaoVO.Path, true, false, 0.5f);
            }
        }

        /// <summary>
        /// Outside the UnderCity1..UnderCity2 map modes this does nothing. Inside them it only
        /// touches sprites of type Other that are in ghost state. Teammates in the copy team are
        /// shown again when other roles are visible. Anyone else in ghost state is hidden together
        /// with their head info.
        /// </summary>
        public static void UpdateTeamerGhostState()
        {
            MapGameMode mode = MapGameModeUtil.GetMapSceneUIClass(-1);
            // The range test depends on enum order: only values from UnderCity1 through UnderCity2
            // pass, so UnderCity3 and UnderCity4 return here.
            if (mode > MapGameMode.UnderCity2 || mode < MapGameMode.UnderCity1) return;
            bool visible = GameInstance.Game.GameScene.IsOtherRoleVisible;
            var it = ObjectsManager.GetSpriteEnumerator();
            while (it.MoveNext())
            {
                if (it.Current.Value.SpriteType != GSpriteTypes.Other) continue;
                RoleSpriteBase leaderBase = it.Current.Value as RoleSpriteBase;
                if (leaderBase.IsInGhostState)
                {
                    // A ghost teammate is left as it is when other roles are hidden. It is not
                    // forced hidden.
                    if (TeamHotfixGameInterface.IsPlayerInCopyTeam(leaderBase.CurRoleData.RoleID))
                    {
                        if (GameInstance.Game.GameScene.IsOtherRoleVisible)
                        {
                            leaderBase.ShowObject();
                            SpriteHeadInfoManager.ShowHeadInfoRootVis(leaderBase.RoleID, true);
                        }
                    }
                    else
                    {
                        // Non-teammates in ghost state are hidden whatever the visibility setting
                        // is.
                        leaderBase.HideObject();
                        SpriteHeadInfoManager.ShowHeadInfoRootVis(leaderBase.RoleID, false);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the map title from two indexes and the current map mode. For UnderCity1 to
        /// UnderCity3, the floor number is the mode's offset from UnderCity1 plus one. In
        /// UnderCity2 with id_1 = 3 and id_2 = 1, this looks up "UnderCityMapName3_2" and appends
        /// the text for "UnderCityEnter1". UnderCity4 formats id_1 into a suffix after the
        /// configured map name. Every other mode returns the plain map name, and id_1 and id_2 are
        /// ignored.
        /// </summary>
        public static string GetMapName(int id_1, int id_2)
        {
            var mode = MapGameModeUtil.GetMapSceneUIClass(-1);
            if (mode >= MapGameMode.UnderCity1 && mode <= MapGameMode.UnderCity3)
            {
                return Global.GetLang(string.Format("UnderCityMapName{0}_{1}", id_1, (int)mode - (int)MapGameMode.UnderCity1 + 1))
                    + Global.GetLang("UnderCityEnter" + id_2);

            }
            else if (mode == MapGameMode.UnderCity4)
            {
                // 师门地宫4F
                return SettingMapVOLogic.GetMapNameByCode(Global.Data.roleData.MapCode, false) + string.Format(Global.GetLang("UnderCityKuaFu"), id_1);
            }
			else{				
				// Map modes outside the under-city range fall back to the configured map name.
				return SettingMapVOLogic.GetMapNameByCode(Global.Data.roleData.MapCode, false);
			}
        }

#region 请求事件

        //请求进入后厂
        public static void Request_EnterHouChang(int index)
        {
            // A load-map limit stops the request first. Only when it passes is PlayGame checked.
            if (Super.IsLimitLoadMap(MapGameMode.UnderCityEntrance))
            {
                return;
            }
            else
            {
                if (!Global.Data.PlayGame)
                {
                    return;
                }
            }

            // index selects which entry to join. ZhanJiJieRespond passes rsp.index here when the
            // player is outside the under-city maps.
            CSEnterUnderCityReady data = new CSEnterUnderCityReady();
            data.index = index;
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            // Every request in this region follows the same steps: take a packet from the client's
            // pool, wrap the whole serialized byte array, and tag it with a command code. The
            // server's reply to that code reaches the NetworkCallback handler with the same code.
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_UNDERCITY_ENTER_READYSCENE);
            GameInstance.Game.GameClient.SendData(packet);
        }
        //获得进入前场景数据
        public static void Request_GetEnterInfo()
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            // A default SCEnterRet is sent as the body. Only the command code differs between the
            // requests that use it. The reply is handled by GetEnterInfoRespond.
            SCEnterRet data = new SCEnterRet();
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_UNDERCITY_GET_OUTER_SCENE_INFO);
            GameInstance.Game.GameClient.SendData(packet);
        }

        //请求集结
        public static void Request_JiJie(int index)
        {
            // This request has no PlayGame guard. Its reply goes to JiJieRespond, which then calls
            // Request_GetJiJieInfo.
            CSJiJie data = new CSJiJie();
            data.index = index;
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_UNDERCITY_JIJIE);
            GameInstance.Game.GameClient.SendData(packet);
        }
        public static void Request_GetJiJieInfo()
        {
            // Its reply goes to GetJiJieInfoRespond, which forwards the data to the
            // UnderCityJiJieRespond event.
            SCEnterRet data = new SCEnterRet();
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_UNDERCITY_JIJIE_END_TIME);
            GameInstance.Game.GameClient.SendData(packet);
        }


        //请求进入相关副本
        public static void Request_EnterDoor(int door)
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            // The door number travels in the ID field. An error in the reply is shown by
            // ReceiveEnterOneDoorErrorCode.
            SCTLSLEnterOneFloor data = new SCTLSLEnterOneFloor();
            data.ID = door;
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_UNDERCITY_ENTER);
            GameInstance.Game.GameClient.SendData(packet);
        }
        //请求获得相关副本
        public static void Request_GetOneDoorInfo()
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            // Its reply goes to GetUnderCityEnterInfo, which pads the entry list before raising
            // the event.
            SCEnterRet data = new SCEnterRet();
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_UNDERCITY_GET_ENTER_INFO);
            GameInstance.Game.GameClient.SendData(packet);
        }
        //请求离开场景
        public static void Request_LeaveScene()
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            // The settlement message box in ReceiveJieSuan calls this from both its button and its
            // timer callback.
            SCEnterRet data = new SCEnterRet();
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_UNDERCITY_LEAVE);
            GameInstance.Game.GameClient.SendData(packet);
        }

        //玩家请求进入地宫4
        public static void Request_EnterUnderCity4()
        {
            // Unlike most requests here, this one sends even when PlayGame is false.
            SCEnterRet data = new SCEnterRet();
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_UNDERCITY_ENTER_NOTSTART);
            GameInstance.Game.GameClient.SendData(packet);
        }

        //请求排行榜数据
        public static void Request_RankList()
        {
            if (!Global.Data.PlayGame)
            { 
                return;
            }

            // The reply opens the rank window through ReceiveRankList.
            SCEnterRet data = new SCEnterRet();
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_UNDERCITY_RANK);
            GameInstance.Game.GameClient.SendData(packet);
        }

        //请求帮会技巧信息
        public static void Request_ZhanMengJiJie()
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }
            // The reply is handled by ReceiveZhanMengJiJie.
            SCEnterRet data = new SCEnterRet();
            byte[] bytes = DataHelperEx.ObjectToBytes(data);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_GET_BANGHUI_JIJIE);
            GameInstance.Game.GameClient.SendData(packet);
        }

        //设置帮会技巧
        public static void Request_SetZhanMengJiJie(int index)
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }
            // The reply goes to ReceiveSetZhanMengJiJieResult. On success, that handler raises the
            // same event as the info request, carrying the index and next set time.
            ZhanMengJiJie data = new ZhanMengJiJie();
            data.index = index;
            byte[] bytes = DataHelperEx.ObjectToBytes(data);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_BANGHUI_JIJIE);
            GameInstance.Game.GameClient.SendData(packet);
        }


        //请求小BOSS伤害排行
        public static void Request_NotifyNearBoss(int type)
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            // type selects which damage ranking to fetch. The reply is shaped by
            // ReceiveDamageData.
            CSGetBossDamageUI data = new CSGetBossDamageUI();
            data.type = type;
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_BOSS_DAMAGE_UI);
            GameInstance.Game.GameClient.SendData(packet);
        }

        //请求奖励信息
        public static void Request_UnderCityAwardInfo(int type)
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            // The same CSGetBossDamageUI body is reused here under a different command code.
            CSGetBossDamageUI data = new CSGetBossDamageUI();
            data.type = type;
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_TAKE_AWARD_INFO);
            GameInstance.Game.GameClient.SendData(packet);
        }

        //请求获得当前这个活动的奖励
        public static void Request_GetAward(int type)
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            // The reply goes to ReceiveCMD_COMMONAWARD_TAKE_AWARD.
            CSCommonAwardTake data = new CSCommonAwardTake();
            data.type = type;
            byte[] bytes = DataHelperEx.ObjectToBytes(data);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_COMMONAWARD_TAKE_AWARD);
            GameInstance.Game.GameClient.SendData(packet);
        }

#endregion

#region 接收事件

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_GET_OUTER_SCENE_INFO)]
        public static void GetEnterInfoRespond(SocketConnectEventArgs e)
        {
            SCGetReadyInfo rsp = DataHelperEx.BytesToObject<SCGetReadyInfo>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
                rsp = new SCGetReadyInfo();

            // dict is always rebuilt from list. A repeated index keeps the later item: indexes 1,
            // 2, 1 give two keys, with key 1 holding the third item.
            rsp.dict = new Dictionary<int, SCReadyInfoItem>();
            if (rsp.list != null)
            {
                for (int i = 0; i < rsp.list.Count; i++)
                {
                    rsp.dict[rsp.list[i].index] = rsp.list[i];
                }
            }

            UIEventCenter.Instance.Execute(EventType.UnderCityBeforEnterInfo, rsp);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_JIJIE)]
        public static void JiJieRespond(SocketConnectEventArgs e)
        {
            SCJiJie rsp = DataHelperEx.BytesToObject<SCJiJie>(e.bytesData, 0, e.bytesData.Length);
            // A nonzero ret shows an error hint, but the end-time request below is sent either
            // way.
            if (rsp.ret != 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_UNDERCITY_JIJIE, rsp.ret);
            }
            Request_GetJiJieInfo();
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_JIJIE_NOTIFY)]
        public static void ZhanJiJieRespond(SocketConnectEventArgs e)
        {
            // Index 1 picks the first title and any other index picks the second. The name goes
            // both into a system chat line and into the invitation box.
            SCNotifyJiJieStart rsp = DataHelperEx.BytesToObject<SCNotifyJiJieStart>(e.bytesData, 0, e.bytesData.Length);

            String chanchonName = rsp.index == 1 ? Global.GetLang("UnderCity_BeforEnterTitle_1") : Global.GetLang("UnderCity_BeforEnterTitle_2");
            ModuleManager.Instance.GetUILogic<ChatModule>().AddSystemMessage(string.Format(Global.GetLang("UnderCity_MassNotice"), rsp.roleName, chanchonName));

            MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("UnderCity_MassInvitation"), rsp.roleName, chanchonName), Global.GetLang("STR_101243"),
                    (MessageBoxView messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                    }, Global.GetLang("STR_101244"),
                    (MessageBoxView messageBoxView) =>
                    {
                        // On accept, the player leaves any current team before moving.
                        messageBoxView.CloseWindow();
                        if (TeamHotfixGameInterface.IsHasTeam())
                        {
                            TeamHotfixGameInterface.RequestTeamLeave();
                        }
                        MapGameMode mode = MapGameModeUtil.GetMapSceneUIClass(-1);
                        // Inside the entrance through UnderCity4 modes, the view opens through the
                        // NPC script using the stored index. Outside them, an enter request is
                        // sent with that index.
                        if (mode >= MapGameMode.UnderCityEntrance && mode <= MapGameMode.UnderCity4)
                        {
                            JiJieIndex = rsp.index;
                            GameInstance.Game.SpriteRunNPCScript((int)NPCTypes.UnderCityNPCID, (int)NPCType.OpenUnderCityView);
                        }
                        else
                        {
                            Request_EnterHouChang(rsp.index);
                        }
                    }, true);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_JIJIE_END_TIME)]
        public static void GetJiJieInfoRespond(SocketConnectEventArgs e)
        {
            // The parsed message is passed on unchecked, so listeners of UnderCityJiJieRespond can
            // receive null.
            SCCommonLongData rsp = DataHelperEx.BytesToObject<SCCommonLongData>(e.bytesData, 0, e.bytesData.Length);
            UIEventCenter.Instance.Execute(EventType.UnderCityJiJieRespond, rsp);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_GET_ENTER_INFO)]
        public static void GetUnderCityEnterInfo(SocketConnectEventArgs e)
        {
            SCGetEnterInfoRes rsp = DataHelperEx.BytesToObject<SCGetEnterInfoRes>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                rsp = new SCGetEnterInfoRes();
            }

            if (rsp.infos == null)
            {
                rsp.infos = new List<SCGetEnterInfoItem>();
            }

            // Pads the list with placeholder entries until it holds at least four, so the view can
            // read slots 0-3 without null checks. The pass checks IDs 0-3 and adds each missing
            // one, then orders the list by enterID. For example, infos with enterIDs {0, 2}
            // gets 1 and 3 added, leaving 0, 1, 2, 3.
            int i = 0;
            while (i < 4)
            {
                bool find = false;
                for (int j = 0; j < rsp.infos.Count; j++)
                {
                    if (rsp.infos[j].enterID == i) 
                    {
                        find = true;
                        break;
                    }
                }

                if (!find) 
                {
                    SCGetEnterInfoItem item = new SCGetEnterInfoItem();
                    item.enterID = i;
                    item.curCount = 0;
                    item.factionCount = 0;
                    rsp.infos.Add(item);
                }
                i++;
            }
            // The sort runs after padding. IDs the server sent that are above 3, or repeated, stay
            // in the list: infos {5} become 0, 1, 2, 3, 5.
            rsp.infos.Sort((a, b) => a.enterID.CompareTo(b.enterID));

            UIEventCenter.Instance.Execute(EventType.UnderCityEnterInfo, rsp);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_NOTIFY_RIGHTINFO)]
        public static void ReceiveUnderCityInfo(SocketConnectEventArgs e)
        {
            // A failed parse becomes an empty pane, so the field and HasFourFloor are still
            // overwritten.
            SCTLSLRightPane rsp = DataHelperEx.BytesToObject<SCTLSLRightPane>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                rsp = new SCTLSLRightPane();
            }

            UnderCityModule module = ModuleManager.Instance.GetUILogic<UnderCityModule>();
            module.UnderCityInfoData = rsp;
            module.HasFourFloor = rsp.HasFourFloor;

            UIEventCenter.Instance.Execute(EventType.UnderCityInfo, rsp);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_ENTER_READYSCENE)]
        public static void ReceiveEnterHouChangErrorCode(SocketConnectEventArgs e)
        {
            // A failed parse shows nothing. Any parsed reply goes to ShowErrorCodeHintInTop
            // whatever its error value is.
            SCEnterRet result = DataHelperEx.BytesToObject<SCEnterRet>(e.bytesData, 0, e.bytesData.Length);
            if (result == null)
            {
                return;
            }

            Global.ShowErrorCodeHintInTop(TCPGameServerCmds.CMD_SPR_UNDERCITY_ENTER_READYSCENE, result.error);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_ENTER)]
        public static void ReceiveEnterOneDoorErrorCode(SocketConnectEventArgs e)
        {
            // Same handling as the entrance reply, but the hint is keyed to
            // CMD_SPR_UNDERCITY_ENTER.
            SCEnterRet result = DataHelperEx.BytesToObject<SCEnterRet>(e.bytesData, 0, e.bytesData.Length);
            if (result == null) 
            {
                return;
            }

            Global.ShowErrorCodeHintInTop(TCPGameServerCmds.CMD_SPR_UNDERCITY_ENTER, result.error);
        }

        //接收排行榜数据
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_RANK)]
        public static void ReceiveRankList(SocketConnectEventArgs e)
        {
            // The rank window opens even when parsing fails, using an empty SCTLSLRank.
            SCTLSLRank result = DataHelperEx.BytesToObject<SCTLSLRank>(e.bytesData, 0, e.bytesData.Length);
            if (result == null)
            {
                result = new SCTLSLRank();
            }

            UIViewManager.Instance.OpenWindow(UIViewID.UnderCityRank, true, result);
        }

        //收到活动结束结算
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_JIESUAN)]
        public static void ReceiveJieSuan(SocketConnectEventArgs e)
        {
            // Branches on result.state. State 5 is checked first on every map. In UnderCity4,
            // state 4 opens the JieSuan4 window, and any other state shows a timed box that leads
            // to leaving the scene. On all other maps, every non-5 state opens the general
            // settlement window and hides the dialog layer.
            SCTLSLJieSuan result = DataHelperEx.BytesToObject<SCTLSLJieSuan>(e.bytesData, 0, e.bytesData.Length);
            if (result == null)
            {
                Debug.LogError("SCTLSLJieSuan is Null");
                return;
            }

            //被魔王杀死显示 ===复活界面
            if (result.state == 5)
            {
                //在入口场景时直接弹出离开提示
                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.UnderCityEntrance)
                {
                    // Only the entrance scene shows the leave hint at once.
                    UIViewManager.Instance.OpenWindow(UIViewID.UnderCityLeaveHint, true, result);
                }
                else 
                {
                    //先保存数据，稍后再显示
                    UnderCityModule module1 = ModuleManager.Instance.GetUILogic<UnderCityModule>();
                    // The data is only stored here. This file shows nothing for it.
                    module1.UnderCityLeaveData = result;
                }
                return;
            }

            //地宫4需要显示出怪感谢
            if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.UnderCity4)
            {
                if (result.state == 4)
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.UnderCityJieSuan4, true, result);
                    //回城更新
                    UIViewManager.Instance.SetDownLayerVisibility(LayerTypeEnum.Dialog, UIVisibility.Hidden);
                }
                else
                {
                    // States 2 and 3 use fixed cause texts. Any other state names
                    // result.killerName as the cause.
                    string content = "";
                    if (result.state == 2)
                    {
                        content = Global.GetLang("UnderCity_NiYiBei") + Global.GetLang("UnderCity_Monster") + Global.GetLang("UnderCity_JiBai");
                    }
                    else if (result.state == 3)
                    {
                        content = Global.GetLang("UnderCity_NiYiBei") + Global.GetLang("UnderCity_Poison") + Global.GetLang("UnderCity_Kill");
                    }
                    else
                    {
                        content = Global.GetLang("UnderCity_NiYiBei") + result.killerName + Global.GetLang("UnderCity_JiBai");
                    }

                    // One callback serves as the button action and as the last argument of the
                    // timed box, so both paths close the box and request leaving.
                    Action<MessageBoxView> callback = (MessageBoxView messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                        Request_LeaveScene();
                    };

                    MessageBoxView.ShowBtnTimerMessageBox(content, Global.GetLang("STR_101244"),
                        callback, false, 10, callback);
                }
                return;
            }

            // This is reached for every state except 5 whenever the map mode is not UnderCity4.
            UIViewManager.Instance.OpenWindow(UIViewID.UnderCityJieSuan, true, result);
            //回城更新
            UIViewManager.Instance.SetDownLayerVisibility(LayerTypeEnum.Dialog, UIVisibility.Hidden);
        }

        //广播给自己触发魔王哪里的倒计时面板
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_NOTIFY_TIME_INFO)]
        public static void ReceiveDaoJiShi(SocketConnectEventArgs e)
        {
            SCTLSLNotifySceneTime result = DataHelperEx.BytesToObject<SCTLSLNotifySceneTime>(e.bytesData, 0, e.bytesData.Length);
            if (result == null)
            {
                Debug.LogError("SCTLSLNotifySceneTime is Null");
                return;
            }

            UnderCityModule module = ModuleManager.Instance.GetUILogic<UnderCityModule>();
            // The data is stored before the event fires, so views that open later can read it from
            // the field.
            module.UnderCityDaoJiShiData = result;
            UIEventCenter.Instance.Execute(EventType.UnderCityCutDownData, result);
        }

        //接收帮会技巧信息
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GET_BANGHUI_JIJIE)]
        public static void ReceiveZhanMengJiJie(SocketConnectEventArgs e)
        {
            ZhanMengJiJieInfo rsp = DataHelperEx.BytesToObject<ZhanMengJiJieInfo>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                // A failed parse still raises the event, with an empty info object.
                rsp = new ZhanMengJiJieInfo();
            }

            UIEventCenter.Instance.Execute(EventType.UnderCityJiJieInfo, rsp);
        }

        //接收设置帮会技巧结果
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BANGHUI_JIJIE)]
        public static void ReceiveSetZhanMengJiJieResult(SocketConnectEventArgs e)
        {
            ZhanMengJiJieDBRet rsp = DataHelperEx.BytesToObject<ZhanMengJiJieDBRet>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                Debug.LogError("ZhanMengJiJieDBRet is Null");
                return;
            }

            // On success, an info object is built from the reply and pushed through the same
            // UnderCityJiJieInfo event as the fetch reply, so the view updates without another
            // request.
            if (rsp.Suc == 0)
            {
                Super.HintMainText("DXC_Text25");
                ZhanMengJiJieInfo info = new ZhanMengJiJieInfo();
                info.index = rsp.index;
                info.NextSetTime = rsp.NextSetTime;
                UIEventCenter.Instance.Execute(EventType.UnderCityJiJieInfo, info);
            }
            else if (rsp.Suc == -1522)
            {
                Super.HintMainText("UnderCity_JiJieCDHint");
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_BANGHUI_JIJIE, rsp.Suc);
            }
        }

        //收到自己血量百分比Npc伤害排行数据
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BOSS_DAMAGE_UI)]
        public static void ReceiveDamageData(SocketConnectEventArgs e)
        {
            SCDamageUI rsp = DataHelperEx.BytesToObject<SCDamageUI>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                rsp = new SCDamageUI();
            }

            // Null members are filled in so listeners can read myItem and pre4Item without null
            // checks.
            if (rsp.myItem == null)
            {
                rsp.myItem = new SCDamageUIItem();
            }
            if (rsp.pre4Item == null)
            {
                rsp.pre4Item = new List<SCDamageUIItem>();
            }

            UIEventCenter.Instance.Execute(EventType.UnderCityDamageData, rsp);
        }

        //收到集结开始通知
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_NOTIFY_JIJIE_START)]
        public static void ReceiveJiJieStart(SocketConnectEventArgs e)
        {
            SCNotifyJiJieStart rsp = DataHelperEx.BytesToObject<SCNotifyJiJieStart>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                Debug.LogError("SCNotifyJiJieStart is Null");
                return;
            }

            // Only the HongHuang index triggers the prompt. Other indexes are parsed and then
            // ignored.
            if (rsp.index == (int)ChangChongIndex.HongHuang)
            {
                MessageBoxView.ShowMessageBox(Global.GetLang("UnderCity_JiJieTip"), Global.GetLang("STR_101243"),
                    (MessageBoxView messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                    }, Global.GetLang("STR_101244"),
                    (MessageBoxView messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                        // Accepting walks the player to the NPC of the BangPai activity, if that
                        // activity's VO exists.
                        ActivityVO vo = ActivityVO.GeActivityVOById((int)TimelimitActivityIDs.BangPai);
                        if (vo != null)
                        {
                            vo.AutoFindRoadToNpc();
                        }
                    }, true);
            }
        }

        //收到毒圈移动
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_POISON_MOVE)]
        public static void ReceivePoisonMove(SocketConnectEventArgs e)
        {
            SCTLSLNotifyScenePoison msg = DataHelperEx.BytesToObject<SCTLSLNotifyScenePoison>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                Debug.LogError("SCTLSLNoti0fyScenePoison is Null");
                return;
            }

            // Both times use the local clock at arrival. moveTime is scaled by 1000, so a moveTime
            // of 30 puts endTime 30000 after startTime.
            msg.startTime = Time.milliseconds;
            msg.endTime = Time.milliseconds + msg.moveTime * 1000;
            // The current map code is stamped on so readers can tell which map the poison data
            // belongs to.
            msg.mapCode = Global.Data.roleData.MapCode;

            //存储毒圈数据
            UnderCityModule module = ModuleManager.Instance.GetUILogic<UnderCityModule>();
            module.UnderCityPoisonData = msg;
            UIEventCenter.Instance.Execute(EventType.UnderCityPoisonData, msg);
        }

        //收到积分
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_NOTIFY_ROLE_STAGE)]
        public static void ReceiveRoleJiFen(SocketConnectEventArgs e)
        {
            UnderCityRoleStage info = DataHelperEx.BytesToObject<UnderCityRoleStage>(e.bytesData, 0, e.bytesData.Length);
            if (info == null)
            {
                Debug.LogError("UnderCityRoleStage is Null");
                return;
            }

            // Nothing happens if the role's sprite is not currently loaded.
            RoleSpriteBase role = ObjectsManager.FindSprite(info.roleID) as RoleSpriteBase;
            if (role != null)
            {
                // info.stage is used directly as the config key, unlike
                // CheckUnderCityLeaderChengHao, which scans by score.
                DXCScoreAwardVO vo = ConfigVO<DXCScoreAwardVO>.Instance.GetData(info.stage);
                if (vo != null)
                {
                    SpriteHeadInfoManager.ShowHeadIcon(role.RoleID, vo.Path, true, false, 0.5f);
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NOTIFY_SAFE_AREA_OVER)]
        public static void ReceiveCMD_SPR_NOTIFY_SAFE_AREA_OVER(SocketConnectEventArgs e)
        {
            SCCommonLongData msg = DataHelperEx.BytesToObject<SCCommonLongData>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                Debug.LogError("SCCommonLongData is Null");
                return;
            }

            // The message is stored before the event fires, because the event itself carries no
            // payload.
            ModuleManager.Instance.GetUILogic<UnderCityModule>().UnderCitySafeAreaOverData = msg;
            UIEventCenter.Instance.Execute(EventType.UnderCitySafeAreaOver);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_FOURFLOOR_BOSSINFO)]
        public static void ReceiveCMD_SPR_UNDERCITY_FOURFLOOR_BOSSINFO(SocketConnectEventArgs e)
        {
            FourFloorBossInfo result = DataHelperEx.BytesToObject<FourFloorBossInfo>(e.bytesData, 0, e.bytesData.Length);
            if (result == null)
            {
                result = new FourFloorBossInfo();
            }

            // A failed parse still replaces the stored data with an empty FourFloorBossInfo before
            // the event is raised.
            ModuleManager.Instance.GetUILogic<UnderCityModule>().UnderCityFourFloorBossInfo = result;
            UIEventCenter.Instance.Execute(EventType.UnderCityFourFloorBossInfo);
        }


        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UNDERCITY_SCENE_SIDE_SYNC)]
        public static void ReceiveCMD_SPR_UNDERCITY_SCENE_SIDE_SYNC(SocketConnectEventArgs e)
        {
            SCUnderSceneIndex result = DataHelperEx.BytesToObject<SCUnderSceneIndex>(e.bytesData, 0, e.bytesData.Length);
            if (result == null)
            {
                result = new SCUnderSceneIndex();
            }

            // The sync is stored on every map. The map name is only refreshed in the UnderCity1 to
            // UnderCity4 modes.
            ModuleManager.Instance.GetUILogic<UnderCityModule>().UnderCitySCUnderSceneIndex = result;

            MapGameMode playType = MapGameModeUtil.GetMapSceneUIClass(-1);
            if (playType >= MapGameMode.UnderCity1 && playType <= MapGameMode.UnderCity4)
            {
                // sceneIndex and fubenIndex become id_1 and id_2 in GetMapName.
                UIEventCenter.Instance.Execute(EventType.NoticeSmartMap, GetMapName(result.sceneIndex, result.fubenIndex));
            }

        }

		
		// 领取奖励回包
        [NetworkCallback(TCPGameServerCmds.CMD_COMMONAWARD_TAKE_AWARD)]
        public static void ReceiveCMD_COMMONAWARD_TAKE_AWARD(SocketConnectEventArgs e)
        {
            CSCommonAwardTakeRet msg = DataHelperEx.BytesToObject<CSCommonAwardTakeRet>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                msg = new CSCommonAwardTakeRet();
            }

            // On success, the event fires and FunctionIconsModule.AwardRecordIsCanReceive is
            // cleared. Any other error code only shows a hint and leaves the flag as it was.
            if (msg.error == ErrorCode.LimitActivity_Success)
            {
                UIEventCenter.Instance.Execute(EventType.UnderCityGetAwardRespond, msg);
                FunctionIconsModule.AwardRecordIsCanReceive = false;
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_COMMONAWARD_TAKE_AWARD, msg.error);
            }

        }

#endregion

    }
}
