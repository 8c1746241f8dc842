namespace AldaRix.GameLogic
{
    /// <summary>
    /// Function icons of the side bar.
    /// </summary>
    public enum SidebarFuncType
    {
        MoXiXianSuo
    }
}
