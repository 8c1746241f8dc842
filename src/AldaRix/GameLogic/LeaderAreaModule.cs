/*
 * Tracks which configured map area the leader is in and which areas the server has recorded as
 * opened. Setting CurMapCode loads the areas whose config key divided by 100 equals the map code.
 * CheckMapArea tests the leader against those areas, raises a throttled area-change event on entry
 * and asks the server to record the area. Insert replies and the full state list both add ids to
 * listOpen, and OnResetData clears all of this for a return to login.
 */
using System;

namespace AldaRix.GameLogic
{
    using System.Collections.Generic;
    using AldaRix.GameFramework;
    using AldaRix.Network;
    using ZalbeRia;
    using AldaRix.GameCore;
    using ProtoBuf;
    using AldaRix.Grid;
    using ProtoBuf.Serializers;

    /// <summary>
    /// Request body for CMD_MAPAREASTATE_INSERT; it carries only the area id.
    /// </summary>
    [ProtoContract]
    public class CSMsgAddMapAreaStateReq
    {
        [ProtoMember(1)]
        public int areaId;//区域id
    }

    /// <summary>
    /// Reply to the insert request; only a result of 1 adds areaId to listOpen.
    /// </summary>
    [ProtoContract]
    public class SCMsgAddMapAreaStateRsp
    {
        [ProtoMember(1)]
        public int result;

        [ProtoMember(2)]
        public int areaId;//区域id
    }

    [ProtoContract]
    public class MsgMapAreaStateList
    {
        [ProtoMember(1)]
        public List<MapAreaState> list;
    }

    /// <summary>
    /// openState is a bit mask: each set bit j from 1 to 15 marks area MapID * 100 + j as opened,
    /// and bit 0 and bits above 15 are ignored.
    /// </summary>
    [ProtoContract]
    public class MapAreaState
    {
        [ProtoMember(1)]
        public int MapID;

        [ProtoMember(2)]
        public long openState;

        public MapAreaState() { }

        public MapAreaState(int nMapID, long nOpenState)
        {
            this.MapID = nMapID;
            this.openState = nOpenState;
        }
    }

    public class LeaderAreaModule : LogicModuleBase
    {
        /// <summary>
        /// Time of the last MapAreaChange event; CheckMapArea compares it with Inter * 1000 to
        /// throttle events.
        /// </summary>
        private long PreTime = 0;
        public override void OnResetData(BackLoginEvent backEvent)
        {
            // Setting -1 makes the next CurMapCode read reload the map code from role data.
            m_CurMapCode = -1;
            CurrentMapAreaList.Clear();
            CurrentInMapArea = 0;
            listOpen.Clear();
            base.OnResetData(backEvent);
        }

        /// <summary>
        /// 玩家所在地图
        /// </summary>
        public int m_CurMapCode = -1;

        public int CurMapCode
        {
            get 
            {
                // A map code of zero or less is reloaded from role data on read; only the setter
                // rebuilds the area list.
                if (m_CurMapCode<=0)
                {
                    m_CurMapCode= Global.Data.roleData.MapCode;
                }
                return m_CurMapCode; 
            }

            set { m_CurMapCode = value;
                GetCurrentMapArea();
            }
        }
        public List<AreaSettingVO> CurrentMapAreaList = new List<AreaSettingVO>();
        private int CurrentInMapArea = 0;
        /// <summary>
        /// Gap used to throttle area-change events; it is 3 until GetCurrentMapArea loads
        /// AppearInterval.
        /// </summary>
        private int Inter = 3;
        /// <summary>
        /// 已开启的
        /// </summary>
        public List<int> listOpen = new List<int>();

        private void GetCurrentMapArea()
        {
            CurrentMapAreaList.Clear();
            Dictionary<int, AreaSettingVO> data = ConfigVO<AreaSettingVO>.Instance.GetData();
            foreach (var item in data)
            {
                // Config keys are the map code times 100 plus a sub index, so with integer
                // division key 1203 belongs to map 12.
                if (item.Key / 100 == m_CurMapCode)
                {
                    CurrentMapAreaList.Add(item.Value);
                }
            }

            Inter = UnifiedConfig.SpecialPara.GetIntData("AppearInterval");
        }


