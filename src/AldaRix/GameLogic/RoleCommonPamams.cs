namespace AldaRix.GameLogic
{
    /// <summary>
    /// Keys of RoleData.RoleCommonUseIntPamams used by the advance module.
    /// </summary>
    public enum RoleCommonPamams
    {
        IsArchangelSystemWasOpen
    }
}
