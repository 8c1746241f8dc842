namespace AldaRix.GameLogic
{
    /// <summary>
    /// Error-code groups of equipment hints.
    /// </summary>
    public enum TCPErrorHintID
    {
        TCP_ERROR_CODE_EQUIP_ANGEL_RESET,
        TCP_ERROR_CODE_EQUIP_JINGLIAN_INHERIT
    }
}
