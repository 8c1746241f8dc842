namespace AldaRix.SDKManagement
{
    /// <summary>
    /// Bits of TMServerLeafInfo.flag: the server's state.
    /// </summary>
    public enum ServerFlagMask : uint
    {
        Unavaliable = 1,        // 维护
        Fine = 2,               // 正常
        Heavy = 4,              // 火爆
        Crown = 8,              // 新角色免费
        NotOpenYuGao = 16       // 未开服预告
    }
}
