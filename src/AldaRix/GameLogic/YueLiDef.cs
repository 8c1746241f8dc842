/// <summary>
/// 熔炼界面枚举
/// </summary>
namespace AldaRix.GameLogic
{
    public enum YueLiViewState
    {
        Entrance = 1,   //< 总工会前厅
        Catalog,    //< 总工会目录（目前只有熔炼）
    }

    /// <summary>
    /// PreAnim is 0, so an unset field reads as PreAnim.
    /// </summary>
    public enum YueLiProduceViewState
    {
        PreAnim = 0,//ui动画
        MuLu,       //熔炼目录
        Formula,    //熔炼配方选择
        Material    //投入材料
    }
}
