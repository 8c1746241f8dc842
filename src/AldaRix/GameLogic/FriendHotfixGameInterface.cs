/*
 * Wraps friend, blacklist, private and group chat, and chat-channel timing operations so game code
 * can call them without referencing hotfix types. Friend-data queries go through
 * FriendModule.InvokeInterface, with a FriendInvokMethod selector and arguments wrapped by
 * Global.CreateParams. Friend requests, deletions and blacklist actions call named FriendModule
 * methods with raw arguments. Send checks and tick setters target FriendBottomInputSubWidget, and
 * UI state goes to FriendPublicView and FriendMainUIView. No state is held here.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 好友更新后的方法
    /// </summary>
    public class FriendHotfixGameInterface
    {
        public static bool CurrentOpenIsFrienMainUI()
        {
            // The question goes to FriendPublicView rather than FriendModule, and the reply is
            // unboxed to bool, so a null reply throws.
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendPublicView", "CurrentOpenIsFrienMainUI");
        }
        public static Dictionary<long, FriendData> GetFriendDataByFriendType(FriendType friendType)
        {
            // The enum value is wrapped as the only selector argument, and the reply is
            // reference-cast, so a null dictionary reaches the caller unchanged.
            return (Dictionary<long, FriendData>)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "InvokeInterface", FriendInvokMethod.GetFriendDataByFriendType,Global.CreateParams(friendType));
        }

        public static FriendData GetFriendDataByRoleId(long roleId)
        {
            return (FriendData)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "InvokeInterface", FriendInvokMethod.GetFriendDataByRoleId, Global.CreateParams(roleId));
        }

        public static int GetGroupMemberMaxSize()
        {
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "InvokeInterface", FriendInvokMethod.GetGroupMemberMaxSize, Global.CreateParams());
        }

        public static long GetPrivateChatRoleRedMill(long roleId) { 
            // The private and group getters take the same role id and unbox a long; only the
            // selector differs, so swapping selectors swaps the values without any error.
            return (long)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "InvokeInterface", FriendInvokMethod.GetPrivateChatRoleRedMill, Global.CreateParams(roleId));
        }
        
        public static long GetGroupChatRoleRedMill(long roleId)
        {
            return (long)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "InvokeInterface", FriendInvokMethod.GetGroupChatRoleRedMill, Global.CreateParams(roleId));
        }

        public static bool GetIsInFriendEnemyList(long roleId)
        {
            // This one bypasses InvokeInterface and calls GetIsInFriendEnemyList by name with the
            // raw role id.
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "GetIsInFriendEnemyList", roleId);            
        }

        /// <summary>
        /// 与某个玩家聊天打开好友UI
        /// </summary>
        public static void RunPrivateChatLogic(RoleInfoData mData, Action<bool> actFinish)
        {
            // actFinish is handed to the hotfix method as is; when or whether it runs is decided
            // there.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "RunPrivateChatLogic", mData,actFinish);
        }
        #region 好友请求回应相关
        public static void SendFriendAddFriend(long m_nRoleID, int m_serverId, string m_nRoleName)
        {
            
            // The hotfix SendFriendAddFriend receives role id, server id and role name by
            // position, so reordering these arguments breaks the call.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "SendFriendAddFriend", m_nRoleID, m_serverId, m_nRoleName);

        }

        public static void SendJieSuanFrindAdd(long addRoleID, int type)
        {            
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "SendJieSuanFrindAdd", addRoleID, type);
        }

        public static void SendFriendAgreeApplyFriend(long RoleID, int serverId, string RoleName)
        {
            // Agree and disagree take the same id, server and name triple and differ only in the
            // target method name.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "SendFriendAgreeApplyFriend", RoleID, serverId, RoleName);            
        }

        public static void SendFriendDisAgreeApplyFriend(long RoleID, int serverId, string RoleName)
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "SendFriendDisAgreeApplyFriend", RoleID, serverId, RoleName);
        }
        #endregion

        public static void SendFriendAddBalck(long m_nRoleID, int m_serverId, string m_nRoleName) {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "SendFriendAddBalck", m_nRoleID, m_serverId, m_nRoleName);            
        }

        public static void RemoveFriendLogic(string title, long m_nRoleID, int m_serverId, string m_nRoleName, FriendOpType opType)
        {
            // The title string comes first, followed by the id, server and name triple and then
            // the FriendOpType.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "RemoveFriendLogic", title, m_nRoleID, m_serverId, m_nRoleName,opType);            
        }

        public static void SendFriendSendGift(long FriendRoleID) {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "SendFriendSendGift", FriendRoleID);            
        }

        public static void SendFriendDeleteFriend(long m_nRoleID, int m_serverId, string m_nRoleName,FriendOpType operType) {
            // Deletion has the same shape as RemoveFriendLogic minus the title, and it calls
            // SendFriendDeleteFriend directly.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "SendFriendDeleteFriend", m_nRoleID, m_serverId, m_nRoleName,operType);
        }

        public static bool IsFriend(long roleID) {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "IsFriend",roleID);            
        }

        public static bool GetIsInBlackList(long roleId) {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "GetIsInBlackList", roleId);
        }

        public static bool IsHaveFriend() {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendModule", "IsHaveFriend");
        }

        public static bool CanISendMapMessage(bool IsShowHit = true) {
            // When IsShowHit is omitted, its default of true is forwarded unchanged to the
            // widget's check.
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendBottomInputSubWidget", "CanISendMapMessage", IsShowHit);
        }

        public static void SetLastSendMapMsgTicks(long tick) {
            // The map-channel tick is stored through the same widget type that CanISendMapMessage
            // reads, so the setter and the check must target one type.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendBottomInputSubWidget", "SetLastSendMapMsgTicks", tick);
        }

        public static void SetLastSendZhanQuMsgTicks(long tick, bool showHint)
        {
            // The ZhanQu setter also carries showHint, while its check below takes no arguments,
            // unlike the map-channel pair.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendBottomInputSubWidget", "SetLastSendZhanQuMsgTicks", tick, showHint);
        }

        public static bool CanSendZhanQuMessage() { 
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendBottomInputSubWidget", "CanSendZhanQuMessage");
        }


        public static void OpenFriendMainUIView(long defaultOpenRoleId=0)
        {
            // When no role is given, the default 0 is forwarded, and the view's Open decides how
            // to treat it.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.FriendMainUIView", "Open", defaultOpenRoleId);            
        }
    }
}
