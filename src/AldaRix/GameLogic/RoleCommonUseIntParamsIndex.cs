namespace AldaRix.GameLogic
{
    /// <summary>
    /// Keys of RoleData.RoleCommonUseIntPamams.
    /// </summary>
    public enum RoleCommonUseIntParamsIndex
    {
        RoleExp
    }
}
