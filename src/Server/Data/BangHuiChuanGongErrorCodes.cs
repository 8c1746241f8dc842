/*
 * Result codes: Success is 0 and each later member takes the next integer. Inserting or reordering
 * members changes the numbers of all members after that point.
 */
namespace Server.Data
{
    /// <summary>
    /// 战盟传功的结果; see ReqChuanGongData.GetErrorStr.
    /// </summary>
    public enum BangHuiChuanGongErrorCodes
    {
        Success = 0,
        PeerClientOffline,
        SelfIsChuanGongState,
        PeerIsChuanGongState,
        NotFoundChuanGongPoint,
        NotInSameBangHui,
        LvlError,
        SelfNoChuanGongTimes,
        PeerNoChuanGongTimes,
        SelfNotInNormalMap,
        PeerNotInNormalMap,
        SelfNoBeChuanGongTimes,
        PeerNoBeChuanGongTimes,
        PeerNotChuanGongByDie,
        MeInMatchActivity,
        TargetInMatchActivity,
        PeerNotChuanGongByChangeMap,
    }
}
