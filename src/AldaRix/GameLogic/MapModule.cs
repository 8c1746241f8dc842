/*
 * Client-side map logic. It opens the area map and parses a map's UI-to-world coordinate pairs
 * from config. It also fits a line through two points and sends requests for nearby players,
 * minimap data, players at given points and whether the role is in a PVP area. Each reply handler
 * is a static network callback that decodes the bytes and broadcasts the result through
 * UIEventCenter. The PVP reply is the exception: it updates this module's IsInPVPArea flag and
 * opens or closes the task view. The module also remembers the current map code, how the map was
 * opened, and a target map and point for a one-shot route search.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using ProtoBuf;
using Server.Data;
using Server.Tools;
using AldaRix.Network;
using AldaRix.GameCore;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    public class MapModule : LogicModuleBase
    {
        /// <summary>
        /// Recorded by OpenAreaMap, read through OpenWay and reset to Normal in InternalClose.
        /// </summary>
        public AreaMapOpenWay m_OpenWay = AreaMapOpenWay.Normal;
        public enum AreaMapOpenWay
        {
            Normal,         //正常打开大地图
            WorldOpen,      //瞬移开启
        }

        /// <summary>
        /// -1 means not yet set; the getter falls back to the role's map code for any value of zero
        /// or less and caches it.
        /// </summary>
        public int m_CurMapCode = -1;
        public int CurMapCode
        {
            get
            {
                if (m_CurMapCode <= 0)
                {
                    m_CurMapCode = Global.Data.roleData.MapCode;
                }
                return m_CurMapCode;
            }
            set
            {
                m_CurMapCode = value;
            }
        }

        public AreaMapOpenWay OpenWay { get { return m_OpenWay; } }

        /// <summary>
        /// Nothing is set up on open; CurMapCode fills itself lazily and the other members are set
        /// by their own calls.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
        }

        protected override void InternalClose()
        {
            // Resetting to -1 makes the next CurMapCode read take the role's map code again; the
            // observer is dropped in case a route target is still pending.
            m_CurMapCode = -1;
            m_OpenWay = AreaMapOpenWay.Normal;
            UIEventCenter.Instance.UnRegisterObserver(EventType.RequestChangeParallelInGameEvent, AutoFindRoad);
        }

        /// <summary>
        /// 打开世界地图
        /// </summary>
        /// <param name="_openWay"></param>
        public void OpenAreaMap(AreaMapOpenWay _openWay = AreaMapOpenWay.Normal)
        {
            // The open way is stored even when the transfer-scene check keeps the window from
            // opening.
            m_OpenWay = _openWay;
            if (!TransferCareerModuleHotfixGameInterface.CurrentIsTransferScene(true))
            {
                UIViewManager.Instance.OpenWindow(UIViewID.AreaMap);
            }
        }

        /// <summary>
        /// 获取坐标映射，从大到小排列
        /// </summary>
        public static void GetParams( int _mapCode, bool _getSmart, ref float[] _uix, ref float[] _uiy, ref float[] _worldx, ref float[] _worldy)
        {            
            // xIndex advances only after a world pair, so each UI pair and the world pair that
            // follows it share one slot.
            int xIndex = 0;
            // Without a SettingMapVO row for the map code the arrays are left unchanged.
            SettingMapVO _vo = FlatBufferVO<SettingMapVO>.Instance.GetData(_mapCode);
            if( _vo != null )
            {
                string _strMapping;
                if (_getSmart)
                {
                    _strMapping = _vo.SmartMapMapping;
                }
                else
                {
                    _strMapping = _vo.MapUIMapping; 
                }
                    
                if (!_strMapping.Equals(string.Empty))
                {
                    // The mapping alternates UI and world pairs split by '|', each written as
                    // 'x,y'. For example '10,20|100,200|30,40|300,400' puts (10,20) in uix/uiy[0],
                    // (100,200) in worldx/worldy[0], then (30,40) and (300,400) in slot 1. The
                    // caller must size all four arrays for the number of pairs.
                    string[] _mappingStr = _strMapping.Split('|');
                    for (int i = 1; i <= _mappingStr.Length; i++)
                    {
                        string[] _singleMappingStr = _mappingStr[i - 1].Split(',');
                        // i counts from 1, so odd positions are UI pairs and even positions are
                        // world pairs.
                        if (i % 2 == 0)
                        {
                            _worldx[xIndex] = float.Parse(_singleMappingStr[0]);
                            _worldy[xIndex] = float.Parse(_singleMappingStr[1]);
                            xIndex++;
                        }else
                        {
                            _uix[xIndex] = float.Parse(_singleMappingStr[0]);
                            _uiy[xIndex] = float.Parse(_singleMappingStr[1]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取Kb值
        /// </summary>
        public static void GetKb(float x1, float y1, float x2, float y2, ref float k, ref float b, float beishu = 1)
        {
            // Only the x values are scaled by beishu; y stays as given.
            x1 = x1 * beishu;
            x2 = x2 * beishu;
            // k is rounded to two decimals before b is derived from it, so b uses the rounded
            // slope. Example: (1,3) and (3,7) with beishu 1 give k = -4 / -2 = 2 and b = 3 - 2*1 =
            // 1; with beishu 2 the x values become 2 and 6, giving k = 1 and b = 1.
            k = (float)Math.Round((y1 - y2) / (x1 - x2), 2);
            b = (float)Math.Round(y1 - k * x1,2);
        }


        //传送时间，保持当前传送不变
        public int mapCode;
        /// <summary>
        /// The target map and point for AutoFindRoad, which runs when the next
        /// RequestChangeParallelInGameEvent arrives after RegisterEvent.
        /// </summary>
        public Point pt;
        public void RegisterEvent(int mapCode, Point pos)
        {
            this.mapCode = mapCode;
            this.pt = pos;
            UIEventCenter.Instance.RegisterObserver(EventType.RequestChangeParallelInGameEvent, AutoFindRoad);
        }
        public void AutoFindRoad(EventObject obj)
        {
            // It unregisters itself first, so one RegisterEvent leads to at most one route search.
            UIEventCenter.Instance.UnRegisterObserver(EventType.RequestChangeParallelInGameEvent, AutoFindRoad);
            GameInstance.Game.GameScene.AutoFindRoad(mapCode, (Point3D)pt, null, ExtActionTypes.EXTACTION_KILLMONSTER);
        }
        /// <summary>
        /// 请求周围玩家信息---（0.15秒/次）
        /// </summary>
        public void GetArroundPlayerInfos(int PosX, int PosY, int MapCode, int mapInstID)
        {
            // Nothing is sent while the role is not in game.
            if (!Global.Data.PlayGame)
                return;
            CSArroundPlayerInfos data = new CSArroundPlayerInfos();
            data.RoleId = Global.Data.RoleID;
            data.PosX = PosX;
            data.PosY = PosY;
            data.MapCode = MapCode;
            data.mapInstID = mapInstID;
            
            byte[] arrayBytes = DataHelper.ObjectToBytes<CSArroundPlayerInfos>(data);
            TCPOutPacket otp = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, arrayBytes, 0, arrayBytes.Length, (int)TCPGameServerCmds.CMD_SPR_QUERY_PLAYER_POS);
            GameInstance.Game.GameClient.SendData(otp);           
        }

        //返回数据到地图界面
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_QUERY_PLAYER_POS)]
        public static void CMD_SPR_QUERY_PLAYER_POS(SocketConnectEventArgs e)
        {
            // A decoded reply goes to UI listeners through the ArroundPlayerInfos event; a null
            // decode is only logged.
            var playerInfos = DataHelperEx.BytesToObject<PosClientInformations>(e.bytesData, 0, e.bytesData.Length);
            if (playerInfos == null)
            {
                ZalbeRia.Debug.LogError("CMD_SPR_QUERY_PLAYER_POS is Null");
            }
            else
            {
                UIEventCenter.Instance.Execute(EventType.ArroundPlayerInfos, new object[] { playerInfos });
            }
        }

        public Dictionary<Point, PosClientInformations> DicPointPlayerInfosCache = new Dictionary<Point, PosClientInformations>();

        /// <summary>
        /// 请求大地图中需要展示周围玩家的所有点的数据
        /// </summary>
        public void CMD_SPR_NOTIFY_MINIMAPDATA_Request()
        {
            if (!Global.Data.PlayGame)
                return;

            // The request body is only a serialized int 0.
            int param = 0;
            byte[] arrayBytes = DataHelperEx.ObjectToBytes<int>(param);
            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, arrayBytes, 0, arrayBytes.Length, (int)TCPGameServerCmds.CMD_SPR_NOTIFY_MINIMAPDATA));
        }

        //返回数据到地图界面请求周围玩家数据
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NOTIFY_MINIMAPDATA)]
        public static void CMD_SPR_NOTIFY_MINIMAPDATA_Receive(SocketConnectEventArgs e)
        {
            var miniMapDataRsp = DataHelperEx.BytesToObject<MiniMapDataRsp>(e.bytesData, 0, e.bytesData.Length);
            // A null decode becomes a new empty list, so AreaMapPlayers listeners still receive a
            // list object.
            List<MiniMapDataItem> param = miniMapDataRsp == null ? new List<MiniMapDataItem>() : miniMapDataRsp.miniMapDataItems;
            UIEventCenter.Instance.Execute(EventType.AreaMapPlayers, new object[] { param });
        }

        /// <summary>
        /// 请求周围点的玩家数据
        /// </summary>
        public void GetAllPointInShowAroundInfo(List<Point> points, int MapCode,int mapInstID)
        {
            var data = new QueryPosPlayersReq();
            data.MapCode = MapCode;
            data.mapInstID = mapInstID;
            data.pos = new List<MapPlayerPosData>();
            // A null points list still sends a request with an empty pos list.
            if (points != null)
            {
                foreach (var pt in points)
                {
                    MapPlayerPosData p = new MapPlayerPosData();
                    p.SetData(pt);
                    data.pos.Add(p);
                }
            }
            byte[] arrayBytes = DataHelper.ObjectToBytes<QueryPosPlayersReq>(data);
            TCPOutPacket otp = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, arrayBytes, 0, arrayBytes.Length, (int)TCPGameServerCmds.CMD_GS_QUERY_POS_INFORMATION);
            GameInstance.Game.GameClient.SendData(otp);
        }

        /// <summary>
        /// 返回周围的所有点的玩家信息
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_GS_QUERY_POS_INFORMATION)]
        public static void CMD_GS_QUERY_POS_INFORMATION_Receive(SocketConnectEventArgs e)
        {
            // The same pattern: decode, log on null, otherwise broadcast AllPointPlayerInfos.
            var playerInfos = DataHelperEx.BytesToObject<QueryPosPlayersRsp>(e.bytesData, 0, e.bytesData.Length);
            if (playerInfos == null)
            {
                ZalbeRia.Debug.LogError("CMD_GS_QUERY_POS_INFORMATION_Receive is Null");
            }
            else
            {
                UIEventCenter.Instance.Execute(EventType.AllPointPlayerInfos, new object[] { playerInfos });
            }
        }

        #region 是否在联盟族据点的地图区域判断
        /// <summary>
        /// The last known PVP area state; the reply handler compares against it so the task view
        /// changes only when the state flips.
        /// </summary>
        public bool IsInPVPArea = false;
        /// <summary>
        /// 请求玩家是否在联盟族据点区域
        /// </summary>
        public void CMD_GS_PVP_CHECK_Request()
        {
            if (!Global.Data.PlayGame)
                return;
            PVP_Check_Req req = new PVP_Check_Req();
            req.roleID = Global.Data.RoleID;
            byte[] arrayBytes = DataHelper.ObjectToBytes<PVP_Check_Req>(req);
            TCPOutPacket otp = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, arrayBytes, 0, arrayBytes.Length, (int)TCPGameServerCmds.CMD_GS_PVP_CHECK);
            GameInstance.Game.GameClient.SendData(otp);
        }

        /// <summary>
        /// 服务器返回是否在联盟族据点区域
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_GS_PVP_CHECK)]
        public static void CMD_GS_PVP_CHECK_Respond(SocketConnectEventArgs e)
        {
            var rsp = DataHelperEx.BytesToObject<PVP_Check_Rsp>(e.bytesData, 0, e.bytesData.Length);
            // A state of 1 means inside; any other value counts as outside.
            bool ret_state = (rsp.state == 1);
            // The static handler reaches the module instance through ModuleManager to update its
            // flag.
            MapModule mapLogic = ModuleManager.Instance.GetUILogic<MapModule>();
            // Repeated identical replies do nothing; only a change of state touches the task view.
            if (mapLogic.IsInPVPArea != ret_state)
            {
                mapLogic.IsInPVPArea = ret_state;
                int viewID = (int)UIViewID.TaskUIView;
                if (ret_state)
                {
                    // On entering, any open task view is closed before it is reopened with
                    // arguments true and 1; on leaving, it is only closed.
                    UIViewManager.Instance.CloseWindow(viewID);
                    UIViewManager.Instance.OpenWindow(viewID, true, 1);//这里打开国战的任务界面
                }
                else
                {
                    UIViewManager.Instance.CloseWindow(viewID);
                }
            }
        }
        #endregion
     }
}
