/*
 * Hot-update mode selector; None is zero, so the default value means no hotfix.
 */
namespace Framework.Hotfix
{
    /// <summary>
    /// 热更新方式
    /// </summary>
    public enum HotfixType
    {
        None = 0,
        HotfixApp_Reflect = 1,
        MUHotfixApp_ILRT = 2,
    }
}
