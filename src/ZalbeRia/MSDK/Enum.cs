/*
 * Defines integer-valued enums for an SDK layer: result codes, login platforms, notification
 * kinds, device and channel types, and the stages of a resource initialization. Most members carry
 * explicit numbers, so code that compares or casts integers depends on those values rather than on
 * declaration order.
 */
namespace ZalbeRia.MSDK
{
    /// <summary>
    /// Zero means success. The other codes are grouped in bands by hundreds (100s, 200s, 500s, 600s
    /// and 700s), with three negative codes and a catch-all at 10000. The value 8 is not assigned,
    /// so casting 8 yields an unnamed value.
    /// </summary>
    public enum ETDirErrorCode
    {
        kSuccess = 0,

        kErrorInnerError = 1,

        kErrorNetworkException = 2,

        kErrorTimeout = 3,

        kErrorInvalidArgument = 4,

        kErrorLengthError = 5,

        kErrorUnknown = 6,

        kErrorEmpty = 7,

        kErrorNotInitialized = 9,

        kErrorNotSupported = 10,

        kErrorNotInstalled = 11,

        kErrorSystemError = 12,

        kErrorNoPermission = 13,

        kErrorInvalidGameId = 14,

        /// <summary>
        /// The three negative codes lie outside the positive bands, so a range check such as code
        /// &gt; 0 does not catch them.
        /// </summary>
        kDnsResolveFailed = -1,

        kMSDKLoginExpired = -2,

        kServiceInitializeFailed = -3,

        kErrorInvalidToken = 100,

        kErrorNoToken = 101,

        kErrorAccessTokenExpired = 102,

        kErrorRefreshTokenExpired = 103,

        kErrorPayTokenExpired = 104,

        kErrorLoginFailed = 105,

        kErrorUserCancel = 106,

        kErrorUserDenied = 107,

        kErrorChecking = 108,

        kErrorNeedRealNameAuth = 109,

        kErrorNoConnection = 200,

        kErrorConnectFailed = 201,

        kErrorIsConnecting = 202,

        kErrorGcpError = 203,

        kErrorPeerCloseConnection = 204,

        kErrorPeerStopSession = 205,

        kErrorPkgNotCompleted = 206,

        kErrorSendError = 207,

        kErrorRecvError = 208,

        kErrorStayInQueue = 209,

        kErrorSvrIsFull = 210,

        kErrorTokenSvrError = 211,

        kErrorAuthFailed = 212,

        kErrorOverflow = 213,

        kErrorLeafNotFound = 500,

        kErrorPlatformNotFound = 501,

        kErrorLbsNeedOpenLocation = 600,

        kErrorLbsLocateFail = 601,

        kErrorSimpleClientNull = 700,

        kErrorMSDGClientOffline = 701,

        kErrorOverlappingAccess = 710,

        kErrorSaveInvalidData = 731,

        kErrorSaveDataTooBig = 732,

        kErrorSaveInvalidType = 733,

        kErrorSaveOverflowKeyLimit = 734,

        kErrorSaveFailedToAllocate = 735,

        kErrorLoadNoData = 751,

        kErrorLoadInvalidType = 752,

        kErrorLoadFailedToAllocate = 753,

        kErrorOrderParamsInvalid = 771,

        kErrorOrderFailedToAllocate = 772,

        kErrorOrderTimeout = 773,

        kErrorEasyPayUnderProcessing = 781,

        kErrorEasyPayError = 782,

        kErrorEasyPayCancel = 783,

        kErrorEasyPayParamError = 784,

        kErrorEasyPayNeedLogin = 785,

        kErrorSetDeliveredNonexistent = 791,

        kErrorSetDeliveredParamsInvalid = 792,

        kErrorOthers = 10000,
    }

    /// <summary>
    /// Values 3 and 4 are unassigned; Guest is 5 and Auto is 6.
    /// </summary>
    public enum EWGPlatform
    {
        Platform_None = 0,
        Platform_Weixin = 1,
        Platform_QQ = 2,
        Platform_Guest = 5,
        Platform_Auto = 6,
    }
    
    public enum GallenexNotifyType
    {
        /// <summary>
        /// None and Login both equal 0, so comparing a value with None is also true for Login, and
        /// ToString on 0 may print either name.
        /// </summary>
        None        = 0,
        Login       = 0,
        Logout      = 1,
        Pay         = 2,
        PushState   = 3,
        PushResult  = 4,
        GiftExchange= 5,
        GoogleSaleState=6,
        GoogleSaleResult =7,
        DeleteAccount = 8
    }

    public enum SimulatorType
    {
        Mobile = 0,
        Simulator = 1
    }

    public enum SimulatorChanleType
    {
        /// <summary>
        /// None is -1 rather than 0, so a field of this type left at its default value reads as
        /// Android_QQ, not None.
        /// </summary>
        None = -1,
        Android_QQ = 0,
        Android_WX = 1,
        Ios_QQ = 2,
        Ios_WX = 3
    }

    /// <summary>
    /// Stages run in order from 0 to 3, so the default value of this type is PIS_Start.
    /// </summary>
    public enum PufferInitStage
    {
        PIS_Start = 0,
        PIS_DownResSnapshot = 1,
        PIS_UpdateFileList = 2,
        PIS_GetResURL = 3
    }

}
