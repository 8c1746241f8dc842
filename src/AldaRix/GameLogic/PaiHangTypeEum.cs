namespace AldaRix.GameLogic
{
    /// <summary>
    /// Ranking list types.
    /// </summary>
    public enum PaiHangTypeEum
    {
        JueSePaiHang,
        SelfServerRank
    }
}
