namespace AldaRix.Network
{
    /// <summary>
    /// Protocol switches read when a connection opens.
    /// </summary>
    public static class ProtocolTypes
    {
        /// <summary>
        /// When set, TCPClient sends the gateway's "tgw_l7_forward" header right after connecting.
        /// </summary>
        public static bool EnableTengXunTGW = false;
    }
}
