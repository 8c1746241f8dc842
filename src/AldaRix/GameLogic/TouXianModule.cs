/*
 * Manages the player's fight title: ID stepping for current, next and previous titles, the red dot
 * for an affordable upgrade, attribute totals over reached titles, and the upgrade request and
 * reply with the game server. IDs step in groups of five per hundred, 101 to 105 then 201 to 205.
 * The instance flag bCanUpgrade gates sending: the request clears it and the reply restores it.
 * The update notify applies a title change to whichever role it names.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using ProtoBuf;
using AldaRix.Network;
using AldaRix.GameCore;
using Server.Data;
using ProtoBuf.Serializers;

namespace AldaRix.GameLogic
{
    public class TouXianModule : LogicModuleBase
    { 
        public static TouXianModule _Instance;
        /// <summary>
        /// Fetched from ModuleManager on first use and cached; if the manager returns null it is
        /// fetched again on the next access.
        /// </summary>
        public static TouXianModule Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = ModuleManager.Instance.GetUILogic<TouXianModule>();
                }
                return _Instance;
            }
        }

        public static FightTitleVO GetCurrentTitleVO()
        {
            return ConfigVO<FightTitleVO>.Instance.GetData(Global.Data.roleData.FightTitleID);
        }

        public static FightTitleVO GetNextTitleVO()
        {
            return ConfigVO<FightTitleVO>.Instance.GetData(GetNextTitleID());
        }

        public static int GetCurrentTitleID()
        {
            int id = Global.Data.roleData.FightTitleID;
            if (id == 0)
            {
                return 0;
            }
            return id;
        }

        /// <summary>
        /// No title starts at 101; an ID ending in 5 rolls to the next hundred's first step, e.g.
        /// 105 → 201; otherwise it adds 1, e.g. 203 → 204. No upper bound is checked here.
        /// </summary>
        public static int GetNextTitleID()
        {
            int id = Global.Data.roleData.FightTitleID;
            if (id == 0)
            {
                return 101;
            }

            else if (id % 10 == 5)
            {
                return (id / 100 + 1) * 100 + 1;
            }
            else
            {
                return id + 1;
            }
        }

        /// <summary>
        /// Inverse of GetNextTitleID: 101 → 0, an ID ending in 1 drops to the previous hundred's
        /// fifth step, e.g. 201 → 105, otherwise it subtracts 1.
        /// </summary>
        public static int GetPreTitleID()
        {
            int id = Global.Data.roleData.FightTitleID;
            if (id == 101)
            {
                return 0;
            }
            else if (id % 10 == 1)
            {
                return (id / 100 - 1) * 100 + 5;
            }
            else
            {
                return id - 1;
            }
        }

        /// <summary>
        /// True only when the feature is open, the next title has config, and combat force reaches
        /// its TitleFight; e.g. 12000 against 10000 passes, 9999 fails.
        /// </summary>
        public static bool GetCanUp()
        {
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.TouXian))
            {
                return false;
            }

            int nextId = GetNextTitleID();
            FightTitleVO nextVO = ConfigVO<FightTitleVO>.Instance.GetData(nextId);

            if (nextVO != null)
            {
                if (Global.Data.roleData.CombatForce >= nextVO.TitleFight)
                {
                    return true;
                }
            }

            return false;
        }

        public static void checkRedPoint()
        {
            // GetCanUp is recomputed on each call, so the dot is only as current as the last call.
            RedDotModule.Instance.SetRedDotActive(RedDotId.TouXian,GetCanUp());
        }

        /// <summary>
        /// Sums, per attribute key, the attributes of every configured title whose ID is at or
        /// below the current one; e.g. two titles giving key 3 values 10 and 15 yield 25. Plain
        /// numeric comparison fits title order because groups rise by hundreds, so 105 &lt; 201.
        /// </summary>
        public static Dictionary<int, float> GetAllAttributeDict()
        {
            Dictionary<int, float> dict = new Dictionary<int, float>();
            int currentId = GetCurrentTitleID();

            foreach(KeyValuePair<int,FightTitleVO> kv in ConfigVO<FightTitleVO>.Instance.GetData())
            {
                if (kv.Key > currentId) continue;

                foreach(KeyValuePair<int,float> att in kv.Value.GetAttributeDict())
                {
                    if (dict.ContainsKey(att.Key))
                    {
                        dict[att.Key] += att.Value;
                    }
                    else
                    {
                        dict.Add(att.Key,att.Value);
                    }
                }

            }

            return dict;
        }


        #region 请求

        /// <summary>
        /// bCanUpgrade blocks repeat sends until the reply sets it back. On an error reply, or with
        /// the main window closed, it is re-enabled at once.
        /// </summary>
        public static void RequesrCMD_SPR_FIGHT_TITLE_UPGRADE(long RoleID, int nextTitleID)
        {
            // A call while the flag is false is dropped with nothing queued.
            if(Instance.bCanUpgrade == true)
            {
                ZalbeRia.Debug.LogError("RequesrCMD_SPR_FIGHT_TITLE_UPGRADE__" + nextTitleID);
                TCPClient tcpClientGameServer = GameInstance.Game.GameClient;
                C2SFightTitleUpgradeReq activityInfo = new C2SFightTitleUpgradeReq();
                activityInfo.roleID = RoleID;
                activityInfo.nextTitleID = nextTitleID;
                byte[] bytesData = DataHelperEx.ObjectToBytes<C2SFightTitleUpgradeReq>(activityInfo);
                tcpClientGameServer.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClientGameServer.OutPacketPool, bytesData, 0, bytesData.Length, (int)TCPGameServerCmds.CMD_SPR_FIGHT_TITLE_UPGRADE));
                // Cleared only after SendData returns, so an exception from sending leaves the
                // flag true.
                Instance.bCanUpgrade = false;
            }
        }

        #endregion

        #region 接收

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FIGHT_TITLE_UPGRADE)]
        public static void CMD_SPR_FIGHT_TITLE_UPGRADE(SocketConnectEventArgs e)
        {
            var Data = DataHelperEx.BytesToObject<S2CFightTitleUpgradeRsp>(e.bytesData, 0, e.bytesData.Length);
            ZalbeRia.Debug.LogError("CMD_SPR_FIGHT_TITLE_UPGRADE" + Data.newTitleID);
            // Error code 0 is success; any other value shows the server's hint for this command
            // and re-enables upgrading.
            if(Data.errorCode == 0 )
            {
                TouXian_MainView win = UIViewManager.Instance.FindWindow(UIViewID.TouXianMain) as TouXian_MainView;
                if(win!=null)
                {
                    win.SelectCurrentLevel();
                    float t = win.PlayUpgradeAnim(Data.newTitleID);
                    
                    // Fires half a second before the animation ends, e.g. t = 2.0 gives 1.5 s; on
                    // this path the flag returns to true only here.
                    UIHelper.DelayInvokeOnlyOnce(t-0.5f, (eee, ss) =>
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.TouXianTiSheng);
                        Instance.bCanUpgrade = true;
                    });
                    
                    // Fixed 0.92 s, independent of t: rebuilds the list and plays the effect for
                    // the new ID.
                    UIHelper.DelayInvokeOnlyOnce(0.92f, (ee, s) =>
                    {
                        if(win!=null) 
                        {
                            win.InitList();
                            win.PlayEffect(Data.newTitleID);
                        }
                    });
                }
                else
                {
                    Instance.bCanUpgrade = true;
                }
                // Stored at once, so FightTitleID already holds the new value when the 0.92 s
                // callback runs.
                Global.Data.roleData.FightTitleID = Data.newTitleID;
                UIEventCenter.Instance.Execute(EventType.RefreshTouXian);
                checkRedPoint();
                QuickUseHotfixGameInterface.ClearTouXian();
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_FIGHT_TITLE_UPGRADE, Data.errorCode);
                Instance.bCanUpgrade = true;
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FIGHT_TITLE_UPDATE_NOTIFY)]
        public static void CMD_SPR_FIGHT_TITLE_UPDATE_NOTIFY(SocketConnectEventArgs e)
        {
            var Data = DataHelperEx.BytesToObject<S2CFightTitleUpdateNotify>(e.bytesData, 0, e.bytesData.Length);
            ZalbeRia.Debug.LogError("CMD_SPR_FIGHT_TITLE_UPDATE_NOTIFY" + Data.roleId +"_____"+Data.newTitleID);
            // For the local player the stored ID changes and RefreshTouXian fires; for another
            // role only an entry found in OtherRoles is updated.
            if (Data.roleId == Global.Data.roleData.RoleID)
            {
                Global.Data.roleData.FightTitleID = Data.newTitleID;
                UIEventCenter.Instance.Execute(EventType.RefreshTouXian);
            }
            else
            {
                RoleData rd = null;
                // TryGetValue leaves rd null for a role not held, so that role's data is skipped.
                Global.Data.OtherRoles.TryGetValue(Data.roleId, out rd);
                if(rd!=null)
                {
                    rd.FightTitleID = Data.newTitleID;
                }
            }
            // Runs for every role, the local player included.
            RoleSpriteBase rs = ObjectsManager.FindSprite(Data.roleId) as RoleSpriteBase;
            if (rs != null)
            {
                rs.PlayTouXianUpEffect();
                rs.RefreshTouXian();
            }
        }

        /// <summary>
        /// Instance field reached from the static methods through Instance; true means a request
        /// may be sent.
        /// </summary>
        public bool bCanUpgrade = true;
        #endregion
    }
}
