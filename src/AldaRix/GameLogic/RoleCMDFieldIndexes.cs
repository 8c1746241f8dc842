namespace AldaRix.GameLogic
{
    /// <summary>
    /// Field positions of role command messages.
    /// </summary>
    public enum RoleCMDFieldIndexes
    {
        RoleCmd_CreateFakeRoleFinish
    }
}
