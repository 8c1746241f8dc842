namespace AldaRix.Network
{
    /// <summary>
    /// Decodes a received packet body (data[offset .. offset + count)) into its message object.
    /// </summary>
    public delegate object UnmarshalFun(byte[] data, int offset, int count);
}
