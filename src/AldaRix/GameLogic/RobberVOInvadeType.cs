namespace AldaRix.GameLogic
{
    /// <summary>
    /// ZhanMengRobberVO.InvadeType (the record's Type), numbered as RobberInvadeType.
    /// </summary>
    public enum RobberVOInvadeType
    {
        Battle = 1,
        Boss,
        Outdoor,
        Freedom,
    }
}
