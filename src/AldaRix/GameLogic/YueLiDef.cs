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
}
