namespace AldaRix.GameLogic
{
    /// <summary>
    /// Property segments of an entity, read through Global.GetCurrentRolePropOutGuoShi(seg, index).
    /// </summary>
    public enum EntityPropertySeg
    {
        Main = 1
    }
}
