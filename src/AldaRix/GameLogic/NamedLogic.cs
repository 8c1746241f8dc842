/*
 * Provides role naming: random name suggestions that skip filtered words, and a rename request
 * sent to the game server with a CRC of the new name. On reconnect it closes both naming windows
 * and resets the naming task state.
 */
using System.Text;
using AldaRix.GameFramework;
using Server;
using Server.Data;
using AldaRix.Network;
using AldaRix.GameCore;
using ZalbeRia;


namespace AldaRix.GameLogic
{
    public class NamedLogic : LogicModuleBase
    {
        /// <summary>
        /// 获得角色的随机名字
        /// </summary>
        /// <returns></returns>
        public string GetRandomCreatorRoleName()
        {
            // Draws up to 10 random names for the role's sex and returns the first one with no
            // filtered content, or an empty string if all 10 fail.
            int sex = Global.Data.roleData.RoleSex;

            string name = "";

            for (int i = 0; i < 10; i++)
            {
                name = PlayerNameVO.GetRandomName(sex);

                //不含有特殊字符
                if (Global.IncludeReplaceFilterFileds(name) == false)
                {
                    break;
                }

                // Clearing here keeps a rejected last attempt from being returned.
                name = "";
            }

            return name;
        }


        public static void ClearNameVO()
        {
            PlayerNameVO.ClearNameVO();
        }


        /// <summary>
        /// 玩家改名任务
        /// </summary>
        public void CChangeRoleNameTask(string roleName, long itemID)
        {
            // The CRC is computed over the name's UTF-8 bytes and sent as a decimal string next to
            // the name.
            Game.AldaRix.Common.CRCGetName crcObj = new Game.AldaRix.Common.CRCGetName();
            crcObj.update(System.Text.Encoding.UTF8.GetBytes(roleName));
            
            _CChangeRoleNameTask(roleName, crcObj.getValue().ToString(), itemID);
        }
        
        public void _CChangeRoleNameTask(string name, string crcval, long itemID)
        {
            Debug.LogWarning($"发送改名协议 name:{name} crcval: {crcval} itemid: {itemID} completeMainTask: {Global.Data.roleData.CompletedMainTaskID} currentMainTaskID: {Global.Data.roleData.CurrentMainTaskID}");
            CSMsgChangeRoleNameReq req = new CSMsgChangeRoleNameReq();
            req.name = name;
            req.crc32Code = crcval;
            req.roleID = Global.Data.RoleID;
            req.itemID = itemID;
            // Serializes the request and sends it with the rename command id through the client's
            // packet pool.
            byte[] sendData = DataHelperEx.ObjectToBytes(req);
            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, sendData, 0, sendData.Length, (ushort)TCPGameServerCmds.CMD_CHANGE_ROLE_NAME));
        }

        /// <summary>
        /// On reconnect, closes both naming windows and resets the naming task to Empty, which
        /// abandons any rename in progress.
        /// </summary>
        public override void OnReconnect()
        {
            base.OnReconnect();
            //断线重连时候
            UIViewManager.Instance.CloseWindow(UIViewID.Named);
            UIViewManager.Instance.CloseWindow(UIViewID.NamedYPJ);
            NamedTask.TryChangeState(NameTaskStateType.Empty);
        }
    }
}
