namespace AldaRix.GameLogic
{
    /// <summary>
    /// 包立说明数据
    /// </summary>
    public class BaoLiInstructionData
    {
    }
}