        public void CheckMapArea()
        {
            MapGameMode map = MapGameModeUtil.GetMapSceneUIClass();
            // Nothing is checked unless the game mode asks for area checks and a leader exists.
            if (!GameModeBehaviour.ShouldCheckAreaChange() || GameInstance.Game.GameScene.Leader == null) return;

            var leader = GameInstance.Game.GameScene.Leader;


            Point lPoint = leader.Coordinate;
            for (int i = 0; i < CurrentMapAreaList.Count; i++)
            {
                // Centres and the leader's coordinate are divided by 100 with integer division and
                // the radius by 100f; for example centre (1250, 830) becomes (12, 8).
                Point point = new Point(CurrentMapAreaList[i].Center.X / 100, CurrentMapAreaList[i].Center.Y / 100);

                float dis = Point.Distance(new Point(lPoint.X / 100, lPoint.Y / 100), point);
                // Inside the circle, areas with an empty location list match on the circle alone;
                // the others must also pass Global.CheckInArea.
                if (dis <= CurrentMapAreaList[i].Radius / 100f)
                {
                    if (CurrentMapAreaList[i].LocationList.Count == 0)
                    {
                        // Only entering a different area does anything; staying in the same area
                        // returns without events.
                        if (CurrentInMapArea != CurrentMapAreaList[i].ID)
                        {
                            CurrentInMapArea = CurrentMapAreaList[i].ID;
                            // The event fires only if more than Inter * 1000 has passed since
                            // PreTime; with Inter 3, a change 2500 after the last event updates
                            // CurrentInMapArea without raising one.
                            if (TimeManager.GetCorrectLocalTime() - PreTime>Inter*1000)
                            {
                                UIEventCenter.Instance.Execute(EventType.MapAreaChange, CurrentInMapArea);
                                PreTime = TimeManager.GetCorrectLocalTime();
                            }

                            // This branch sends the insert request without checking listOpen,
                            // unlike the location-list branch.
                            RequestCMD_MAPAREASTATE_INSERT(CurrentInMapArea);
                        }
                       
                        // The first matching area wins, so list order settles overlapping areas.
                        return;
                    }
                    else
                    {
                        bool inarea = Global.CheckInArea(CurrentMapAreaList[i].LocationList, lPoint);
                        if (inarea)
                        {
                            if (CurrentInMapArea != CurrentMapAreaList[i].ID)
                            {
                                CurrentInMapArea = CurrentMapAreaList[i].ID;

                                if (TimeManager.GetCorrectLocalTime() - PreTime > Inter * 1000)
                                {
                                    UIEventCenter.Instance.Execute(EventType.MapAreaChange, CurrentInMapArea);
                                    PreTime = TimeManager.GetCorrectLocalTime();
                                }

                                if (!listOpen.Contains(CurrentInMapArea))
                                {
                                    RequestCMD_MAPAREASTATE_INSERT(CurrentInMapArea);
                                }

                            }
                            return;
                        }
                    }

                }

            }

            // When no area matches, the value resets to 0 so that coming back into an area counts
            // as a new entry.
            CurrentInMapArea = 0;
        }

        public void RequestCMD_MAPAREASTATE_INSERT(int AreaID)
        {
            // Sends only while Global.Data.PlayGame is set.
            if (!Global.Data.PlayGame) return;
            TCPClient client = GameInstance.Game.GameClient;
            CSMsgAddMapAreaStateReq msg = new CSMsgAddMapAreaStateReq();
            msg.areaId = AreaID;
            byte[] bytes = DataHelperEx.ObjectToBytes(msg);            
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_MAPAREASTATE_INSERT));
        }

        [NetworkCallback(TCPGameServerCmds.CMD_MAPAREASTATE_INSERT)]
        public static void CMD_MAPAREASTATE_INSERT(SocketConnectEventArgs e)
        {
            SCMsgAddMapAreaStateRsp msg = DataHelperEx.BytesToObject<SCMsgAddMapAreaStateRsp>(e.bytesData, 0, e.bytesData.Length);

            if (msg!=null && msg.result == 1)
            {
                LeaderAreaModule LeaderAreaMod = ModuleManager.Instance.GetUILogic<LeaderAreaModule>();
                // Ids already in listOpen are skipped here.
                if (!LeaderAreaMod.listOpen.Contains(msg.areaId))
                {
                    LeaderAreaMod.listOpen.Add(msg.areaId);
                }
               
            }              
        }

        [NetworkCallback(TCPGameServerCmds.CMD_MAPAREASTATE_LIST)]
        public static void CMD_MAPAREASTATE_LIST(SocketConnectEventArgs e)
        {
            MsgMapAreaStateList msg = DataHelperEx.BytesToObject<MsgMapAreaStateList>(e.bytesData, 0, e.bytesData.Length);
            if (msg != null && msg.list != null)
            {
                LeaderAreaModule LeaderAreaMod = ModuleManager.Instance.GetUILogic<LeaderAreaModule>();
                {
                    for (int i = 0; i < msg.list.Count; i++)
                    {
                        int nMapID = msg.list[i].MapID;
                        // Bits 1 to 15 are scanned; for example openState 10 (binary 1010) on map
                        // 12 sets j=1 and j=3, adding 1201 and 1203 without the Contains check the
                        // insert reply uses.
                        for (int j = 1; j <= 15; j++)
                        {
                            if ((msg.list[i].openState & (1L << j)) == 1L << j)
                            {
                                LeaderAreaMod.listOpen.Add(nMapID * 100 + j);
                            }
                        }
                    }
                }
            }
        }
    }
}
