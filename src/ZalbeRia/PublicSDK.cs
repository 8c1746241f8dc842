/*
 * Holds enums for the SDK platform, publisher, method names, friend request kinds and member
 * roles. ESDKMethodName groups its codes by hundreds, each group starting at a number ending in
 * 11, so code / 100 names the group: for example, LBSGetNearby is 1213, and 1213 / 100 = 12.
 */
namespace ZalbeRia
{
    public enum ESDKPlatform
    {
        None,
        Weixin,
        QQ,
        Guest,
        Apple
    }
    public enum ESDKPublisher
    {
        None,
        Tencent,
        Gallenex
    }
    public enum ESDKMethodName
    {
        Undefine,
        /// <summary>
        /// Runs from 111 to 121 (ResetGuest); LoginUI is set to 123, which leaves 122 unused.
        /// </summary>
        AutoLogin = 111,
        Login,
        Bind,
        GetLoginRet,
        SwitchUser,
        QueryUserInfo,
        Logout,
        LoginWithConfirmCode,
        WakeUp,
        Scheme,
        ResetGuest,
        LoginUI = 123,
        Connect,
        UnConnect,
        GetConnectRet,
        ShareToWall = 211,
        SendMessageToFriend,
        QueryFriend,
        AddFriend,
        CreateGroup = 311,
        BindGroup,
        GetGroupList,
        GetGroupState,
        JoinGroup,
        UnbindGroup,
        RemindToBindGroup,
        SendMessageToGroup,
        GetGroupRelation,
        CloseWebViewURL = 411,
        GetEncodeURL,
        WebViewJsCall,
        WebViewJsShare,
        WebViewJsSendMessage,
        WebViewEmbedProgress,
        RegisterPush = 511,
        UnregisterPush,
        SetTagForPush,
        DeleteTagForPush,
        AddLocalNotify,
        ClearLocalNotify,
        NotifyCallback,
        NotifyShow,
        NotifyClick,
        SetAccountPush,
        DeleteAccountPush,
        LoadNoticeData = 611,
        SetupGame = 711,
        ShowGameLeaderBoard,
        SetScore,
        ShowGameAchievement,
        UnlockGameAchieve,
        /// <summary>
        /// No member falls between 715 (UnlockGameAchieve) and 911.
        /// </summary>
        ToolsOpenDeepLink = 911,
        ToolsConvertShortUrl,
        ToolsGetFreeFlowInfo,
        CrashExtraData = 1011,
        CrashExtraMessage,
        Extend = 1111,
        LBSGetLocation = 1211,
        LBSClearLocation,
        LBSGetNearby,
        LBSGetIPInfo,
        AccountVerifyCode = 1311,
        AccountResetPassword
    }
    public enum FriendReqType
    {
        /// <summary>
        /// Silent kinds start at 20000, so for the first seven kinds the silent value is the normal
        /// one plus 10000, for example Friend_REQ_IMG 10002 and Friend_REQ_IMG_SILENT 20002. The
        /// last three normal kinds have no silent counterpart.
        /// </summary>
        Friend_REQ_TEXT = 10000,
        Friend_REQ_LINK,
        Friend_REQ_IMG,
        Friend_REQ_INVITE,
        Friend_REQ_MUSIC,
        Friend_REQ_VIDEO,
        Friend_REQ_MINI_APP,
        FRIEND_REQ_PULL_UP_MINI_APP,
        Friend_REQ_ARK,
        Friend_REQ_WX_GAMELINE,
        Friend_REQ_TEXT_SILENT = 20000,
        Friend_REQ_LINK_SILENT,
        Friend_REQ_IMG_SILENT,
        Friend_REQ_INVITE_SILENT,
        Friend_REQ_MUSIC_SILENT,
        Friend_REQ_VIDEO_SILENT,
        Friend_REQ_MINI_APP_SILEN
    }
    public enum MemberRole
    {
        kMemberRoleAnchor = 1,
        kMemberRoleAudience
    }
}
