namespace AldaRix.GameLogic
{
    /// <summary>
    /// Map types (SettingMapVO.MapType).
    /// </summary>
    public enum eMapType
    {
        MAP_ARG_LIEMO = 1,
        MAP_ARG_SRLD
    }
}
