/*
 * Static facade that routes team, team-fight and countdown UI requests to modules named by
 * type-name strings through HotfixGameInterface. Each wrapper packs its arguments into an object
 * array in the target's parameter order, calls InvokeModuleMethod or InvokeModuleStatic as the
 * target member requires, and casts the returned object back. The names are strings matched only
 * when called, so renaming a target member breaks its wrapper at run time, not at build time.
 * GetCopyMemberTeamData alone reads game state directly instead of forwarding.
 */
using System;
using AldaRix;
using AldaRix.GameLogic;
using Server.Data;
using AldaRix.GameFramework;
using ProtoBuf;
using AldaRix.Network;
using AldaRix.GameCore;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Holds no state; every member is static, so calls can be made without an instance of this
    /// class.
    /// </summary>
    public class TeamHotfixGameInterface
    {
        /// <summary>
        /// The result is unboxed with a direct cast, so a null or non-bool return from the target
        /// throws instead of reading as false.
        /// </summary>
        public static bool IsTeamLeader(long roleId)
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "IsTeamLeader", new object[] { roleId });
        }

        /// <summary>
        /// Same leader check, asked of a member record instead of a role ID.
        /// </summary>
        public static bool IsTeamLeaderData(CopyTeamMemberData data)
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "IsTeamLeaderData", new object[] { data });
        }

        /// <summary>
        /// Routed through InvokeModuleStatic, unlike the two leader checks above; each wrapper must
        /// use the entry point that fits its target member.
        /// </summary>
        public static bool IsPlayerInCopyTeam(long roleId)
        {
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "IsPlayerInCopyTeam", new object[] { roleId });
        }

        public static void SetRecruitContents(int vChannelType)
        {
            // The target takes a second argument, which this wrapper always passes as null.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "SetRecruitContents", new object[] { vChannelType, null });
        }

        public static void RequestModifyTeam(int minLv, int maxLv, int target, int BOSSID = 0)
        {
            // The array always carries all four values, so the BOSSID default of 0 set here, not
            // any default on the target, is what gets sent.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestModifyTeam", new object[] { minLv, maxLv, target, BOSSID });
        }

        public static void RequesAddRelation(long roleId, int opType = 0)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequesAddRelation", new object[] { roleId, opType });
        }

        /// <summary>
        /// The as cast gives null when the target returns null or anything that is not a
        /// CopyTeamData, so callers must check for null.
        /// </summary>
        public static CopyTeamData GetCurrentCopyTeamData()
        {
            return HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "GetCurrentCopyTeamData") as CopyTeamData;
        }

        public static void RequestApplyTeamLeader()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestApplyTeamLeader");
        }

        public static void AddCallListCDTick(CopyTeamMemberData data)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "AddCallListCDTick", new object[] { data });
        }

        public static bool IsHasTeam()
        {
            // The forwarded name is GetIsHasTeam, which differs from this wrapper's name;
            // searching for IsHasTeam will not find the target.
            bool _ret_1 = (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "GetIsHasTeam");
            return _ret_1;
        }

        public static void RequestTeamFollow(long RoleID)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestTeamFollow", new object[] { RoleID });
        }

        public static void SafeCancelFollow(int runId = 0)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "SafeCancelFollow", new object[] { runId });
        }

        public static int GetTeamAverageCombatForce()
        {
            // Unboxed to int, so a null or non-int result throws rather than reading as 0.
            return (int)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "GetTeamAverageCombatForce");
        }

        public static bool IsMeLeader()
        {
            // The get_ prefix reaches the IsMeLeader property's getter by its method name; the
            // same pattern serves the other property reads below.
            bool _ret_2 = (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "get_IsMeLeader");
            return _ret_2;
        }

        public static void RequestTeamLeave()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestTeamLeave");
        }

        public static void SafeCreateTeamInFight(int TeamTargetType = -1)
        {
            // TeamTargetType defaults to -1 in both create wrappers and is sent as-is when the
            // caller omits it.
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "SafeCreateTeamInFight", new object[] { TeamTargetType });
        }

        public static void SafeCreateOrOpenTeam(int TeamTargetType = -1, int bossid = 0)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "SafeCreateOrOpenTeam", new object[] { TeamTargetType, bossid });
        }

        public static void RequestInviteRole(long otherRoleID, int fromType = 0)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestInviteRole", new object[] { otherRoleID, fromType });
        }

        public static void RequestKickOutTeam(long kickRoleID)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestKickOutTeam", new object[] { kickRoleID });
        }

        public static void RequestJoinTeam(long teamID, bool clickIsLink = false, int teamTargetType = 0, int minLevel = 0, int maxLevel = 0, int mapCode = 0)
        {
            // The six values, defaults included, go in this order; reordering the array would bind
            // them to the wrong target parameters.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestJoinTeam", new object[] { teamID, clickIsLink, teamTargetType, minLevel, maxLevel, mapCode });
        }

        public static void RequestJoinTeamQueryDialog(bool teamTargetIsKuaFu, Action runYesEvent, long teamID, bool clickIsLink = false, int teamTargetType = 0, int minLevel = 0, int maxLevel = 0, int mapCode = 0, bool isFromChat = false)
        {
            // runYesEvent is handed over without being called here; whether and when it runs is up
            // to the target.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestJoinTeamQueryDialog", new object[] { teamTargetIsKuaFu, runYesEvent, teamID, clickIsLink, teamTargetType, minLevel, maxLevel, mapCode, isFromChat });
        }

        public static CopyTeamMemberData GetLeaderFlollowCopyMemberTeamData()
        {
            // Like the other as-cast getters, yields null on a missing or mismatched result.
            return HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "GetLeaderFlollowCopyMemberTeamData") as CopyTeamMemberData;
        }

        public static CopyTeamMemberData GetTeamLeaderCopyMemberTeamData()
        {
            return HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "GetTeamLeaderCopyMemberTeamData") as CopyTeamMemberData;
        }

        public static void RequestCreateTeam(int minLv, int maxLv, int target, int fubenID, bool vAutomaticRecruit = true, bool vAutomaticMatch = true, bool vRecruitMercenary = true, bool isAutomaticInTeam = true, int BOSSID = 0, bool autoSeekHelp = false)
        {
            // Ten arguments in fixed order; the four recruit and match flags default to true and
            // autoSeekHelp to false, so callers opt out of automation rather than in.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestCreateTeam", new object[] { minLv, maxLv, target, fubenID, vAutomaticRecruit, vAutomaticMatch, vRecruitMercenary, isAutomaticInTeam, BOSSID, autoSeekHelp });
        }

        public static void RequestChangeLeader(long newLeaderID)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestChangeLeader", new object[] { newLeaderID });
        }

        public static void SetLookRandMsgSize()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "SetLookRandMsgSize");
        }

        public static bool IsHaveTeamRandMsgEffect()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "IsHaveTeamRandMsgEffect");
        }

        public static void RequestTeamCallFollow(long roleId)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestTeamCallFollow", new object[] { roleId });
        }

        public static bool SafeEnterCopyJudge(int activityId, bool isSingleEnter = true)
        {
            // isSingleEnter defaults to true; the bool result is unboxed, so the target must
            // return a bool.
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "SafeEnterCopyJudge", new object[] { activityId, isSingleEnter });
        }

        public static int GetCurTeamTarget()
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "get_CurTeamTarget");
        }

        public static void OnClickOneKeyZhaoHuanEvent()
        {
            // The forwarded name is OnClickOneKeyZhaoHuan, without the Event suffix this wrapper
            // carries.
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "OnClickOneKeyZhaoHuan");
        }

        public static long TeamID()
        {
            // Unboxing to long throws if the target returns the value boxed as another integer
            // type, such as int.
            return (long)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "get_TeamID");
        }

        public static bool GetLeaderIsInFollowState()
        {
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "GetLeaderIsInFollowState");
        }

        public static bool CheckChangeServerTeamLogicIsChange(int toMapCode, Action<int> actNext)
        {
            // actNext travels with the destination map code; this wrapper never invokes it.
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "CheckChangeServerTeamLogicIsChange", new object[] { toMapCode, actNext });
        }

        public static void CheckFollowAutoFightState()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "CheckFollowAutoFightState");
        }

        public static bool IsAutoRecruiting()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "get_IsAutoRecruiting");
        }

        public static bool ShowApplyTeamRed()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "get_ShowApplyTeamRed");
        }

        public static long TeamLeaderRoleID()
        {
            return (long)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "get_TeamLeaderRoleID");
        }

        public static bool IsCanInvite()
        {
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "IsCanInvite");
        }

        public static void RequestAutoMatchTeamByTeamLeader_UpMsg(int target, NewTeamAutoMatchState state)
        {
            // The enum state is passed boxed, so the target receives it with its original enum
            // type.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestAutoMatchTeamByTeamLeader_UpMsg", new object[] { target, state });
        }

        public static PrefabWidget TeamMainUIView_MainWindow()
        {
            // A direct cast: a null result passes through as null, but any other non-PrefabWidget
            // result throws, unlike the as-cast getters.
            return (PrefabWidget)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "TeamMainUIView_MainWindow");
        }

        public static void RequestAppplyRoleList(int clientFlag = 1)
        {
                HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestAppplyRoleList", new object[] { clientFlag });
        }

        /// <summary>
        /// This getter and SetZhengZhaoCDEndTick both forward to the target for the same end tick;
        /// nothing is cached in this class between them.
        /// </summary>
        public static long GetZhengZhaoCDEndTick()
        {
            return (long)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "GetZhengZhaoCDEndTick");
        }

        public static void SetZhengZhaoCDEndTick(long endTick)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "SetZhengZhaoCDEndTick", new object[] { endTick });
        }

        public static void RequestTeamCallUp(EChannelType vChannelType = EChannelType.ERecruitChannel, bool isAutoSeekHelp = false)
        {
            // Defaults to the recruit channel and no automatic seek-help; both values are always
            // sent.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamModule", "RequestTeamCallUp", new object[] { vChannelType, isAutoSeekHelp });
        }

        public static void OnClickHeadBtn(Widget widget)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamModule", "OnClickHeadBtn", new object[] { widget });
        }

        /// <summary>
        /// Reads Global.Data directly instead of forwarding: scans the current copy team's roles in
        /// list order and returns the first with a matching RoleID, or null. For roles [A, B] and
        /// B's ID, the loop returns B at i = 1.
        /// </summary>
        public static CopyTeamMemberData GetCopyMemberTeamData(long roleId)
        {

            // Both null checks must come before Count is read; either one missing gives null
            // rather than an exception.
            if (Global.Data.CurrentCopyTeamData == null || Global.Data.CurrentCopyTeamData.TeamRoles == null) return null;
            // Count is read once, so the loop bound stays fixed for the whole scan.
            int len = Global.Data.CurrentCopyTeamData.TeamRoles.Count;
            for (int i = 0; i < len; i++)
            {
                if (Global.Data.CurrentCopyTeamData.TeamRoles[i].RoleID == roleId)
                    return Global.Data.CurrentCopyTeamData.TeamRoles[i];
            }
            return null;
        }

        public static void RequestCollideCaiJi(long monsterID)
        {
            // This and the following wrappers target types other than TeamModule:
            // TeamFightFuBenModule, ActivityTeamInFightManager and two UI views.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamFightFuBenModule", "RequestCollideCaiJi", new object[] { monsterID });
        }

        public static void FlyFightFinishReportStage()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TeamFightFuBenModule", "FlyFightFinishReportStage");
        }

        public static void InFightFromNpcServer(int activityId, int fuBenId, int teamTargetType)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ActivityTeamInFightManager", "InFightFromNpcServer", new object[] { activityId, fuBenId, teamTargetType });
        }

        public static void RunKaLiMaTeamInFight(TeamTargetListVO voType)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ActivityTeamInFightManager", "RunKaLiMaTeamInFight", new object[] { voType });
        }

        public static void CloseTeamFightCountDownUIView()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamFightCountDownUIView", "CloseTeamFightCountDownUIView");
        }

        public static void OpenTeamFightCountDownUIView(int second = 3, bool ShowBegin = false)
        {
            // Forwards to a member named Open on TeamFightCountDownUIView; second defaults to 3
            // and ShowBegin to false.
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamFightCountDownUIView", "Open", new object[] { second, ShowBegin });
        }

        public static void OpenUI_SetCloseEvent(Action act)
        {
            // act is passed to TeamFenPeiUIView; this wrapper never invokes it.
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TeamFenPeiUIView", "OpenUI_SetCloseEvent", new object[] { act });
        }
    }
}
