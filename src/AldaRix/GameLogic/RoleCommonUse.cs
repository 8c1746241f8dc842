namespace AldaRix.GameLogic
{
    /// <summary>
    /// Keys of RoleData.RoleCommonUseIntPamams used by the wardrobe.
    /// </summary>
    public enum RoleCommonUse
    {
        AngelWardrobeUnlocked
    }
}
