namespace AldaRix.GameLogic
{
    /// <summary>
    /// How a head fashion hides the hair (Fashion3DVO.GetHideType): 0 none, 1 front, 2 back,
    /// 3 all of it.
    /// </summary>
    public enum HideType
    {
        Hair = 3,
    }
}
