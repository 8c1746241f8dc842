namespace AldaRix.GameLogic
{
    /// <summary>
    /// Record of one packed resource file; hot-update code filters and sorts these through the
    /// delegates that ILRegType registers.
    /// </summary>
    public class PakFileInfoVO : TableVO
    {
    }
}
