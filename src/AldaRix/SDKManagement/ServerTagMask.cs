namespace AldaRix.SDKManagement
{
    /// <summary>
    /// Bits of TMServerNodeInfo.tag: how a server is marked in the list.
    /// </summary>
    public enum ServerTagMask
    {
        New = 1,
        Recommend = 2,
        ManualRecommend = 4,
        NewestRecommend = 8,
        Limited = 16
    }
}
