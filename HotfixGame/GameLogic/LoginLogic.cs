using AldaRix.GameFramework;
using AldaRix.Network;
using AldaRix.SDKManagement;
using Server.Data;
using Server.Tools;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The login module: the login stage opens it through LoginHotfixGameInterface. It signs in
    /// with the start's account on the direct-connect server, takes the account's role (making one
    /// where there is none) and enters the game with it.
    /// </summary>
    public class LoginLogic : LogicModuleBase
    {
        /// <summary>
        /// What a new role is made with: occupation, sex.
        /// </summary>
        private const int NewRoleOccupation = 0, NewRoleSex = 0;

        public static void OpenLoginUI()
        {
            Debug.Log("[LoginLogic] OpenLoginUI account " + GameLoginManager.Contex.UserID);
            Global.InitDirectConnectServer();
            TMServerLeafInfo server = Global.CurrentDirectConnectServerInfo;
            if (server != null)
            {
                GameLoginManager.Contex.ServerIP = server.url;
                GameLoginManager.Contex.ServerPort = server.port;
                GameLoginManager.Contex.ServerID = server.id;
            }
            GameLoginManager.LoginToServer(LoginToSelectRoleUI, e => Debug.LogError("[LoginLogic] sign-in failed " + e), null);
        }

        /// <summary>
        /// Once signed in: the account's roles on this server. Not signed in (back from the game
        /// to the role step), it signs in first.
        /// </summary>
        public static void LoginToSelectRoleUI()
        {
            if (GameLoginManager.LoginStage != LoginPhase.GameLogined)
            {
                OpenLoginUI();
                return;
            }
            GamePlayZone zone = GameInstance.Game.PlayZone;
            zone.RegisterGameCommandCallback((int)TCPGameServerCmds.CMD_ROLE_LIST, OnRoleList);
            zone.RegisterGameCommandCallback((int)TCPGameServerCmds.CMD_CREATE_ROLE, OnRoleCreated);
            zone.RegisterGameCommandCallback((int)TCPGameServerCmds.CMD_INIT_GAME, OnInitGame);
            GameConnectionManager.ProtocolHandler = zone.OnGameProtocolReceived;
            Send(TCPGameServerCmds.CMD_ROLE_LIST, GameLoginManager.Contex.PlatformUID + ":" + GameLoginManager.Contex.ServerID);
        }

        public static void AutoLogin(int applicationPlatform, int userPlatform)
        {
            Debug.Log("[LoginLogic] AutoLogin " + applicationPlatform + " | " + userPlatform);
            if (GameLoginManager.LoginStage == LoginPhase.None)
                OpenLoginUI();
        }

        /// <summary>
        /// Whether the player has acknowledged the privacy notice; a failed SDK sign-in takes it back.
        /// </summary>
        public bool PrivacyAcknowledged { get; private set; }

        public void RecordPrivacyAcknowledged(bool agreed)
        {
            PrivacyAcknowledged = agreed;
        }

        /// <summary>
        /// The connection closed while the game was being entered: back to the login stage.
        /// </summary>
        public static void InitGame_Connection_Closing3()
        {
            Debug.LogError("[LoginLogic] connection closed while entering the game");
            GameLoginManager.Logout();
        }

        /// <summary>
        /// The server moved the role to the cross server: sign in there and enter with the same role.
        /// </summary>
        public static void GameServerToKuaFuServer()
        {
            KuaFuLoginModule.Instance.SetToKuaFuServerContex();
            GameLoginManager.LoginToServer(EnterGame, e => Debug.LogError("[LoginLogic] cross-server sign-in failed " + e), null);
        }

        /// <summary>
        /// The server moved the role back home: sign in to the game server and enter with the same role.
        /// </summary>
        public static void KuaFuServerToGameServer()
        {
            KuaFuLoginModule.Instance.SetToGameServerContex();
            GameLoginManager.LoginToServer(EnterGame, e => Debug.LogError("[LoginLogic] sign-in failed " + e), null);
        }

        private static void Send(TCPGameServerCmds cmd, string text)
        {
            TCPClient client = GameInstance.Game.GameClient;
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, text, (int)cmd));
        }

        /// <summary>
        /// count{:roleID:occupation:sex:level:name}; a negative count is a refusal.
        /// </summary>
        private static void OnRoleList(SocketConnectEventArgs e)
        {
            string[] fields = e.fields;
            int count = Global.SafeConvertToInt32(fields[0]);
            Debug.Log("[LoginLogic] CMD_ROLE_LIST " + count + " roles");
            if (count > 0)
                SelectRole(fields, 1);
            else if (count == 0)
                Send(TCPGameServerCmds.CMD_CREATE_ROLE, string.Join(":", GameLoginManager.Contex.PlatformUID, NewRoleSex, NewRoleOccupation, GameLoginManager.Contex.UserID));
            else
                Debug.LogError("[LoginLogic] CMD_ROLE_LIST refused " + count);
        }

        /// <summary>
        /// roleID:occupation:sex:level:name; a negative role id is a refusal.
        /// </summary>
        private static void OnRoleCreated(SocketConnectEventArgs e)
        {
            Debug.Log("[LoginLogic] CMD_CREATE_ROLE " + e.fields[0]);
            if (Global.SafeConvertToInt32(e.fields[0]) > 0)
                SelectRole(e.fields, 0);
            else
                Debug.LogError("[LoginLogic] CMD_CREATE_ROLE refused " + e.fields[0]);
        }

        private static void SelectRole(string[] fields, int at)
        {
            Global.Data.CurrentSession.roleData = new RoleData
            {
                RoleID = long.Parse(fields[at]), OccupationID = Global.SafeConvertToInt32(fields[at + 1]),
                RoleSex = Global.SafeConvertToInt32(fields[at + 2]), Level = Global.SafeConvertToInt32(fields[at + 3]), RoleName = fields[at + 4],
            };
            Debug.Log("[LoginLogic] role " + Global.Data.RoleID + " " + Global.Data.RoleName);
            EnterGame();
        }

        /// <summary>
        /// Enters the game with the session's role once the tables the game needs are loaded.
        /// </summary>
        private static void EnterGame()
        {
            new SimpleYieldCommand(() => UpdateGameModule.ConfigForRoleManagerLoadFinish, () => GameInstance.Game.InitPlayGame());
        }

        /// <summary>
        /// The role's RoleData: the session's role from now on; the game stage begins and the
        /// role's map loads.
        /// </summary>
        private static void OnInitGame(SocketConnectEventArgs e)
        {
            RoleData roleData = DataHelper.BytesToObject<RoleData>(e.bytesData, 0, e.bytesData.Length);
            Debug.Log("[LoginLogic] CMD_INIT_GAME role " + (roleData != null ? roleData.RoleID : 0));
            if (roleData == null || roleData.RoleID <= 0)
                return;
            roleData.openid = GameLoginManager.Contex.PlatformUID;
            Global.Data.CurrentSession.roleData = roleData;
            GameConnectionManager.EnterInGameStage();
            GameInstance.Game.PlayZone.Init();
            GameInstance.Game.TimeSynchronization();
            GameInstance.Game.PlayZone.ShowLoadingMapFromRoleManager();
        }
    }
}
