namespace AldaRix.Network
{
    /// <summary>
    /// The SDK packets' commands under the names MSDKHub uses.
    /// </summary>
    public enum GameCommandID
    {
        /// <summary>
        /// Anti-cheat data both ways (TCPCmdHandler decodes it as TencentTssData_s2c).
        /// </summary>
        TssData = TCPGameServerCmds.CMD_APP_GATE,
        TencentPrivilegeData = TCPGameServerCmds.CMD_SPR_TENCENT_PRIVILEGE_BYPROTO,
    }
}
