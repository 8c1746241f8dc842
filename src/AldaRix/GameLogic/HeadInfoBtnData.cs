namespace AldaRix.GameLogic
{
    /// <summary>
    /// Buttons of the player interaction menu (HeadInfoVO.Buttons).
    /// </summary>
    public enum HeadInfoBtnData
    {
        P1,
    }
}
