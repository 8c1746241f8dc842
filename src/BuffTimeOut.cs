/// <summary>
/// 用于Buff超时检测返回
/// </summary>
public class BuffTimeOut
{
    /// <summary>
    /// 玩家ID
    /// </summary>
    public long RoleID;
    /// <summary>
    /// BuffID
    /// </summary>
    public int BuffID;
}
