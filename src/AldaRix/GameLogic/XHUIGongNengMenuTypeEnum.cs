namespace AldaRix.GameLogic
{
    /// <summary>
    /// Tabs of the star soul function menu.
    /// </summary>
    public enum XHUIGongNengMenuTypeEnum
    {
        FenJieTabBtn
    }
}
