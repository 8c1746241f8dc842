/*
 * Tracks the client's move between its home game server and a KuaFu server, and carries the login
 * data that move needs. A server push handled by CMD_SPR_KF_SWITCH_SERVER stores the target
 * KuaFuServerLoginData, sets the trigger flag and reason code, and starts a return-to-login
 * through JoystickModule. OnResetData then marks a switch as in progress and, when going home,
 * drops the target and the KuaFu context. During login the stored target fills the token outputs
 * and the role-login request, and OnPlayGame reports the result through an OnKuaFuSwitch event. A
 * positive role id in the stored data is the only test for being on the KuaFu side, and that data
 * is also saved to a JSON file per role so that a reconnect within a configured number of minutes
 * can return there.
 */
using System;
using Server.Data;
using AldaRix.Network;
using AldaRix.GameLogic;
using AldaRix.GameCore;
using System.IO;
using System.Text;
using LitJson;
using Mellalia.Contract;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// 跨服登录模块
    /// </summary>
    public class KuaFuLoginModule : LogicModuleBase
    {
        /// <summary>
        /// 跨服服务器地址
        /// </summary>
        public KuaFuServerLoginData kuaFuServerLoginData = null;

        /// <summary>
        /// 是否触发跳转服务器了
        /// </summary>
        public bool IsTriggerSwitchServer = false;


        /// <summary>
        /// 进跨服的失败原因
        /// </summary>
        public int errorCode = 0;

        /// <summary>
        /// 正在跳转服务器中
        /// </summary>
        public bool IsRunSwitchServerAction = false;

        /// <summary>
        /// 跨服登录信息
        /// </summary>
        public RMSKuaFuServerLoginData rmsFileServerInfo = null;


        /// <summary>
        /// 当前的唯一实例对象(存放着业务数据数据)
        /// 引用的是StateMachine上挂着的脚本中的唯一实例对象
        /// </summary>
        public static KuaFuLoginModule Instance
        {
            get
            {
                // Looked up through ModuleManager on every access, so it returns whichever module
                // instance the manager holds at that moment.
                return ModuleManager.Instance.GetUILogic<KuaFuLoginModule>();
            }
        }

        public void OnPlayGame()
        {
            // This runs once per triggered switch: the flag is cleared right away, so later calls
            // do nothing until CMD_SPR_KF_SWITCH_SERVER sets it again.
            if (!IsTriggerSwitchServer)
                return;

            IsTriggerSwitchServer = false;
            var kuafu = CurrentIsInKuaFuServer();
            // If the client is still on the home side, entry failed; a hint is shown only for
            // reason 1, and the code is reset for any reason. Listeners always get the event, with
            // true only when the KuaFu side was reached.
            if (!kuafu)
            {
                //提示失败原因
                if (errorCode == 1)
                {
                    Super.HintMainText("DeliveryMessage_UnopenTime", false);
                }
                errorCode = 0;
            }
            AldaRix.GameLogic.UIEventCenter.Instance.Execute(AldaRix.GameLogic.EventType.OnKuaFuSwitch, new object[] { kuafu });
        }

        public void ClearKuaFuData()
        {
            // Full reset to home-server state: flags, stored target and KuaFu connection context,
            // then the session and the hotfix-side KuaFu data.
            IsTriggerSwitchServer = false;
            errorCode = 0;

            kuaFuServerLoginData = null;
            SetToGameServerContex();

            Global.Data.CurrentSession.Clear();
            KuaFuHotfixGameInterface.ClearClientKuaFuData();
        }

        public void SetToKuaFuServerContex()
        {
            // Returns early unless the stored data has a positive role id, so the KuaFu context is
            // only set up from a real target's ip, port and server id.
            if (!CurrentIsInKuaFuServer())
            {
                return;
            }
            string serverIp = kuaFuServerLoginData.ServerIp;
            int serverPort = kuaFuServerLoginData.ServerPort;
            int serverId = kuaFuServerLoginData.ServerId;
            GameLoginManager.KuaFuContex.Init(serverIp, serverPort, serverId);
        }

        public void SetToGameServerContex()
        {
            GameLoginManager.KuaFuContex.Clear();
        }

        /// <summary>
        /// 获取2参数信息
        /// </summary>
        public void GetLoginOn2Token(out string PlatformUID, out string PlatformUName, out string UnixSeconds, out string ServerLoginToken, out int IsAdult)
        {
            // Every output gets a default first (empty strings, adult flag 1), so callers still
            // get values when there is no stored target or no web token.
            PlatformUID = string.Empty;
            PlatformUName = string.Empty;
            UnixSeconds = string.Empty;
            ServerLoginToken = string.Empty;
            IsAdult = 1;
            if (kuaFuServerLoginData == null)
            {
                return;
            }
            
            WebLoginToken loginToken = kuaFuServerLoginData.WebLoginToken;
            if (loginToken == null)
            {
                return;
            }
            PlatformUID = loginToken.UserID;
            PlatformUName = loginToken.UserName;
            UnixSeconds = loginToken.LastTime;
            IsAdult = Global.SafeConvertToInt32(loginToken.Isadult);
            ServerLoginToken = loginToken.SignCode;            
        }

        /// <summary>
        /// 获取跨服玩家信息
        /// RoleLoginOnF.cs
        /// </summary>
        public void GetKuaFuLoginOnInfo(RoleLoginOnReq req)
        {
            // A positive role id means a KuaFu target is stored, so the request carries that
            // target's game, instance sequence, type, server and address. Otherwise this is a
            // plain home login, using the current role id (or 0) with the KuaFu fields zeroed.
            if (kuaFuServerLoginData != null && kuaFuServerLoginData.RoleId > 0)
            {
                req.roleId = kuaFuServerLoginData.RoleId;
                req.gameId = kuaFuServerLoginData.GameId;  // 当前跨服所属游戏ID
                req.seqID = kuaFuServerLoginData.FuBenSeqId;// 当前跨服所属副本序列号
                req.gameType = kuaFuServerLoginData.GameType;// 当前跨服所属游戏ID
                req.serverId = kuaFuServerLoginData.ServerId;/*本次续呆的跨服(所属原服ID)*/
                req.ip = kuaFuServerLoginData.ServerIp; /*本次跨服的ip字节*/
                req.port = kuaFuServerLoginData.ServerPort;/*本次跨服的port*/
            }
            else
            {
                req.roleId = Global.Data.RoleID > 0 ? Global.Data.RoleID : 0;
                req.gameId = 0;  // 当前跨服所属游戏ID
                req.seqID = 0;// 当前跨服所属副本序列号
                req.gameType = 0;// 当前跨服所属游戏ID
                req.serverId = 0;/*本次续呆的跨服(所属原服ID)*/
                req.ip = "";        /*本次跨服的ip字节*/

                Debug.Log("devlog | req.port | " + req.port);
                req.port = GameLoginManager.Contex.ClientInfo;/*本次跨服的port*/
            }
        }


        /// <summary>
        /// This handler is registered by the NetworkCallback attribute for the server push that
        /// orders a switch.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_KF_SWITCH_SERVER)]
        public static void CMD_SPR_KF_SWITCH_SERVER(AldaRix.Network.SocketConnectEventArgs e)
        {
            // A payload that cannot be decoded gives null and is ignored.
            KuaFuServerLoginData kuaFuServerLoginData = DataHelperEx.BytesToObject<KuaFuServerLoginData>(e.bytesData, 0, e.bytesData.Length);
            if (kuaFuServerLoginData == null)
            {
                return;
            }

            // The switch is refused while map loading for the KFNormal mode is still limited, and
            // in that case no state changes.
            if (Super.IsLimitLoadMap(MapGameMode.KFNormal))
            {
                Debug.LogError("Pak_17_PVPScene pak未下载完毕。。不能进入此玩法");
                return;
            }

            var instance = Instance;

            bool isCurKuaFu = instance.CurrentIsInKuaFuServer();
            bool isTagetIsKuafu = IsInKuaFuServer(kuaFuServerLoginData);

            // Only a real change of side is accepted; a push to the side the client is already on
            // is dropped. Example: current data null (home) and a target with RoleId 42 (KuaFu)
            // passes this check.
            if (isCurKuaFu && isTagetIsKuafu)
            {
                Debug.LogError("当前在跨服，服务器推送了一条去跨服的消息。客户端直接retrun");
                return;
            }

            if (!isCurKuaFu && !isTagetIsKuafu)
            {
                Debug.LogError("当前在原服，服务器推送了一条去原服的消息。客户端直接retrun");
                return;
            }

            // The target, trigger flag and reason are recorded here. OnPlayGame later consumes the
            // flag and reason, and GetLoginOn2Token and GetKuaFuLoginOnInfo read the target.
            instance.kuaFuServerLoginData = kuaFuServerLoginData;
            instance.IsTriggerSwitchServer = true;
            instance.errorCode = kuaFuServerLoginData.reason;

            //原服 || 跨服
            if (kuaFuServerLoginData != null && kuaFuServerLoginData.RoleId > 0)
            {
                // The target's role id picks the direction: a positive id means home to KuaFu,
                // anything else means KuaFu to home.
                JoystickModule.ReturnLogin(BackLoginEvent.GameServerToKuaFuServer);
            }
            else
            {
                JoystickModule.ReturnLogin(BackLoginEvent.KuaFuServerToGameServer);
            }
        }

        /// <summary>
        /// 保存跨服服务器ip port用于断线重连
        /// </summary>
        public void SaveKuaFuServerInfo()
        {
            // Outside a KuaFu map, this removes the role's saved entry instead of saving. A target
            // without a positive role id is not saved at all.
            if (!Global.FastIsKuaFuMap)
            {
                ClearKuaFuServerInfo();
                return;
            }
            if (kuaFuServerLoginData == null || kuaFuServerLoginData.RoleId <= 0)
            {
                return;
            }
            // SaveTime uses a fixed format that ReadKuaFuServerInfo parses back with
            // DateTime.Parse to apply the time limit.
            kuaFuServerLoginData.SaveTime = Global.GetCorrectDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            if (rmsFileServerInfo == null)
            {
                rmsFileServerInfo = new RMSKuaFuServerLoginData();
            }
            // Entries are stored under the role id, the same key that ReadKuaFuServerInfo and
            // ClearKuaFuServerInfo look up.
            rmsFileServerInfo.SetLoginData(kuaFuServerLoginData.RoleId, kuaFuServerLoginData);

            string jsonData = JsonMapper.ToJson(rmsFileServerInfo);
            if (null == jsonData)
            {
                jsonData = string.Empty;
            }
            // The whole map is written to kuafu.mu3 under persistentDataPath, and the folder is
            // created if needed; ClearKuaFuServerInfo writes with the same path and steps.
            string filePath = string.Format("{0}/kuafu.mu3", ZalbeRia.Application.persistentDataPath);

            string dir = new FileInfo(filePath).DirectoryName;
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllBytes(filePath, Encoding.UTF8.GetBytes(jsonData));          
        }

        /// <summary>
        /// 读取跨服服务器ip port用于断线重连
        /// </summary>
        public bool ReadKuaFuServerInfo(long EnterRoleId, bool isRunKuaFu)
        {
            // The cached map is dropped first, so after any failed read it stays null and
            // ClearKuaFuServerInfo does nothing until the next save.
            rmsFileServerInfo = null;
            string filePath = string.Format("{0}/kuafu.mu3", ZalbeRia.Application.persistentDataPath);
            if (!File.Exists(filePath))
            {
                return false;
            }

            byte[] fileData = File.ReadAllBytes(filePath);

            if (null == fileData || 0 == fileData.Length)
            {
                return false;
            }
            string jsonData = Encoding.UTF8.GetString(fileData);
            if (string.IsNullOrEmpty(jsonData))
            {
                return false;
            }

            rmsFileServerInfo = JsonMapper.ToObject<RMSKuaFuServerLoginData>(jsonData);
            if (null == rmsFileServerInfo || rmsFileServerInfo.IsEmpty())
            {
                return false;
            }

            KuaFuServerLoginData info;
            if (!rmsFileServerInfo.TryGetValue(EnterRoleId, out info))
            {
                return false;
            }
            // The entry must belong to a real role and must match the role id it was stored under.
            if (info.RoleId <= 0)
            {
                return false;
            }

            //角色不一致
            if (info.RoleId != EnterRoleId)
            {
                return false;
            }

            DateTime time = DateTime.Parse(info.SaveTime);
            // LoginWarZoneTimeCD is the allowed age of the entry in minutes, and a value of zero
            // or less turns off reconnecting to KuaFu. Example: with 5, an entry saved 3 minutes
            // ago passes, but one saved 6 minutes ago fails.
            int cdMinute = KuaFuConst.Config.GetIntData("LoginWarZoneTimeCD");

            if (cdMinute <= 0)
            {
                return false;
            }

            if ((Global.GetCorrectDateTime() - time).TotalMinutes > cdMinute)
            {
                return false;
            }

            // With isRunKuaFu false, this only reports whether a valid recent entry exists; with
            // true, it also restores the target and starts the home-to-KuaFu return.
            if (isRunKuaFu)
            {
                kuaFuServerLoginData = info;
                JoystickModule.ReturnLogin(BackLoginEvent.GameServerToKuaFuServer);
            }

            return true;
        }

        /// <summary>
        /// 清理跨服服务器ip port用于断线重连
        /// </summary>
        public void ClearKuaFuServerInfo()
        {
            //不是保存跨服信息就retrun
            if (rmsFileServerInfo == null || rmsFileServerInfo.IsEmpty())
            {
                return;
            }
            // The role id comes from roleData when it is present, otherwise from
            // Global.Data.RoleID; if there is no positive id, nothing is removed.
            long roleId = 0;
            if (Global.Data.roleData != null)
            {
                roleId = Global.Data.roleData.RoleID;
            }
            else
            {
                roleId = Global.Data.RoleID;
            }

            if (roleId <= 0)
            {
                return;
            }
            //不存在跨服信息直接retrun
            KuaFuServerLoginData info;
            if (!rmsFileServerInfo.TryGetValue(roleId, out info))
            {
                return;
            }

            // Only this role's entry is removed, and entries for other roles stay in the file.
            rmsFileServerInfo.Remove(roleId);

            string jsonData = JsonMapper.ToJson(rmsFileServerInfo);
            if (null == jsonData)
            {
                jsonData = string.Empty;
            }
            string filePath = string.Format("{0}/kuafu.mu3", ZalbeRia.Application.persistentDataPath);

            string dir = new FileInfo(filePath).DirectoryName;
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllBytes(filePath, Encoding.UTF8.GetBytes(jsonData));
        }

        /// <summary>
        /// 当前是否属于跨服服
        /// </summary>
        public bool CurrentIsInKuaFuServer()
        {
            return IsInKuaFuServer(kuaFuServerLoginData);
        }

        /// <summary>
        /// 当前是否属于跨服服
        /// </summary>
        public static bool IsInKuaFuServer(KuaFuServerLoginData loginData)
        {
            // A null record, or one with a role id of 0 or less, counts as being on the home
            // server.
            return loginData != null && loginData.RoleId > 0;
        }

        public void OnChangeServerComplete()
        {
        }

        public override void OnReconnect()
        {
            // A finished reconnect ends any switch that was in progress.
            IsRunSwitchServerAction = false;
        }

        /// <summary>
        /// Both switch directions mark a switch as in progress. Only the move home drops the stored
        /// target and the KuaFu context, while the move to KuaFu keeps the target for the login
        /// requests. Any other return to login clears all KuaFu data through ClearKuaFuData.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            //原服跳转跨服
            if (backEvent == BackLoginEvent.GameServerToKuaFuServer)
            {
                IsRunSwitchServerAction = true;
            }
            //跨服跳转原服
            else if (backEvent == BackLoginEvent.KuaFuServerToGameServer)
            {
                IsRunSwitchServerAction = true;
                kuaFuServerLoginData = null;
                SetToGameServerContex();
            }
            //普通切换服
            else
            {
                IsRunSwitchServerAction = false;
                ClearKuaFuData();
            }
        }
    }
}
