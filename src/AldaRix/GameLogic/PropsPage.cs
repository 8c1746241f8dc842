namespace AldaRix.GameLogic
{
    /// <summary>
    /// Pages of role properties read through Global.GetCurrentRolePropOutGuoShi(page, index).
    /// </summary>
    public enum PropsPage
    {
        JingShang = 1,
        ExtProps = 2
    }
}
